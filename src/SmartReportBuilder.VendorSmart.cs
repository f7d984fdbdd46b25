using System;
using System.Reflection;

// SmartReportBuilder members that glist.cs calls and nothing declared; written from their callers.
internal sealed partial class SmartReportBuilder
{
	// Sends a buffer to the device in BlockSize pieces (SendCommandWithBuffer, address = the piece's offset).
	public static int SendResourceBuffer(byte deviceIndex, int commandId, byte[] data, byte mode, Logger logger)
	{
		for (uint offset = 0; offset < data.Length; offset += BlockSize)
		{
			uint length = Math.Min(BlockSize, (uint)data.Length - offset);
			byte[] piece = new byte[length];
			Array.Copy(data, offset, piece, 0, length);
			int result = SendCommandWithBuffer(deviceIndex, commandId, mode, offset, length, piece, length);
			if (result != 0)
			{
				logger.Log(deviceIndex, "send failed at 0x" + offset.ToString("X") + ": " + result);
				return result;
			}
		}
		return 0;
	}

	// The vendor SMART page in the PS5016 layout, one line per value.
	public static void ReportVendorSmart5016(byte deviceIndex, int commandId, Logger logger)
	{
		ReportVendorSmart<fae_tool.VENDOR_SMART_5016>(deviceIndex, commandId, logger);
	}

	// The vendor SMART page in the common (PS5012) layout, one line per value.
	public static void ReportVendorSmart(byte deviceIndex, int commandId, Logger logger)
	{
		ReportVendorSmart<fae_tool.VENDOR_SMART_5012>(deviceIndex, commandId, logger);
	}

	// A device whose block names a DeviceMatchTable area: that customer's name and the area of the vendor SMART page.
	public static void ReportVendorSmartInfo(byte deviceIndex, int commandId, Logger logger)
	{
		int length = DeviceFlashTool.ReadBufferByte(deviceIndex, commandId, CurrentDeviceModel, logger);
		int start = DeviceFlashTool.ReadBufferWord(deviceIndex, commandId, CurrentDeviceModel, logger);
		byte[] page = ReadVendorSmartPage(deviceIndex, commandId, logger);
		if (page == null)
			return;
		foreach (TextSpan span in DeviceMatchTable)
		{
			if (span.Start == start && span.Length == length)
				logger.Log(deviceIndex, span.Text + ": " + BitConverter.ToString(page, start, length));
		}
	}

	private static byte[] ReadVendorSmartPage(byte deviceIndex, int commandId, Logger logger)
	{
		byte[] page = new byte[4096];
		int result = ReadLogPage(deviceIndex, commandId, page);
		if (result != 0)
			result = ReadLogPageFallback(deviceIndex, commandId, page);
		if (result == 0)
			return page;
		logger.Log(deviceIndex, "vendor SMART read failed: " + result);
		return null;
	}

	private static void ReportVendorSmart<T>(byte deviceIndex, int commandId, Logger logger) where T : struct
	{
		byte[] page = ReadVendorSmartPage(deviceIndex, commandId, logger);
		if (page == null)
			return;
		T smart = SystemUtils.BytesToStruct<T>(page);
		foreach (FieldInfo field in typeof(T).GetFields())
		{
			if (field.FieldType != typeof(byte[]))
				logger.Log(deviceIndex, field.Name + ": " + field.GetValue(smart));
		}
	}
}
