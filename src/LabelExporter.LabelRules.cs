using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System;


internal sealed partial class LabelExporter
{

    static string ReportFolder;
    static string PrinterName;
    static string ShipmentNote;
    static string LabelTemplate;

    public static SmartAttributeDefinition[] CommandTable = new SmartAttributeDefinition[]
{
        new SmartAttributeDefinition(0, StringTable2.fan(2026707777), 0, "", 4294967295u, 4294967295u, uint.MaxValue, uint.MaxValue, uint.MaxValue, uint.MaxValue, uint.MaxValue, uint.MaxValue, uint.MaxValue, 0u),
        new SmartAttributeDefinition(5012, StringTable2.fan(2026707785), 59, StringTable2.fan(2026707134), 34u, uint.MaxValue, 31u, uint.MaxValue, uint.MaxValue, uint.MaxValue, uint.MaxValue, uint.MaxValue, uint.MaxValue, 1u),
        new SmartAttributeDefinition(5012, StringTable2.fan(2026707785), 59, StringTable2.fan(2026707111), 50u, uint.MaxValue, 31u, uint.MaxValue, uint.MaxValue, uint.MaxValue, uint.MaxValue, uint.MaxValue, uint.MaxValue, 2u),
        new SmartAttributeDefinition(5012, StringTable2.fan(2026707112), 27, "", uint.MaxValue, uint.MaxValue, uint.MaxValue, uint.MaxValue, uint.MaxValue, uint.MaxValue, uint.MaxValue, uint.MaxValue, uint.MaxValue, uint.MaxValue),
        new SmartAttributeDefinition(5012, StringTable2.fan(2026707101), 110, "", uint.MaxValue, uint.MaxValue, uint.MaxValue, uint.MaxValue, uint.MaxValue, uint.MaxValue, uint.MaxValue, uint.MaxValue, uint.MaxValue, uint.MaxValue),
        new SmartAttributeDefinition(5016, StringTable2.fan(2026707074), 59, StringTable2.fan(2026707134), 34u, uint.MaxValue, 30u, uint.MaxValue, uint.MaxValue, uint.MaxValue, uint.MaxValue, uint.MaxValue, uint.MaxValue, 3u),
        new SmartAttributeDefinition(5016, StringTable2.fan(2026707074), 59, StringTable2.fan(2026707111), 50u, uint.MaxValue, 30u, uint.MaxValue, uint.MaxValue, uint.MaxValue, uint.MaxValue, uint.MaxValue, uint.MaxValue, 4u),
        new SmartAttributeDefinition(5018, StringTable2.fan(2026707191), 59, StringTable2.fan(2026707111), 50u, uint.MaxValue, 29u, uint.MaxValue, uint.MaxValue, uint.MaxValue, uint.MaxValue, uint.MaxValue, uint.MaxValue, 29u),
        new SmartAttributeDefinition(5018, StringTable2.fan(2026707191), 59, StringTable2.fan(2026707172), 82u, uint.MaxValue, 29u, uint.MaxValue, 0u, 0u, 0u, 0u, uint.MaxValue, 29u),
        new SmartAttributeDefinition(5018, StringTable2.fan(2026707191), 59, StringTable2.fan(2026707182), 82u, uint.MaxValue, 29u, uint.MaxValue, 164u, 121u, 82u, 8u, uint.MaxValue, 29u),
        new SmartAttributeDefinition(5020, StringTable2.fan(2026707152), 59, StringTable2.fan(2026707111), 50u, uint.MaxValue, 28u, uint.MaxValue, uint.MaxValue, uint.MaxValue, uint.MaxValue, uint.MaxValue, uint.MaxValue, 28u),
        new SmartAttributeDefinition(5013, StringTable2.fan(2026707141), 59, StringTable2.fan(2026707134), 35u, uint.MaxValue, uint.MaxValue, uint.MaxValue, uint.MaxValue, uint.MaxValue, uint.MaxValue, uint.MaxValue, 40u, uint.MaxValue),
        new SmartAttributeDefinition(5013, StringTable2.fan(2026707141), 59, StringTable2.fan(2026707111), 51u, uint.MaxValue, uint.MaxValue, uint.MaxValue, uint.MaxValue, uint.MaxValue, uint.MaxValue, uint.MaxValue, 40u, uint.MaxValue),
        new SmartAttributeDefinition(5013, StringTable2.fan(2026707146), 37, "", uint.MaxValue, uint.MaxValue, uint.MaxValue, uint.MaxValue, uint.MaxValue, uint.MaxValue, uint.MaxValue, uint.MaxValue, uint.MaxValue, uint.MaxValue),
        new SmartAttributeDefinition(5013, StringTable2.fan(2026707141), 59, StringTable2.fan(2026707134), 16u, uint.MaxValue, uint.MaxValue, uint.MaxValue, uint.MaxValue, uint.MaxValue, uint.MaxValue, uint.MaxValue, 40u, uint.MaxValue),
        new SmartAttributeDefinition(5015, StringTable2.fan(2026707001), 59, StringTable2.fan(2026707134), 35u, uint.MaxValue, uint.MaxValue, uint.MaxValue, uint.MaxValue, uint.MaxValue, uint.MaxValue, uint.MaxValue, 40u, uint.MaxValue),
        new SmartAttributeDefinition(5015, StringTable2.fan(2026706960), 59, StringTable2.fan(2026707134), 35u, uint.MaxValue, uint.MaxValue, uint.MaxValue, uint.MaxValue, uint.MaxValue, uint.MaxValue, uint.MaxValue, 44u, uint.MaxValue),
        new SmartAttributeDefinition(5015, StringTable2.fan(2026706959), 59, StringTable2.fan(2026707134), 35u, uint.MaxValue, uint.MaxValue, uint.MaxValue, uint.MaxValue, uint.MaxValue, uint.MaxValue, uint.MaxValue, 48u, uint.MaxValue),
        new SmartAttributeDefinition(5015, StringTable2.fan(2026707001), 59, StringTable2.fan(2026707134), 16u, uint.MaxValue, uint.MaxValue, uint.MaxValue, uint.MaxValue, uint.MaxValue, uint.MaxValue, uint.MaxValue, 40u, uint.MaxValue),
        new SmartAttributeDefinition(5015, StringTable2.fan(2026706960), 59, StringTable2.fan(2026707134), 16u, uint.MaxValue, uint.MaxValue, uint.MaxValue, uint.MaxValue, uint.MaxValue, uint.MaxValue, uint.MaxValue, 44u, uint.MaxValue),
        new SmartAttributeDefinition(5015, StringTable2.fan(2026706959), 59, StringTable2.fan(2026707134), 16u, uint.MaxValue, uint.MaxValue, uint.MaxValue, uint.MaxValue, uint.MaxValue, uint.MaxValue, uint.MaxValue, 48u, uint.MaxValue),
        new SmartAttributeDefinition(5015, StringTable2.fan(2026707046), 37, "", uint.MaxValue, uint.MaxValue, uint.MaxValue, uint.MaxValue, uint.MaxValue, uint.MaxValue, uint.MaxValue, uint.MaxValue, uint.MaxValue, uint.MaxValue),
        new SmartAttributeDefinition(5019, StringTable2.fan(2026707001), 59, StringTable2.fan(2026707134), 35u, uint.MaxValue, uint.MaxValue, uint.MaxValue, uint.MaxValue, uint.MaxValue, uint.MaxValue, uint.MaxValue, 40u, uint.MaxValue),
        new SmartAttributeDefinition(5019, StringTable2.fan(2026707141), 59, StringTable2.fan(2026707134), 35u, uint.MaxValue, uint.MaxValue, uint.MaxValue, uint.MaxValue, uint.MaxValue, uint.MaxValue, uint.MaxValue, 44u, uint.MaxValue),
        new SmartAttributeDefinition(5019, StringTable2.fan(2026707029), 37, "", uint.MaxValue, uint.MaxValue, uint.MaxValue, uint.MaxValue, uint.MaxValue, uint.MaxValue, uint.MaxValue, uint.MaxValue, uint.MaxValue, uint.MaxValue),
        new SmartAttributeDefinition(5019, StringTable2.fan(2026707001), 59, StringTable2.fan(2026707134), 16u, uint.MaxValue, uint.MaxValue, uint.MaxValue, uint.MaxValue, uint.MaxValue, uint.MaxValue, uint.MaxValue, 40u, uint.MaxValue),
        new SmartAttributeDefinition(5019, StringTable2.fan(2026706960), 59, StringTable2.fan(2026707134), 16u, uint.MaxValue, uint.MaxValue, uint.MaxValue, uint.MaxValue, uint.MaxValue, uint.MaxValue, uint.MaxValue, 44u, uint.MaxValue),
        new SmartAttributeDefinition(5901, StringTable2.fan(2026707021), 59, StringTable2.fan(2026707111), 50u, uint.MaxValue, 27u, uint.MaxValue, uint.MaxValue, uint.MaxValue, uint.MaxValue, uint.MaxValue, uint.MaxValue, 5u),
        new SmartAttributeDefinition(5021, StringTable2.fan(2026707378), 59, StringTable2.fan(2026707367), uint.MaxValue, 33u, uint.MaxValue, uint.MaxValue, uint.MaxValue, uint.MaxValue, uint.MaxValue, uint.MaxValue, uint.MaxValue, uint.MaxValue),
        new SmartAttributeDefinition(5021, StringTable2.fan(2026707378), 59, StringTable2.fan(2026707134), uint.MaxValue, 34u, uint.MaxValue, uint.MaxValue, uint.MaxValue, uint.MaxValue, uint.MaxValue, uint.MaxValue, uint.MaxValue, uint.MaxValue),
        new SmartAttributeDefinition(5021, StringTable2.fan(2026707378), 59, StringTable2.fan(2026707134), uint.MaxValue, 35u, uint.MaxValue, uint.MaxValue, uint.MaxValue, uint.MaxValue, uint.MaxValue, uint.MaxValue, uint.MaxValue, uint.MaxValue)
};
    private static object syncLock = new object();
    private static List<int> PrintedRowNumbers = new List<int>();
    private static PrintDocument Document = new PrintDocument();
    private static FullDeviceReport CurrentRecord;
    private static Dictionary<int, FullDeviceReport> PrinterStates = new Dictionary<int, FullDeviceReport>();
    private static Dictionary<byte, string> CodeNames;
    private static bool IsValidBarcodeText(string text)
    {
        text = text.Replace(StringTable2.fan(2026733138), string.Empty);
        return Regex.IsMatch(text, StringTable2.fan(2026792221));
    }
    private static int LookupModuleWidth(byte flashVendorId, string flashType, uint capacity)
    {
        int width = 65536;
        if (flashVendorId == 152)
        {
            if (flashType != StringTable2.fan(2026877072))
            {
                if (flashType == StringTable2.fan(2026752364))
                {
                    if (capacity == 16384u)
                    {
                        width = 108;
                    }
                    else if (capacity == 32768u)
                    {
                        width = 182;
                    }
                    else if (capacity == 65536u)
                    {
                        width = 460;
                    }
                }
                else if (flashType == StringTable2.fan(2026752341) && capacity == 32768u)
                {
                    width = 152;
                }
            }
        }
        else if (flashVendorId == 44 || flashVendorId == 137)
        {
            if (flashType == StringTable2.fan(2026752350))
            {
                width = 52;
            }
            else if (flashType == StringTable2.fan(2026877134))
            {
                width = 104;
            }
            else if (flashType == StringTable2.fan(2026752330))
            {
                width = 56;
            }
        }
        else if (flashVendorId == 69)
        {
            if (flashType == StringTable2.fan(2026877072))
            {
                if (capacity == 32768u)
                {
                    width = 270;
                }
            }
            else if (flashType == StringTable2.fan(2026752364))
            {
                if (capacity == 32768u)
                {
                    width = 284;
                }
                else if (capacity == 65536u)
                {
                    width = 484;
                }
            }
        }
        return width;
    }
    private static void PrintLabelPage(object sender, PrintPageEventArgs args)
    {
        string[] values = new string[75];
        values[0] = LabelExporter.CurrentRecord.Identity.Field001;
        values[1] = LabelExporter.CurrentRecord.Identity.Field002;
        values[2] = LabelExporter.CurrentRecord.Identity.Field003;
        values[3] = LabelExporter.CurrentRecord.Identity.Field004;
        values[8] = LabelExporter.CurrentRecord.Identity.Field009;
        values[14] = LabelExporter.CurrentRecord.Identity.Field015;
        values[25] = LabelExporter.CurrentRecord.Identity.Field028;
        values[41] = LabelExporter.CurrentRecord.Identity.Field044;
        values[44] = LabelExporter.CurrentRecord.Identity.Field047;
        values[74] = LabelExporter.CurrentRecord.Identity.Field078;
        string[] lines = new string[7];
        string text = string.Empty;
        string currentDirectory = Environment.CurrentDirectory;

        bool found = false;
        string key;
        if (values[44] == StringTable2.fan(2026731731))
        {
            key = StringTable2.fan(2026731731);
        }
        else
        {
            string iniPath = string.Format(StringTable2.fan(2026792202), currentDirectory, values[0]);
            int count;
            if (!int.TryParse(SystemUtils.ReadIniValue(StringTable2.fan(2026792303), StringTable2.fan(2026757852), iniPath), out count))
            {
                count = 0;
            }

            for (int index = 1; index <= count; index++)
            {
                text = string.Format(StringTable2.fan(2026792281), index);
                string entry = SystemUtils.ReadIniValue(StringTable2.fan(2026792303), text, iniPath).Trim();
                if (entry == string.Empty)
                {
                    break;
                }

                if (entry == values[44] && values[44] != StringTable2.fan(2026731731))
                {
                    found = true;
                    break;
                }
            }

            if (!found)
            {
                count++;
                text = string.Format(StringTable2.fan(2026792271), count);
                SystemUtils.WriteIniValue(StringTable2.fan(2026792303), StringTable2.fan(2026757852), text, iniPath);
                text = string.Format(StringTable2.fan(2026792281), count);
                SystemUtils.WriteIniValue(StringTable2.fan(2026792303), text, values[44], iniPath);
            }

            key = text;
        }

        lines[0] = string.Format(StringTable2.fan(2026791603), values[0], key);
        lines[1] = string.Format(StringTable2.fan(2026737492), values[44]);
        if (LabelExporter.CurrentRecord.Drive.IsOk)
        {
            lines[1] = string.Format(StringTable2.fan(2026791593), values[44], StringTable2.fan(2026791576));
        }
        string capacityText = LabelExporter.CurrentRecord.Drive.Comment;
        lines[2] = string.Format(StringTable2.fan(2026791553), values[8], (values[14].Contains(StringTable2.fan(2026731731)) || values[14] == string.Empty) ? ' ' : values[14][0], capacityText);
        string status = LabelExporter.CurrentRecord.Identity.Field038;
        if (LabelExporter.CurrentRecord.Identity.Field007.Contains(StringTable2.fan(2026718240))
            && (status == StringTable2.fan(2026708879) || status == StringTable2.fan(2026791673) || status == StringTable2.fan(2026729832) || status == StringTable2.fan(2026728960)))
        {
            lines[3] = StringTable2.fan(2026791661);
        }
        else
        {
            if (values[74] == string.Empty)
            {
                text = StringTable2.fan(2026731731);
            }
            else if (values[74].Length <= 25)
            {
                text = values[74].Substring(0, values[74].Length);
            }
            else
            {
                text = values[74].Substring(0, 25);
            }
            lines[3] = string.Format(StringTable2.fan(2026737492), text);
            if (values[74] == string.Empty)
            {
                text = string.Empty;
            }
            else if (values[74].Length > 25)
            {
                text = values[74].Substring(25, values[74].Length - 25);
            }
            else
            {
                text = string.Empty;
            }
            lines[4] = string.Format(StringTable2.fan(2026737492), text);
        }

        int number = 0;
        string stateText = StringTable2.fan(2026731731);
        if (int.TryParse(LabelExporter.CurrentRecord.Identity.Field005, out number))
        {
            if (number > 0 && !LabelExporter.CurrentRecord.IsDraft && !LabelExporter.CurrentRecord.IsFinal)
            {
                stateText = StringTable2.fan(2026732619);
            }
            else
            {
                stateText = StringTable2.fan(2026732979);
            }
        }
        string copiesText = string.Empty;
        if (int.TryParse(LabelExporter.CurrentRecord.Identity.Field074, out number) && number > 1)
        {
            copiesText = string.Format(StringTable2.fan(2026791635), number);
        }
        lines[5] = string.Format(StringTable2.fan(2026791616), new object[]
        {
            values[25].Contains(StringTable2.fan(2026707777)) ? StringTable2.fan(2026791464) : StringTable2.fan(2026791460),
            stateText,
            LabelExporter.CurrentRecord.Identity.Field038,
            copiesText
        });
        lines[6] = string.Format(StringTable2.fan(2026791454), values[2], values[3]);
        string[] barcodes = new string[2];
        barcodes[0] = string.Format(StringTable2.fan(2026737492), values[0]);
        barcodes[1] = string.Format(StringTable2.fan(2026737492), values[2]);
        Image topBarcode = new Bitmap(300, 100);
        using (Graphics graphics = Graphics.FromImage(topBarcode))
        {
            LabelExporter.WriteBarcode128(barcodes[0], graphics.GetHdc());
            graphics.ReleaseHdc();
        }
        Image bottomBarcode = new Bitmap(300, 100);
        using (Graphics graphics2 = Graphics.FromImage(bottomBarcode))
        {
            LabelExporter.WriteBarcode128(barcodes[1], graphics2.GetHdc());
            graphics2.ReleaseHdc();
        }
        string flagText = LabelExporter.CurrentRecord.Drive.Alias;

        args.Graphics.DrawImage(topBarcode, 5, 5, 100, 10);
        args.Graphics.DrawString(lines[0], new Font(StringTable2.fan(2026791438), 5f), Brushes.Black, 5f, 19f);
        args.Graphics.DrawString(lines[1], new Font(StringTable2.fan(2026791438), 5f), Brushes.Black, 5f, 28f);
        args.Graphics.DrawString(lines[2], new Font(StringTable2.fan(2026791438), 5f), Brushes.Black, 5f, 37f);
        args.Graphics.DrawString(lines[3], new Font(StringTable2.fan(2026791438), 5f), Brushes.Black, 5f, 46f);
        args.Graphics.DrawString(lines[4], new Font(StringTable2.fan(2026791438), 5f), Brushes.Black, 5f, 55f);
        args.Graphics.DrawString(flagText, new Font(StringTable2.fan(2026791438), 5f), Brushes.Black, (float)(50 - flagText.Length * 2), 55f);
        args.Graphics.DrawString(LabelExporter.CurrentRecord.Identity.Field018, new Font(StringTable2.fan(2026791438), 5f), Brushes.Black, 60f, 55f);
        args.Graphics.DrawString(lines[5], new Font(StringTable2.fan(2026791438), 5f), Brushes.Black, 5f, 64f);
        args.Graphics.DrawString(lines[6], new Font(StringTable2.fan(2026791438), 5f), Brushes.Black, 5f, 73f);
        args.Graphics.DrawImage(bottomBarcode, 5, 82, 100, 12);
    }
    private static int FindCsvRowNumber(string path, string lotNumber, out bool found, Logger logger)
    {
        int result = -1;
        found = false;
        if (!File.Exists(path))
        {
            return result;
        }
        string[] rows = new string[0];
        try
        {
            rows = File.ReadAllLines(path);
        }
        catch (Exception ex)
        {
            logger.LogError(StringTable2.fan(2026791538) + ex.Message);
            return -1;
        }
        if (rows.Count<string>() < 2)
        {
            return result;
        }
        if (logger.Text.Contains(StringTable2.fan(2026706604)))
        {
            if (rows.Length > 1)
            {
                result = rows.Length - 1;
            }
        }
        else
        {
            for (int row = 1; row < rows.Count<string>(); row++)
            {
                int number = 0;
                string[] fields = rows[row].Split(new char[]
                {
                    ','
                });
                if (lotNumber != string.Empty && fields.Length > 6 && lotNumber.Trim() == fields[6].Trim() && int.TryParse(fields[0], out number))
                {
                    found = true;
                    return number;
                }
                if (int.TryParse(fields[0], out number))
                {
                    result = Math.Max(result, number);
                }
            }
        }
        return result;
    }
    private static void ApplyDiskWarning(byte port, int index, ref FullDeviceReport report, Logger logger)
    {
        if (report.Identity.Field038.Contains(StringTable2.fan(2026731534)) && report.Drive.Stride > 0)
        {
            report.Identity.Field038 = StringTable2.fan(2026791531);
            report.Identity.Field039 = string.Format(StringTable2.fan(2026791519), report.Drive.Stride);
            report.Identity.Field044 = StringTable2.fan(2026699687);
        }
        if (report.Drive.Health == ProductCode.Ps5012 || report.Drive.Health == ProductCode.Ps5016)
        {
            if (report.Identity.Field038.Contains(StringTable2.fan(2026731534)))
            {
                int hours = report.Drive.Counter / 3600;
                ulong halfGigabytes = report.Drive.Bytes / 1024uL / 1024uL / 1024uL / 2uL;
                if (hours > 300 && halfGigabytes > 1uL)
                {
                    report.Identity.Field039 += StringTable2.fan(2026791870);
                    logger.Log(port, StringTable2.fan(2026791818));
                }
            }
        }
    }
    private static void ApplyReservedRule(byte port, int index, ref FullDeviceReport report, Logger logger)
    {
    }
    private static void ApplyStatusRules2(byte port, int index, ref FullDeviceReport report, Logger logger)
    {
        if (report.Drive.Health == ProductCode.Ps5008 && logger.Text.Contains(StringTable2.fan(2026719176)) && report.Identity.Field038 == StringTable2.fan(2026709272))
        {
            string serial = report.Identity.Field060 + report.Identity.Field061;
            if (LabelExporter.IsInAllowList(port, serial, logger))
            {
                report.Identity.Field038 = StringTable2.fan(2026791876);
                report.Identity.Field044 = StringTable2.fan(2026794085);
            }
        }
        if (report.Drive.Health == ProductCode.Ps5012)
        {
            if (logger.Text.Contains(StringTable2.fan(2026719176)))
            {
                if (report.Drive.IsAllowed && report.Drive.IsSupported && report.Drive.IsVisible)
                {
                    report.Identity.Field039 = StringTable2.fan(2026791882);
                }
                else if (report.Drive.IsAllowed && report.Drive.IsSupported && !report.Drive.IsVisible)
                {
                    report.Identity.Field039 = StringTable2.fan(2026791681);
                }
                else if (report.Drive.IsAllowed && !report.Drive.IsSupported && report.Drive.IsVisible)
                {
                    report.Identity.Field039 = StringTable2.fan(2026791762);
                }
                else if (report.Drive.IsAllowed && !report.Drive.IsSupported && !report.Drive.IsVisible)
                {
                    report.Identity.Field039 = StringTable2.fan(2026791084);
                }
                else if (!report.Drive.IsAllowed && report.Drive.IsSupported && report.Drive.IsVisible)
                {
                    report.Identity.Field039 = StringTable2.fan(2026791165);
                }
                else if (!report.Drive.IsAllowed && report.Drive.IsSupported && !report.Drive.IsVisible)
                {
                    report.Identity.Field039 = StringTable2.fan(2026791131);
                }
                else if (!report.Drive.IsAllowed && !report.Drive.IsSupported && report.Drive.IsVisible)
                {
                    report.Identity.Field039 = StringTable2.fan(2026790944);
                }
                if (report.Drive.IsAllowed || report.Drive.IsSupported || report.Drive.IsVisible)
                {
                    report.Identity.Field038 = StringTable2.fan(2026791531);
                    report.Identity.Field044 = StringTable2.fan(2026687601);
                }
            }
            else
            {
                if (report.Drive.IsAllowed || report.Drive.IsSupported || report.Drive.IsVisible)
                {
                    report.Identity.Field039 = StringTable2.fan(2026790926);
                    report.Identity.Field038 = StringTable2.fan(2026791531);
                    report.Identity.Field044 = StringTable2.fan(2026687601);
                }
            }
            if (report.Drive.IsHidden)
            {
                report.Identity.Field039 += StringTable2.fan(2026791017);
                logger.Log(port, StringTable2.fan(2026790977));
            }
            if (report.Drive.TimeoutCount >= 100000u && report.Drive.Channel > 2)
            {
                string firmware = report.Identity.Field046;
                if (firmware == StringTable2.fan(2026791358) && firmware == StringTable2.fan(2026791337) && firmware == StringTable2.fan(2026791300) && firmware == StringTable2.fan(2026791415))
                {
                    report.Identity.Field039 = StringTable2.fan(2026791394);
                    report.Identity.Field038 = StringTable2.fan(2026792414);
                    report.Identity.Field044 = StringTable2.fan(2026687601);
                }
            }
        }
        if (report.Drive.Health == ProductCode.Ps5016 && report.Drive.IsSealed)
        {
            if (report.Identity.Field038.Contains(StringTable2.fan(2026791372)) || report.Identity.Field038.Contains(StringTable2.fan(2026792414)) || report.Identity.Field038.Contains(StringTable2.fan(2026709272)) || report.Identity.Field038 == StringTable2.fan(2026794584) || report.Identity.Field038 == StringTable2.fan(2026794382) || report.Identity.Field038 == StringTable2.fan(2026793630) || report.Identity.Field038 == StringTable2.fan(2026794097) || report.Identity.Field038 == StringTable2.fan(2026794244))
            {
                report.Identity.Field038 = StringTable2.fan(2026791216);
                report.Identity.Field044 = StringTable2.fan(2026791204);
            }
            report.Identity.Field039 += StringTable2.fan(2026791215);
        }
        if (report.Drive.Health == ProductCode.Ps5013)
        {
            if (SystemUtils.ReadIniValue(StringTable2.fan(2026656541), StringTable2.fan(2026791173), LabelExporter.GetIniPath()) != StringTable2.fan(2026707777) && report.Drive.IsFrozen)
            {
                report.Identity.Field038 = StringTable2.fan(2026791285);
                report.Identity.Field044 = StringTable2.fan(2026699687);
                report.Identity.Field039 += StringTable2.fan(2026791289);
            }
            if (SystemUtils.ReadIniValue(StringTable2.fan(2026656541), StringTable2.fan(2026791263), LabelExporter.GetIniPath()) != StringTable2.fan(2026707777) && report.Drive.IsCompressed && logger.Text.Contains(StringTable2.fan(2026719176)))
            {
                report.Identity.Field038 = StringTable2.fan(2026790578);
                report.Identity.Field044 = StringTable2.fan(2026687601);
                report.Identity.Field039 += StringTable2.fan(2026790566);
            }
        }
    }
    private static void ApplyTimeRules(byte port, int index, ref FullDeviceReport report, Logger logger)
    {
        if (report.Drive.IsLocked && report.Identity.Field007.Contains(StringTable2.fan(2026790541)))
        {
            uint errorCount = report.Identity.Field075;
            if (errorCount > 0u)
            {
                report.Identity.Field038 = StringTable2.fan(2026790640);
                report.Identity.Field044 = StringTable2.fan(2026791204);
                report.Identity.Field039 = StringTable2.fan(2026790628);
                return;
            }
            if (report.Drive.IsRemovable || report.Drive.IsBootable)
            {
                if (report.Identity.Field038 == StringTable2.fan(2026699390))
                {
                    report.Identity.Field038 = StringTable2.fan(2026790640);
                    report.Identity.Field044 = StringTable2.fan(2026794085);
                    report.Identity.Field039 = StringTable2.fan(2026790628);
                }
            }
        }
    }
    private static void ApplyFlagsFromLines(byte port, int index, ref FullDeviceReport report, Logger logger)
    {
        if (logger.Text.Contains(StringTable2.fan(2026719176)))
        {
            if (LabelExporter.HasExpiredDate(report, 200101u))
            {
                report.Drive.IsArchived = true;
            }
            List<string> entries;
            if (LabelExporter.LoadMatchingEntries(report, out entries))
            {
                for (int i = 0; i < entries.Count; i++)
                {
                    if (entries[i] == StringTable2.fan(2026790438))
                    {
                        report.Drive.IsArchived = true;
                    }
                    if (entries[i] == StringTable2.fan(2026790441))
                    {
                        report.Drive.IsSupported = true;
                    }
                    if (entries[i] == StringTable2.fan(2026657234))
                    {
                        report.Drive.IsSigned = true;
                    }
                    if (entries[i] == StringTable2.fan(2026790428))
                    {
                        report.Drive.IsCompressed = true;
                    }
                    if (entries[i] == StringTable2.fan(2026790404))
                    {
                        report.Drive.IsVerified = true;
                    }
                    if (entries[i] == StringTable2.fan(2026790415))
                    {
                        report.Drive.IsEncrypted = true;
                    }
                    if (entries[i] == StringTable2.fan(2026790515))
                    {
                        report.Drive.IsFrozen = true;
                    }
                    if (entries[i] == StringTable2.fan(2026790510))
                    {
                        report.Drive.IsDirty = true;
                    }
                }
            }
        }
    }
    private static void ApplyErrorRules(byte port, int index, ref FullDeviceReport report, Logger logger)
    {
        if (logger.Text.Contains(StringTable2.fan(2026719176)))
        {
            if (report.Identity.Field038.Contains(StringTable2.fan(2026731534)) && report.Drive.Health == ProductCode.Ps5013 && report.Drive.IsEncrypted)
            {
                report.Identity.Field038 = StringTable2.fan(2026790415);
                report.Identity.Field044 = StringTable2.fan(2026794085);
                report.Identity.Field039 = StringTable2.fan(2026790493);
            }
            if (report.Identity.Field038.Contains(StringTable2.fan(2026731534)) && report.Identity.Field018 != StringTable2.fan(2026731731) && report.Identity.Field018 != string.Empty && report.Identity.Field020 != string.Empty && report.Identity.Field019 != 0u && SystemUtils.ReadIniValue(StringTable2.fan(2026656541), StringTable2.fan(2026790475), LabelExporter.GetIniPath()) != StringTable2.fan(2026707777) && !report.Identity.Field020.Contains(report.Identity.Field019.ToString()))
            {
                report.Identity.Field038 = StringTable2.fan(2026790816);
                report.Identity.Field044 = StringTable2.fan(2026687601);
                report.Identity.Field039 = string.Format(StringTable2.fan(2026790804), report.Identity.Field018, report.Identity.Field020);
            }
            if (report.Identity.Field038.Contains(StringTable2.fan(2026731534)) && report.Drive.IsLinked)
            {
                report.Identity.Field038 = StringTable2.fan(2026790911);
                report.Identity.Field039 = string.Format(StringTable2.fan(2026790883), report.Folder);
                report.Identity.Field044 = StringTable2.fan(2026699687);
            }
            if (report.Identity.Field038.Contains(StringTable2.fan(2026731534)) && report.Drive.IsImported)
            {
                report.Identity.Field038 += StringTable2.fan(2026790705);
            }
            if (report.Identity.Field038.Contains(StringTable2.fan(2026731534)))
            {
                if (logger.Text.Contains(StringTable2.fan(2026790692)))
                {
                    LabelExporter.ReportMidTierStatus(port, ref report, logger);
                    return;
                }
                if (logger.Text.Contains(StringTable2.fan(2026790674)))
                {
                    LabelExporter.ReportLowTierStatus(port, ref report, logger);
                    return;
                }
                if (logger.Text.Contains(StringTable2.fan(2026790664)))
                {
                    LabelExporter.ReportHighTierStatus(port, ref report, logger);
                    return;
                }
            }
        }
    }
    private static void BuildStatusText(byte port, int index, ref FullDeviceReport report, Logger logger)
    {
        if (logger.Text.Contains(StringTable2.fan(2026719176)))
        {
            if (report.Identity.Field018 == string.Empty && report.Identity.Field020 != string.Empty)
            {
                report.Identity.Field018 = report.Identity.Field020;
            }
            string flags = string.Empty;
            if (report.Drive.IsArchived)
            {
                flags += StringTable2.fan(2026790777);
            }
            if (report.Drive.IsSigned)
            {
                flags += StringTable2.fan(2026790755);
            }
            if (report.Drive.IsCompressed)
            {
                flags += StringTable2.fan(2026790741);
            }
            if (report.Drive.IsVerified)
            {
                flags += StringTable2.fan(2026790751);
            }
            report.Drive.Alias = flags;
            if (report.Drive.IsActive)
            {
                report.Identity.Field039 += StringTable2.fan(2026790721);
            }
            if (report.Drive.IsReadyState)
            {
                report.Identity.Field039 += StringTable2.fan(2026790066);
            }
            if (report.Drive.IsClosed)
            {
                report.Identity.Field039 += StringTable2.fan(2026790053);
            }
            if (report.Drive.IsOpened)
            {
                report.Identity.Field039 += StringTable2.fan(2026790066);
            }
            if (report.Drive.IsDeleted)
            {
                report.Identity.Field039 += StringTable2.fan(2026790036);
            }
            if (report.Drive.IsArchived)
            {
                report.Identity.Field039 += StringTable2.fan(2026790042);
            }
            if (report.Drive.IsShared)
            {
                logger.Log(port, StringTable2.fan(2026790031));
            }
            if (report.Drive.IsPending)
            {
                report.Identity.Field039 += StringTable2.fan(2026790138);
            }
            if (report.Drive.IsDirty)
            {
                report.Identity.Field039 += StringTable2.fan(2026790121);
            }
            if (report.Drive.IsImported)
            {
                report.Identity.Field039 += StringTable2.fan(2026790106);
            }
            if (report.Drive.IsMirrored)
            {
                report.Identity.Field039 += StringTable2.fan(2026790089);
            }
        }
    }
    private static void MapRowValues(byte port, int index, ref FullDeviceReport report, Logger logger)
    {
        string[] keys = new string[]
        {
            StringTable2.fan(2026789947),
            StringTable2.fan(2026789918),
            StringTable2.fan(2026790001),
            StringTable2.fan(2026789972),
            StringTable2.fan(2026789967),
            StringTable2.fan(2026790306),
            StringTable2.fan(2026790277),
            StringTable2.fan(2026790277),
            StringTable2.fan(2026790392),
            StringTable2.fan(2026790355),
            StringTable2.fan(2026790198),
            StringTable2.fan(2026790185),
            StringTable2.fan(2026790156),
            StringTable2.fan(2026790247),
            StringTable2.fan(2026790234),
            StringTable2.fan(2026789565),
            StringTable2.fan(2026789520),
            StringTable2.fan(2026789515),
            StringTable2.fan(2026789614)
        };
        string[] mapped = new string[]
        {
            StringTable2.fan(2026789569),
            StringTable2.fan(2026789579),
            StringTable2.fan(2026789438),
            StringTable2.fan(2026789409),
            StringTable2.fan(2026789406),
            StringTable2.fan(2026789378),
            StringTable2.fan(2026789500),
            StringTable2.fan(2026789486),
            StringTable2.fan(2026789464),
            StringTable2.fan(2026789450),
            StringTable2.fan(2026789818),
            StringTable2.fan(2026789802),
            StringTable2.fan(2026789766),
            StringTable2.fan(2026789874),
            StringTable2.fan(2026789868),
            StringTable2.fan(2026789828),
            StringTable2.fan(2026789686),
            StringTable2.fan(2026789664),
            StringTable2.fan(2026789648)
        };

        for (int i = 0; i < keys.Count<string>(); i++)
        {
            if (report.Identity.Field016.Contains(keys[i]))
            {
                report.Identity.Field014 = mapped[i];
            }
        }
    }
}
