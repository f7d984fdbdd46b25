using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Xunit;

// FAE_DEVICE_DIR, the current directory and DeviceIo.Wiring are process-wide: these tests run alone.
[CollectionDefinition("Device", DisableParallelization = true)]
public class DeviceCollection
{
}

// Device operations (SmartReportBuilder, register patches, count limits) on the DeviceIo stand-in. DeviceIo reads
// FAE_DEVICE_DIR at each call; it keeps a device's registers in memory, so each test uses its own device index.
[Collection("Device")]
public class DeviceTests : IDisposable
{
	private readonly string root = Path.Combine(Path.GetTempPath(), "fae_dev_" + Guid.NewGuid().ToString("N"));
	private readonly string oldDir = Environment.CurrentDirectory;
	private readonly string oldDevices = Environment.GetEnvironmentVariable("FAE_DEVICE_DIR");
	private readonly Logger logger = new Logger();

	public DeviceTests()
	{
		Directory.CreateDirectory(root);
		Environment.SetEnvironmentVariable("FAE_DEVICE_DIR", root);
	}

	public void Dispose()
	{
		DeviceIo.Wiring = null;
		Environment.CurrentDirectory = oldDir;
		Environment.SetEnvironmentVariable("FAE_DEVICE_DIR", oldDevices);
		logger.Dispose();
		Directory.Delete(root, true);
	}

	private void Put(byte dev, string name, params byte[] data)
	{
		Directory.CreateDirectory(Path.Combine(root, dev.ToString()));
		File.WriteAllBytes(Path.Combine(root, dev.ToString(), name), data);
	}

	private static byte[] Bytes(int length, byte first)
	{
		byte[] data = new byte[length];
		for (int i = 0; i < length; i++)
			data[i] = (byte)(first + i);
		return data;
	}

	private static byte[] Reg(byte dev, ulong address)
	{
		byte[] buffer = new byte[4];
		Assert.Equal(0, DeviceIo.glr(dev, 0, 4, address, buffer, 4u));
		return buffer;
	}

	private static byte Port(byte dev)
	{
		byte[] port = new byte[1];
		DeviceIo.glq(dev, 72, 0, port, 1);
		return port[0];
	}

	private string Log => logger.LogBox.Text;

	[Fact]
	public void ReadBlockCopiesTheBlockAndGivesItsKind()
	{
		Put(1, "block.bin", Bytes(4096, 0x5A));
		byte[] output = new byte[4096];
		Assert.Equal(0x5A, SmartReportBuilder.ReadBlock(1, 0x07, output));
		Assert.Equal(Bytes(4096, 0x5A), output);
		Assert.Equal(0xFF, SmartReportBuilder.ReadBlock(99, 0x07, output));
		Assert.Equal(new byte[4096], output);
	}

	[Theory]
	[InlineData(0x00)]
	[InlineData(0x0C)]
	[InlineData(0x09)]
	public void ReadLogPageAndItsFallbackReadThePage(int commandId)
	{
		Put(2, "log_page.bin", Bytes(4096, 3));
		byte[] page = new byte[4096];
		Assert.Equal(0, SmartReportBuilder.ReadLogPage(2, commandId, page));
		Assert.Equal(Bytes(4096, 3), page);
		page = new byte[4096];
		Assert.Equal(0, SmartReportBuilder.ReadLogPageFallback(2, commandId, page));
		Assert.Equal(Bytes(4096, 3), page);
		Assert.Equal(DeviceIo.NoAnswer, SmartReportBuilder.ReadLogPage(99, commandId, page));
		Assert.Equal(DeviceIo.NoAnswer, SmartReportBuilder.ReadLogPageFallback(99, commandId, page));
	}

	[Theory]
	[InlineData(0x00)]
	[InlineData(0x07)]
	public void SendSimpleCommandAnswersFromThePresentDevice(int commandId)
	{
		Put(3, "identify.bin", new byte[512]);
		Assert.Equal(0, SmartReportBuilder.SendSimpleCommand(3, commandId, 1, 2, 3));
		Assert.Equal(DeviceIo.NoAnswer, SmartReportBuilder.SendSimpleCommand(99, commandId, 1, 2, 3));
	}

