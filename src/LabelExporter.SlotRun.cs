using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;

internal sealed partial class LabelExporter
{
    // true while the drive's firmware is still older than the rule's fix version: the first meetCnt characters
    // (the firmware line) are the same, and the rest sorts before the fix version.
    internal static bool IsOlderThanFix(string fw, string fixVer, byte meetCnt)
    {
        if (string.CompareOrdinal(fw, 0, fixVer, 0, meetCnt) != 0)
            return false;
        return string.CompareOrdinal(fw, meetCnt, fixVer, meetCnt, fixVer.Length) < 0;
    }

    // The settings INI (file name relative to the exe's folder, as SystemUtils.ReadIniValue takes it).
    internal static string GetIniPath()
    {
        return StringTable2.fan(2026659877);
    }

    // The drawing settings INI read by LoadSettingFromFile.
    private static string GetPath_zumensetting()
    {
        return "zumen_setting.ini";
    }

    static LabelExporter()
    {
        Document.PrintPage += PrintLabelPage;
    }

    // Runs one slot for ReportStatus, so that PrinterStates[slot] holds its report: reads the drive's log page through
    // the device layer, decodes it (ParseStatusRecord, FillLabelFields), applies the settings' flags, evaluates the drive
    // and writes its label record (ProcessPrintJob), hands it to the external receiver (LaunchExternalTool), then prints
    // its label. A page that cannot be read gives the not-ready status.
    private static void RunSlot(byte deviceIndex, int handle, int mode, ResultSet results, Logger logger, string serial)
    {
        FullDeviceReport report = NewReport();
        report.Identity.Field038 = StringTable2.fan(2026731534);
        report.Identity.Field044 = Color.Green.Name;
        report.Drive.Firmware = "label.csv";
        report.Drive.SerialNumber = Path.Combine("dump", deviceIndex + ".bin");
        lock (syncLock)
        {
            PrinterStates.Remove(deviceIndex);
            PrintedRowNumbers.Add(deviceIndex);
        }
        byte[] page = new byte[0x1000];
        if (SmartReportBuilder.ReadLogPage(deviceIndex, handle, page) != 0)
        {
            report.Identity.Field038 = StringTable2.fan(2026699390);
            report.Identity.Field039 = StringTable2.fan(2026829418);
            report.Identity.Field044 = StringTable2.fan(2026699687);
            logger.LogError(deviceIndex, report.Identity.Field039);
            lock (syncLock)
            {
                PrintedRowNumbers.Remove(deviceIndex);
                PrinterStates.Add(deviceIndex, report);
            }
            return;
        }
        SmartLogPage2 data = SystemUtils.BytesToStruct<SmartLogPage2>(page);
        ParseStatusRecord(deviceIndex, ref report, data, logger);
        FillLabelFields(ref report, data);
        CheckDeviceFlags(deviceIndex, ref report, logger);
        ProcessPrintJob(deviceIndex, handle, report, logger, mode != 0);
        LaunchExternalTool(deviceIndex, handle, PrinterStates[deviceIndex], logger);
        lock (syncLock)
        {
            CurrentRecord = PrinterStates[deviceIndex];
            Document.Print();
        }
    }

    // A report whose strings are empty and whose fixed arrays have their marshalled length, as the rules expect.
    private static FullDeviceReport NewReport()
    {
        return (FullDeviceReport)Filled(typeof(FullDeviceReport));
    }

    private static object Filled(Type type)
    {
        object value = Activator.CreateInstance(type);
        foreach (FieldInfo field in type.GetFields())
        {
            MarshalAsAttribute marshal = field.GetCustomAttribute<MarshalAsAttribute>();
            if (field.FieldType == typeof(string))
                field.SetValue(value, string.Empty);
            else if (field.FieldType.IsArray && marshal != null)
            {
                Array array = Array.CreateInstance(field.FieldType.GetElementType(), marshal.SizeConst);
                if (field.FieldType == typeof(string[]))
                    for (int i = 0; i < array.Length; i++)
                        array.SetValue(string.Empty, i);
                field.SetValue(value, array);
            }
            else if (field.FieldType.IsValueType && !field.FieldType.IsPrimitive && !field.FieldType.IsEnum)
                field.SetValue(value, Filled(field.FieldType));
        }
        return value;
    }

    // The chip check of ReportStatus for drives whose record names it (CheckChipStatus).
    private static bool ChipCheckPasses(byte deviceIndex, int handle, FullDeviceReport report, ref StringTable settings, Logger logger, int checkMode)
    {
        return CheckChipStatus(deviceIndex, handle, report, logger) == 0;
    }

    // The compare check of ReportStatus (CompareAndReport in the check mode); detail gets the report's message.
    private static bool CompareCheckPasses(byte deviceIndex, int handle, FullDeviceReport report, int checkMode, ref string detail, Logger logger)
    {
        int result = CompareAndReport(deviceIndex, handle, ref report, checkMode, logger);
        detail = report.Identity.Field039;
        return result == 0;
    }

    // Reads the drive's log page again once it is ready, into Metrics, for CompareAndReport to compare with the
    // Baseline that ParseStatusRecord took.
    private static int RunPreCheck(byte deviceIndex, int portIndex, ref FullDeviceReport report, Logger logger)
    {
        byte[] page = new byte[0x1000];
        int result = SmartReportBuilder.ReadLogPage(deviceIndex, portIndex, page);
        if (result == 0)
        {
            FullDeviceReport again = report;
            ParseStatusRecord(deviceIndex, ref again, SystemUtils.BytesToStruct<SmartLogPage2>(page), logger);
            report.Metrics = again.Baseline;
        }
        return result;
    }

    // The label comment for a status code: its entry in the settings INI's comment section, else the code itself.
    private static string MapResultToComment(string result, Logger logger)
    {
        string comment = SystemUtils.ReadIniValue("COMMENT", result, GetIniPath());
        return comment == string.Empty ? result : comment;
    }
}
