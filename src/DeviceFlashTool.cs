using System;

// The device helpers the register patches, the product checks, the timing tables and SmartReportBuilder call
// (declared nowhere; written from those callers, over DeviceIo).
internal static class DeviceFlashTool
{
	// The fixture's I/O expander on the device port (72 = 0x48, the one PatchConsoleRegisters reads and writes):
	// a 16-bit expander's register pairs, 2/3 = outputs, 6/7 = configuration (direction).
	private const int FixturePort = 72;
	private const int OutputPair = 2;
	private const int ConfigPair = 6;

	// Products whose SmartAttributeTable rows carry the third value (5012, 5016, 5018, 5020, 5901):
	// capacity and page count come from the log page (LabelExporter.ParseStatusRecord).
	public static bool IsCategoryOneCode(int product)
	{
		switch ((ProductCode)product)
		{
			case ProductCode.Ps5012:
			case ProductCode.Ps5016:
			case ProductCode.Ps5018:
			case ProductCode.Ps5020:
			case ProductCode.Ps5901:
				return true;
		}
		return false;
	}

	// Products whose SmartAttributeTable rows carry the ninth value (5013, 5015, 5019): no capacity on the page.
	public static bool IsCategoryTwoCode(int product)
	{
		switch ((ProductCode)product)
		{
			case ProductCode.Ps5013:
			case ProductCode.Ps5015:
			case ProductCode.Ps5019:
				return true;
		}
		return false;
	}

	// The class code of a data line (its first byte) and its judgement (its second byte); -1 for a short line.
	public static int ClassifyInstructions(byte[] line, out int judgement)
	{
		judgement = 0;
		if (line == null || line.Length < 2)
			return -1;
		judgement = line[1];
		return line[0];
	}

	// After a failed power command: 0 while the device still answers, else the device's error code.
	public static int GetDeviceStatus(byte deviceIndex, Logger logger)
	{
		int status = DeviceIo.WaitForReady(deviceIndex, 500, 0, 0);
		if (status != 0)
			logger.Log(deviceIndex, "device status " + status);
		return status;
	}

	// Writes the expander's configuration pair (command[0] low, command[1] high).
	public static int ReadRegisterPair(byte deviceIndex, byte[] command)
	{
		return DeviceIo.glr(deviceIndex, FixturePort, ConfigPair, command, 2);
	}

	// Writes the expander's output pair (command[0] low, command[1] high).
	public static int ReadRegisterPairAlt(byte deviceIndex, byte[] command)
	{
		return DeviceIo.glr(deviceIndex, FixturePort, OutputPair, command, 2);
	}

	// The kind of a block read by SmartReportBuilder.ReadBlock: its first byte (0xFF: erased, no image).
	public static int GetImageKind(byte[] buffer)
	{
		return buffer[0];
	}

	// The device's block (DeviceIo.ReadBuffer) names the area of the vendor SMART page that the device's customer
	// uses: its start (a word at 0x10) and length (a byte at 0x12), after the 16-byte header. -1: no answer.
	public static int ReadBufferByte(byte deviceIndex, int commandId, int model, Logger logger)
	{
		byte[] buffer = ReadDescriptor(deviceIndex, commandId, model, logger);
		return buffer == null ? -1 : buffer[0x12];
	}

	public static int ReadBufferWord(byte deviceIndex, int commandId, int model, Logger logger)
	{
		byte[] buffer = ReadDescriptor(deviceIndex, commandId, model, logger);
		return buffer == null ? -1 : BitConverter.ToUInt16(buffer, 0x10);
	}

	private static byte[] ReadDescriptor(byte deviceIndex, int commandId, int model, Logger logger)
	{
		byte[] buffer = new byte[4096];
		int status = DeviceIo.ReadBuffer(deviceIndex, commandId, buffer, 4096u);
		if (status == 0)
			return buffer;
		logger.Log(deviceIndex, "PS" + model + " block read failed: " + status);
		return null;
	}
}