	[Theory]
	[InlineData(0x09)]  // tagged form: its 1 = OK reads as 0
	[InlineData(0x07)]
	[InlineData(0x0C)]
	[InlineData(0x01)]  // a transfer out / in (Alt)
	public void SendCommandWithBufferGetsTheAnswerToItsCommand(int commandId)
	{
		Put(4, "cmd_21.bin", Bytes(64, 0x40));
		Put(4, "log_page.bin", Bytes(64, 0x80));
		byte[] data = new byte[64];
		Assert.Equal(0, SmartReportBuilder.SendCommandWithBuffer(4, commandId, 0x21, 0x100, 64, data, 64));
		if (commandId != 0x01)
			Assert.Equal(Bytes(64, 0x40), data);
		data = new byte[64];
		if (commandId != 0x09)
		{
			Assert.Equal(0, SmartReportBuilder.SendCommandWithBufferAlt(4, commandId, 0x21, 0x100, 64, data, 64));
			Assert.Equal(commandId == 0x01 ? Bytes(64, 0x80) : Bytes(64, 0x40), data);
		}
		Assert.NotEqual(0, SmartReportBuilder.SendCommandWithBuffer(99, commandId, 0x21, 0x100, 64, data, 64));
	}

	[Theory]
	[InlineData(0x09)]
	[InlineData(0x07)]
	[InlineData(0x01)]
	public void SendExtendedCommandGetsTheAnswerToItsCommand(int commandId)
	{
		Put(5, "cmd_15.bin", Bytes(32, 0x10));
		byte[] buffer = new byte[32];
		Assert.Equal(0, SmartReportBuilder.SendExtendedCommand(5, commandId, 0x15, 0, 1, 0, 0, buffer, 32));
		Assert.Equal(Bytes(32, 0x10), buffer);
		Assert.NotEqual(0, SmartReportBuilder.SendExtendedCommand(99, commandId, 0x15, 0, 1, 0, 0, buffer, 32));
	}

	[Fact]
	public void CreateImageFileWritesHeaderAndImage()
	{
		Put(6, "cmd_15.bin", Bytes(32, 0x10));
		Environment.CurrentDirectory = root;
		Assert.Equal(-1, SmartReportBuilder.CreateImageFile(6, 0x01, 0, 0, logger));
		Assert.Contains(StringTable2.GetString(2026706663), Log);

		Assert.Equal(0, SmartReportBuilder.CreateImageFile(6, 0x01, 0, 1, logger));
		Assert.Equal(Bytes(16, 0x10), File.ReadAllBytes(Path.Combine(root, StringTable2.GetString(2026706496))));
		byte[] image = File.ReadAllBytes(Path.Combine(root, StringTable2.GetString(2026706830)));
		Assert.Equal(1024 * 1024, image.Length);
		Assert.Equal(Bytes(16, 0x20), new ArraySegment<byte>(image, 0, 16));

		Assert.Equal(-2, SmartReportBuilder.CreateImageFile(99, 0x01, 0, 1, logger));
		Assert.Contains(StringTable2.GetString(2026706481), Log);
	}

	[Fact]
	public void DumpBlockToLogWritesTheBlock()
	{
		Put(7, "cmd_03.bin", Bytes(256, 1));
		Environment.CurrentDirectory = root;
		SmartReportBuilder.DumpBlockToLog(7, 0x07, 3, 0x2000, 256, logger);
		Assert.Equal(Bytes(256, 1), File.ReadAllBytes(Path.Combine(root, StringTable2.GetString(2026706805))));
		Assert.Contains(StringTable2.GetString(2026706731), Log);

		SmartReportBuilder.DumpBlockToLog(99, 0x07, 3, 0x2000, 256, logger);
		Assert.Contains(StringTable2.GetString(2026706739), Log);
	}

	[Fact]
	public void ReadDeviceInfoSendsTheResourceThenRunsIt()
	{
		Put(8, "identify.bin", new byte[512]);
		SmartReportBuilder.ReadDeviceInfo(8, 0x07, logger);
		Assert.Contains(StringTable2.GetString(2026706111), Log);
		Assert.DoesNotContain(StringTable2.GetString(2026730028), Log);

		SmartReportBuilder.ReadDeviceInfo(99, 0x07, logger);
		Assert.Contains(StringTable2.GetString(2026730028), Log);
	}

	[Fact]
	public void TrySendCommandSaysWhetherTheDeviceTookIt()
	{
		Put(9, "identify.bin", new byte[512]);
		Assert.True(SmartReportBuilder.TrySendCommand(9, 0x07, 1, 0, logger));
		Assert.Contains(StringTable2.GetString(2026726061), Log);
		Assert.False(SmartReportBuilder.TrySendCommand(99, 0x07, 1, 0, logger));
		Assert.Contains(StringTable2.GetString(2026706072), Log);
	}

