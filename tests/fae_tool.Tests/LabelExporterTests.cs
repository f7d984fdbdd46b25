using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;

// LabelExporter's jobs outside the station run: ProcessPrintJob and the rules it applies, ParseStatusRecord with its
// dump, the settings switches, the chip check and the receiver launch. The rules and the report's slot lists are
// private: reached by reflection. Files the rules read (CSV lists) are in the current directory, the settings in
// Setting.ini beside the exe: both process-wide, so these tests run alone.
[Collection("Device")]
public class LabelExporterTests : IDisposable
{
	private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Static;
	private readonly string root = Path.Combine(Path.GetTempPath(), "fae_le_" + Guid.NewGuid().ToString("N"));
	private readonly string oldDir = Environment.CurrentDirectory;
	private readonly string oldDevices = Environment.GetEnvironmentVariable("FAE_DEVICE_DIR");
	private readonly List<string[]> iniKeys = new List<string[]>();
	// SystemUtils reads the settings beside the entry program: under dotnet test, the test host's folder.
	private readonly string settings = Path.Combine(Application.StartupPath, "Setting.ini");
	private readonly bool hadSettings;
	private readonly Logger logger = new Logger();

	public LabelExporterTests()
	{
		Directory.CreateDirectory(root);
		Environment.SetEnvironmentVariable("FAE_DEVICE_DIR", Path.Combine(root, "device"));
		Environment.CurrentDirectory = root;
		hadSettings = File.Exists(settings);
	}

	public void Dispose()
	{
		foreach (string[] key in iniKeys)
			SystemUtils.WriteIniValue(key[0], key[1], null, "Setting.ini");
		if (!hadSettings)
			File.Delete(settings);
		Environment.CurrentDirectory = oldDir;
		Environment.SetEnvironmentVariable("FAE_DEVICE_DIR", oldDevices);
		logger.Dispose();
		Directory.Delete(root, true);
	}

	private static string T(int id) => StringTable2.fan(id);

	private void Ini(string key, string value, string section = "SETTING")
	{
		iniKeys.Add(new[] { section, key });
		SystemUtils.WriteIniValue(section, key, value, "Setting.ini");
	}

	private string Title { set => logger.Text = "fae_tool " + value; }

	private string Log => logger.LogBox.Text;