	[Fact]
	public void ReportDeviceMatchReportsTheCustomerAreaOrTheVendorSmart()
	{
		// the block names an area (start word at 0x10, length byte at 0x12); the vendor SMART page is the log page
		byte[] matched = new byte[4096];
		matched[0x10] = 7;
		matched[0x12] = 2;
		byte[] area = new byte[4096];
		area[7] = 0xAB;
		area[8] = 0xCD;
		Put(10, "block.bin", matched);
		Put(10, "log_page.bin", area);
		Put(11, "block.bin", new byte[4096]);
		Put(11, "log_page.bin", BitConverter.GetBytes(123456789UL));  // device_capacity
		try
		{
			SmartReportBuilder.CurrentDeviceModel = 5012;
			SmartReportBuilder.ReportDeviceMatch(10, 0x07, logger);
			Assert.Contains(StringTable2.GetString(2026705887), Log);
			Assert.Contains("[11] " + StringTable2.GetString(2026707446) + ": AB-CD", Log);

			SmartReportBuilder.ReportDeviceMatch(11, 0x07, logger);
			Assert.Contains("[12] device_capacity: 123456789", Log);
			Assert.Contains("[12] current_d1_ssd_life_used_percent: 0", Log);

			SmartReportBuilder.CurrentDeviceModel = 5016;
			SmartReportBuilder.ReportDeviceMatch(11, 0x07, logger);
			Assert.Contains("[12] count_of_pcie_gen4_link: 0", Log);
		}
		finally
		{
			SmartReportBuilder.CurrentDeviceModel = 0;
		}
	}

	[Fact]
	public void AddVendorSmart5012RowsFillsTheGrid()
	{
		fae_tool.VENDOR_SMART_5012 smart = new fae_tool.VENDOR_SMART_5012 { device_capacity = 1000, highest_temperature = 55, current_d1_ssd_life_used_percent = 7 };
		using (DataGridView grid = new DataGridView())
		{
			grid.ColumnCount = 4;
			SmartReportBuilder.AddVendorSmart5012Rows(smart, grid);
			Assert.Equal(37, grid.Rows.Count - (grid.AllowUserToAddRows ? 1 : 0));
			Assert.Equal(new object[] { "Device Capacity", "0x00", 1000UL, "sectors" }, Row(grid, 0));
			Assert.Equal(new object[] { "Highest Temperature", "0x39", (ushort)55, "C" }, Row(grid, 8));
			Assert.Equal(new object[] { "Current D1 SSD Life Used Percent", "0xB9", (byte)7, "%" }, Row(grid, 36));
		}
	}

	private static object[] Row(DataGridView grid, int row)
	{
		object[] cells = new object[4];
		for (int i = 0; i < 4; i++)
			cells[i] = grid.Rows[row].Cells[i].Value;
		return cells;
	}

	private void PutIdentify(byte dev, string text)
	{
		byte[] identify = new byte[512];
		Encoding.ASCII.GetBytes(text).CopyTo(identify, 8);
		Put(dev, "identify.bin", identify);
	}

	[Fact]
	public void PatchConsoleRegistersLoopsThePortThroughThePatchedPins()
	{
		PutIdentify(20, "SN" + StringTable2.fan(2026734428));
		Put(20, "port.bin", 0x00);
		Put(20, "reg_00800100.bin", 0x11, 0x22, 0x04, 0x44);
		Put(20, "reg_00800200.bin", 0, 0, 0, 0);
		Put(20, "reg_00800110.bin", 0, 0, 0, 0);
		byte[] seenAtSet = null, seenMux = null, seenOut = null;
		// the fixture: port bit 0x40 drives pin 0x800100 byte 2 bit 1; pin 0x800110 bit 0 drives port bit 0x20
		DeviceIo.Wiring = dev =>
		{
			if (dev != 20)
				return;
			byte[] port = { Port(dev) };
			byte[] input = Reg(dev, 0x800100);
			byte[] output = Reg(dev, 0x800110);
			if ((port[0] & 0x40) != 0 && seenAtSet == null)
				seenAtSet = (byte[])input.Clone();
			input[2] = (byte)((input[2] & 0xFD) | ((port[0] & 0x40) != 0 ? 0x02 : 0));
			DeviceIo.gls(dev, 0, 4, 0x800100, input);
			port[0] = (byte)((port[0] & 0xDF) | ((output[0] & 0x01) != 0 ? 0x20 : 0));
			if ((port[0] & 0x20) != 0 && seenOut == null)
			{
				seenOut = output;
				seenMux = Reg(dev, 0x800200);
			}
			DeviceIo.glr(dev, 72, 1, port, 1);
		};

		Assert.True(LabelExporter.PatchConsoleRegisters(20, 0, ProductCode.Ps5012, logger));
		Assert.Equal(new byte[] { 0x11, 0x22, 0x01, 0x44 }, seenAtSet);
		Assert.Equal(new byte[] { 0x05, 0, 0, 0 }, seenOut);
		Assert.Equal(new byte[] { 0, 0, 0x01, 0x40 }, seenMux);
		// restored, port bit 0x40 low again
		Assert.Equal(new byte[] { 0x11, 0x22, 0x04, 0x44 }, Reg(20, 0x800100));
		Assert.Equal(new byte[4], Reg(20, 0x800200));
		Assert.Equal(new byte[4], Reg(20, 0x800110));
		Assert.Equal(0, Port(20) & 0x60);
		Assert.Contains(StringTable2.fan(2026822470), Log);
	}

	[Fact]
	public void PatchSecondaryRegistersDrivesThePinsThroughTheExpander()
	{
		PutIdentify(21, StringTable2.fan(2026734428));
		Put(21, "port.bin", 0xFF, 0xFF);
		Put(21, "reg_00800200.bin", 0, 0, 0, 0x30);
		Put(21, "reg_00800126.bin", 0x04);
		Put(21, "reg_00800127.bin", 0x04);
		byte[] seenMux = null;
		byte seenPin = 0xFF;
		// the fixture: output pair bit 1 drives pin 0x800126 bit 1, bit 2 drives 0x800127 bit 1
		// (configuration pairs, high byte 0xFF here, drive nothing)
		DeviceIo.Wiring = dev =>
		{
			byte[] pair = new byte[2];
			DeviceIo.glq(dev, 72, 0, pair, 2);
			if (dev != 21 || pair[1] == 0xFF)
				return;
			if (seenMux == null)
			{
				seenMux = Reg(dev, 0x800200);
				seenPin = Reg(dev, 0x800126)[0];
			}
			DeviceIo.gls(dev, 0, 1, 0x800126, new[] { (byte)((Reg(dev, 0x800126)[0] & 0xFD) | (pair[0] & 0x02)) });
			DeviceIo.gls(dev, 0, 1, 0x800127, new[] { (byte)((Reg(dev, 0x800127)[0] & 0xFD) | ((pair[0] & 0x04) >> 1)) });
		};

		Assert.True(LabelExporter.PatchSecondaryRegisters(21, 0, ProductCode.Ps5016, logger));
		Assert.Equal(new byte[] { 0, 0, 0, 0x40 }, seenMux);
		Assert.Equal(0x00, seenPin);
		Assert.Equal(new byte[] { 0, 0, 0, 0x30 }, Reg(21, 0x800200));
		Assert.Equal(0x04, Reg(21, 0x800126)[0]);
		Assert.Equal(0x04, Reg(21, 0x800127)[0]);
	}

	[Fact]
	public void PatchesGiveUpWhenTheIdentifyTextDoesNotMatch()
	{
		PutIdentify(22, "OTHERDRIVE");
		Put(22, "reg_00800100.bin", 0x11, 0x22, 0x04, 0x44);
		Put(22, "reg_00800200.bin", 0, 0, 0, 0x30);
		Assert.True(LabelExporter.PatchConsoleRegisters(22, 0, ProductCode.Ps5012, logger));
		Assert.True(LabelExporter.PatchSecondaryRegisters(22, 0, ProductCode.Ps5016, logger));
		Assert.Equal(new byte[] { 0x11, 0x22, 0x04, 0x44 }, Reg(22, 0x800100));
		Assert.Equal(new byte[] { 0, 0, 0, 0x30 }, Reg(22, 0x800200));
		Assert.DoesNotContain(StringTable2.fan(2026735734), Log);

		// a device without identify: the read fails
		Assert.False(LabelExporter.PatchConsoleRegisters(99, 0, ProductCode.Ps5012, logger));
		Assert.Contains(StringTable2.fan(2026735711), Log);
	}

	[Theory]
	[InlineData(7, 100, ProductCode.Ps5012, true, "")]
	[InlineData(8, 49, ProductCode.Ps5012, false, "CNT_LOW")]
	[InlineData(7, 801, ProductCode.Ps5012, false, "CNT_HIGH")]
	[InlineData(7, 351, ProductCode.Ps5013, false, "CNT_HIGH")]
	[InlineData(1, 5000, ProductCode.Ps5013, true, "")]
	public void ValidateCountLimitsChecksTheCountAgainstMinimumAndMaximum(int target, double count, ProductCode product, bool within, string status)
	{
		FullDeviceReport report = new FullDeviceReport();
		report.Drive.RatioC = count;
		report.Drive.Health = product;
		Assert.Equal(within, LabelExporter.ValidateCountLimits(30, target, ref report, logger));
		Assert.Equal(within ? null : status, report.Identity.Field038);
		Assert.Equal(within ? null : "Red", report.Identity.Field044);
	}
}