	// A report as RunSlot makes it (strings empty, arrays sized), passing and green.
	private static FullDeviceReport NewReport(ProductCode product = ProductCode.Ps5012, string flags = "")
	{
		FullDeviceReport report = (FullDeviceReport)typeof(LabelExporter).GetMethod("NewReport", Private).Invoke(null, null);
		report.Identity.Field038 = T(2026731534);
		report.Identity.Field044 = "Green";
		object drive = report.Drive;
		typeof(DriveDetails).GetField("Health").SetValue(drive, product);
		foreach (string flag in flags.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
			typeof(DriveDetails).GetField(flag).SetValue(drive, true);
		report.Drive = (DriveDetails)drive;
		return report;
	}

	// A rule of the shape (byte slot, int port, ref FullDeviceReport, Logger).
	private FullDeviceReport Rule(string name, FullDeviceReport report)
	{
		object[] args = { (byte)0, 0, report, logger };
		typeof(LabelExporter).GetMethod(name, Private).Invoke(null, args);
		return (FullDeviceReport)args[2];
	}

	private static void IsStatus(FullDeviceReport report, string status, string colour)
	{
		Assert.Equal(status, report.Identity.Field038);
		Assert.Equal(colour, report.Identity.Field044);
	}

	private static T2 Static<T2>(string name) => (T2)typeof(LabelExporter).GetField(name, Private).GetValue(null);

	[Fact]
	public void ProcessPrintJobWritesTheLabelRecordAndKeepsTheReport()
	{
		const byte slot = 3;
		FullDeviceReport report = NewReport();
		report.Identity.Field001 = "SN-0042";
		report.Identity.SerialNumber = "SN-0042";
		report.Identity.PartNumber = T(2026787889);   // no part lookup
		report.Identity.ScanInput = "ABC-123456789";  // a valid scan: no prompt
		report.Identity.LineName = "L1";              // not an extra-input line
		report.Drive.Stride = 2;
		report.Drive.Firmware = Path.Combine(root, "label.csv");
		Dictionary<int, FullDeviceReport> states = Static<Dictionary<int, FullDeviceReport>>("PrinterStates");
		List<int> pending = Static<List<int>>("PrintedRowNumbers");
		states.Remove(slot);
		pending.Add(slot);
		try
		{
			LabelExporter.ProcessPrintJob(slot, 0, report, logger, false);

			Assert.DoesNotContain(slot, pending);
			Assert.Equal(T(2026791531), states[slot].Identity.Field038);
			Assert.NotEqual(string.Empty, states[slot].Product.Timestamp);
			string[] record = File.ReadAllLines(report.Drive.Firmware).Single().Split(',');
			Assert.Equal("SN-0042", record[0]);
			Assert.Equal(T(2026791531), record[35]);
			Assert.Equal(string.Format(T(2026791519), 2), record[36]);
			Assert.Equal("YELLOW", record[41]);
			Assert.Contains("[4] " + T(2026821061) + T(2026791531), Log);
			Assert.Equal(T(2026791531), logger.SlotCells[slot].Text);
			// with the backup on, each record's file is copied over the last copy
			string backup = Path.Combine(root, "backup");
			Ini(T(2026779270), "1", T(2026779284));
			Ini(T(2026779377), backup, T(2026779284));
			for (int run = 0; run < 2; run++)
			{
				states.Remove(slot);
				pending.Add(slot);
				LabelExporter.ProcessPrintJob(slot, 0, report, logger, false);
			}
			Assert.Equal(3, File.ReadAllLines(Path.Combine(backup, "label.csv")).Length);
		}
		finally
		{
			states.Remove(slot);
			pending.Remove(slot);
		}
	}

	[Theory]
	[InlineData("RMA", ProductCode.Ps5012, "IsAllowed,IsSupported,IsVisible", "PASS", "WARNING", "Red", 2026791882)]
	[InlineData("FIELD", ProductCode.Ps5012, "IsVisible", "PASS", "WARNING", "Red", 2026790926)]
	[InlineData("RMA", ProductCode.Ps5016, "IsSealed", "BB_CE", "SEALED", "Blue", 2026791215)]
	[InlineData("RMA", ProductCode.Ps5013, "IsFrozen", "PASS", "FROZEN", "Yellow", 2026791289)]
	[InlineData("RMA", ProductCode.Ps5008, "", "FWASSERT", "KNOWN_FW", "Orange", 0)]
	[InlineData("FIELD", ProductCode.Ps5008, "", "FWASSERT", "FWASSERT", "Green", 0)]
	public void StatusRules2SetStatusColourAndRemarkByProduct(string title, ProductCode product, string flags, string status, string expected, string colour, int remark)
	{
		File.WriteAllLines(Path.Combine(root, T(2026825167)), new[] { "\"LOT1SN1\",x", "OTHER" });
		Title = title;
		FullDeviceReport report = NewReport(product, flags);
		report.Identity.Field038 = status;
		report.Identity.Field060 = "LOT1";
		report.Identity.Field061 = "SN1";
		report = Rule("ApplyStatusRules2", report);
		IsStatus(report, expected, colour);
		Assert.Equal(remark == 0 ? "" : T(remark), report.Identity.Field039);
	}

	[Theory]
	[InlineData(ProductCode.Ps5012, 2, 0, "WARNING", "Yellow", "")]
	[InlineData(ProductCode.Ps5016, 0, 301 * 3600, "PASS", "Green", " USED")]
	[InlineData(ProductCode.Ps5013, 0, 301 * 3600, "PASS", "Green", "")]
	public void DiskWarningMarksChannelsAndLongUse(ProductCode product, int channels, int seconds, string status, string colour, string remark)
	{
		FullDeviceReport report = NewReport(product);
		report.Drive.Stride = (ushort)channels;
		report.Drive.Counter = seconds;
		report.Drive.Bytes = 4UL << 30;
		report = Rule("ApplyDiskWarning", report);
		IsStatus(report, status, colour);
		Assert.Equal(channels > 0 ? string.Format(T(2026791519), channels) : remark, report.Identity.Field039);
	}

	[Theory]
	[InlineData(1u, "", "PASS", "TIME_NG", "Blue")]
	[InlineData(0u, "IsRemovable", "NOTREADY", "TIME_NG", "Orange")]
	[InlineData(0u, "IsRemovable", "PASS", "PASS", "Green")]
	public void TimeRulesFailLockedE12Drives(uint errors, string flags, string status, string expected, string colour)
	{
		FullDeviceReport report = NewReport(ProductCode.Ps5012, "IsLocked," + flags);
		report.Identity.Field007 = "PS5012-E12";
		report.Identity.Field075 = errors;
		report.Identity.Field038 = status;
		report = Rule("ApplyTimeRules", report);
		IsStatus(report, expected, colour);
	}

	[Fact]
	public void FlagsFromLinesSetTheTypeFlagsAndTheExpiredDate()
	{
		File.WriteAllLines(Path.Combine(root, T(2026830135)), new[] { "MOD-150101,ENCRYPT", "MOD-150101,FREEZE", "OTHER,SIGN" });
		FullDeviceReport report = NewReport();
		report.Identity.Field003 = "MOD-150101";
		report = Rule("ApplyFlagsFromLines", report);
		Assert.True(report.Drive.IsArchived);   // 150101 < 200101
		Assert.True(report.Drive.IsEncrypted);
		Assert.True(report.Drive.IsFrozen);
		Assert.False(report.Drive.IsSigned);
	}

	[Theory]
	[InlineData("MIDTIER", ProductCode.Ps5012, "", 60u, "LOW_YIELD", "Orange")]
	[InlineData("MIDTIER", ProductCode.Ps5012, "", 10u, "PASS", "Red")]
	[InlineData("LOWTIER", ProductCode.Ps5012, "", 1u, "PASS", "Green")]
	[InlineData("HIGHTIER", ProductCode.Ps5012, "", 30u, "PASS", "Gold")]
	[InlineData("HIGHTIER", ProductCode.Ps5013, "IsEncrypted", 1u, "ENCRYPT", "Orange")]
	[InlineData("", ProductCode.Ps5012, "IsLinked", 1u, "LINKED", "Yellow")]
	[InlineData("MIDTIER", ProductCode.Ps5012, "IsImported", 1u, "PASS_IMP", "Green")]
	[InlineData("", ProductCode.Ps5012, "Label", 1u, "LABEL_NG", "Red")]
	public void ErrorRulesAndYieldTiers(string tier, ProductCode product, string flags, uint failed, string status, string colour)
	{
		Title = "RMA " + tier;
		FullDeviceReport report = NewReport(product, flags == "Label" ? "" : flags);
		report.Identity.Field044 = flags == "IsImported" ? "" : "Green";
		report.Drive.QuotaUsed = failed;
		report.Drive.TotalErases = 100;
		if (flags == "Label")
		{
			report.Identity.Field018 = "LBL";
			report.Identity.Field019 = 5;
			report.Identity.Field020 = "7,8";
		}
		report = Rule("ApplyErrorRules", report);
		IsStatus(report, status, colour);
	}

	[Fact]
	public void StatusTextBuildsTheLabelFlagsAndRemarks()
	{
		FullDeviceReport report = NewReport(ProductCode.Ps5012, "IsArchived,IsSigned,IsDirty");
		report.Identity.Field020 = "7";
		report = Rule("BuildStatusText", report);
		Assert.Equal(T(2026790777) + T(2026790755), report.Drive.Alias);
		Assert.Equal(T(2026790042) + T(2026790121), report.Identity.Field039);
		Assert.Equal("7", report.Identity.Field018);
	}

	[Theory]
	[InlineData("10.0.0.1", "N/A", "IPSET_1", "Magenta")]
	[InlineData("NA", "10.0.0.2", "IPSET_2", "Magenta")]
	[InlineData("0", "N/A", "PASS", "Green")]
	public void IpChecksFailASetAddress(string primary, string secondary, string status, string colour)
	{
		Title = "FIELD";
		FullDeviceReport report = NewReport();
		report.Security.PrimaryIp = primary;
		report.Security.SecondaryIp = secondary;
		report = Rule("CheckIpAddresses", report);
		IsStatus(report, status, colour);
	}

	[Theory]
	[InlineData("PASS", 95, "", "LIFE_LOW", "Magenta")]
	[InlineData("FWASSERT", 95, "", "FWASSERT", "Red")]
	[InlineData("HOLD", 95, "", "HOLD", "Green")]
	[InlineData("PASS", 0, "100", "WEAR_OUT", "Magenta")]
	[InlineData("PASS", 120, "", "LIFE_LOW", "Magenta")]
	public void StatusRulesApplyTheFieldLimits(string status, int used, string maxWear, string expected, string colour)
	{
		Title = "FIELD";
		if (maxWear != "")
			Ini(T(2026788482), maxWear, T(2026789124));
		FullDeviceReport report = NewReport();
		report.Identity.Field038 = status;
		report.Identity.ControllerName = "E12";
		report.Product.HasSmartData = true;
		report.Product.SmartData.PercentUsed = (byte)used;
		report.Drive.HostWrites = 500;
		report = Rule("ApplyStatusRules", report);
		IsStatus(report, expected, colour);
		Assert.Equal(T(2026788949), report.Identity.ControllerName);
	}

	[Theory]
	[InlineData("EIFM31.0", "", "KNOWN ASSERT 12 (NO FIX)")]
	[InlineData("EIFM31.4", "EIFM31.6", "KNOWN ASSERT FIXED IN FW EIFM31.6")]
	[InlineData("EIFM31.7", "EIFM31.6", "")]
	[InlineData("EIFM3119", "", "KNOWN ASSERT FIXED IN FW EIFM3125")]
	public void FirmwareIssueListMarksKnownAsserts(string firmware, string fix, string remark)
	{
		File.WriteAllText(Path.Combine(root, T(2026789634)), "ASSERT_NUMBER,ASSERT_KNOWN_FW_VERSION,ASSERT_IDX_FW_FIX_VERSION\r\n12,EIFM31.0,\r\n12,EIFM31.2," + fix + "\r\n12,EIFM3112,EIFM3125\r\n");
		FullDeviceReport report = NewReport();
		report.Identity.Field038 = T(2026709272);
		report.Identity.FirmwareVersion = firmware;
		report.Identity.AssertNumber = "12";
		object[] args = { report };
		typeof(LabelExporter).GetMethod("ApplyFirmwareRules", Private).Invoke(null, args);
		report = (FullDeviceReport)args[0];
		Assert.Equal(remark == "" ? "FWASSERT" : "ER03", report.Identity.Field038);
		Assert.Equal(remark, report.Identity.Field039);
	}

	[Theory]
	[InlineData("BB_CE", "", "1", "E100", "Red")]
	[InlineData("PASS", "ABORT", "1", "PASS_TL1", "Red")]
	[InlineData("PASS", "", "0", "PASS_AS", "Red")]
	[InlineData("PASS", "", "1", "PASS", "Green")]
	public void ErrorCodeMapResolvesCustomerCodes(string status, string testLog, string assessment, string code, string category)
	{
		Ini("MATCH1", "XX,BB_", "CODE_MAP");
		Ini("CODE1", "E100", "CODE_MAP");
		Ini("CATEGORY1", "3", "CODE_MAP");
		FullDeviceReport report = NewReport();
		report.Identity.Field038 = status;
		report.Identity.TestLog = testLog;
		report.Identity.AssessmentNumber = assessment;
		object[] args = { (byte)0, 0, report, "", "", logger };
		typeof(LabelExporter).GetMethod("ResolveErrorCode", Private).Invoke(null, args);
		Assert.Equal(code, args[4]);
		Assert.Equal(category, args[3]);
	}

	[Fact]
	public void RowValuesMapTheLineKey()
	{
		FullDeviceReport report = NewReport();
		report.Identity.Field016 = "LINE-R01";
		report = Rule("MapRowValues", report);
		Assert.Equal(T(2026789569), report.Identity.Field014);
	}

	[Theory]
	[InlineData("RMA", false)]
	[InlineData("", true)]
	public void ParseStatusRecordFillsTheReportAndWritesTheDump(string title, bool encoded)
	{
		Title = title;
		SmartLogPage2 page = SystemUtils.BytesToStruct<SmartLogPage2>(new byte[0x1000]);
		Encoding.ASCII.GetBytes("SN-77").CopyTo(page.SerialBytes, 0);
		Encoding.ASCII.GetBytes("MODEL-X").CopyTo(page.ModelBytes, 0);
		Encoding.ASCII.GetBytes("EIFM31.0ABCD").CopyTo(page.SignatureBytes, 0);
		page.Interval = 0x1234;
		page.FlagF = 2;
		FullDeviceReport report = NewReport(ProductCode.Ps5012, "IsTrimmed");
		report.Drive.SerialNumber = Path.Combine(root, "dump", "77.bin");
		LabelExporter.ParseStatusRecord(0, ref report, page, logger);

		Assert.Equal("SN-77", report.Identity.SerialNumber);
		Assert.Equal("MODEL-X", report.Identity.ModelName);
		Assert.Equal("EIFM31.0", report.Identity.FirmwareName);
		Assert.Equal("ABCD", report.Identity.FirmwareSuffix);
		Assert.Equal("4660", report.Identity.ErrorCode);
		Assert.True(report.IsReadOnly);
		Assert.Equal("SN-77", report.Baseline.Unit);
		Assert.False(report.Drive.IsTrimmed);
		byte[] bytes = SystemUtils.StructToBytes(page);
		if (encoded)
			bytes = bytes.Select(b => (byte)(b ^ 0xA5)).ToArray();
		Assert.Equal(bytes, File.ReadAllBytes(report.Drive.SerialNumber));
	}

	[Fact]
	public void DeviceFlagsAreClearedByTheirSwitch()
	{
		Ini(T(2026820415), "1");
		Ini(T(2026820364), "0");
		FullDeviceReport report = NewReport(ProductCode.Ps5012, "IsTrimmed,IsCached");
		LabelExporter.CheckDeviceFlags(0, ref report, logger);
		Assert.False(report.Drive.IsTrimmed);
		Assert.True(report.Drive.IsCached);
		Assert.Contains(T(2026820395), Log);
	}

	[Theory]
	[InlineData("RMA", ProductCode.Ps5021, null, true)]
	[InlineData("RMA", ProductCode.Ps5021, "0", false)]
	[InlineData("RMA", ProductCode.Ps5012, "1", true)]
	[InlineData("FIELD", ProductCode.Ps5021, "1", false)]
	public void AutoFlagFollowsProductAndSetting(string title, ProductCode product, string setting, bool busy)
	{
		Title = title;
		if (setting != null)
			Ini(T(2026825039), setting);
		FullDeviceReport report = NewReport(product);
		LabelExporter.UpdateAutoFlag(0, 0, ref report, logger);
		Assert.Equal(busy, report.Drive.IsBusy);
	}

	[Theory]
	[InlineData(ProductCode.Ps5015, 2, 0x1122334455667788UL, 0)]
	[InlineData(ProductCode.Ps5019, 2, 0x1122334455667789UL, -11)]
	[InlineData(ProductCode.Ps5019, 0, 0x1122334455667789UL, 0)]
	[InlineData(ProductCode.Ps5012, 2, 0x1122334455667789UL, 0)]
	public void ChipStatusComparesTheTwoCopies(ProductCode product, byte flag, ulong second, int result)
	{
		string device = Path.Combine(root, "device", "40");
		Directory.CreateDirectory(device);
		File.WriteAllBytes(Path.Combine(device, "reg_0088E0C0.bin"), new byte[] { 0, 0, flag, 0 });
		File.WriteAllBytes(Path.Combine(device, "reg_00063B30.bin"), BitConverter.GetBytes(0x1122334455667788UL));
		File.WriteAllBytes(Path.Combine(device, "reg_22063B30.bin"), BitConverter.GetBytes(second));
		Assert.Equal(result, LabelExporter.CheckChipStatus(40, 0, NewReport(product), logger));
		Assert.Equal(result != 0, Log.Contains(T(2026769674)));
		Assert.Equal(-1, LabelExporter.CheckChipStatus(41, 0, NewReport(ProductCode.Ps5015), logger));
	}

	[Theory]
	[InlineData("RMA", true, true)]
	[InlineData("RMA", false, false)]
	[InlineData("FIELD", true, false)]
	public void ExternalToolRunsOnlyForBusyRmaDrives(string title, bool busy, bool launched)
	{
		Title = title;
		FullDeviceReport report = NewReport(ProductCode.Ps5012, busy ? "IsBusy" : "");
		report.Drive.Firmware = "label.csv";
		LabelExporter.LaunchExternalTool(0, 0, report, logger);
		Assert.Equal(launched, Log.Contains("[1] " + T(2026824263)));
		Assert.Equal(launched ? 1 : 0, logger.LogBox.Lines.Count(line => line != ""));
	}
}
