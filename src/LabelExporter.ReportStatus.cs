using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

internal sealed partial class LabelExporter {

    private static bool IsSupportedSerial(string serial) {
        if (serial.Length != 11) {
            return false;
        }
        List<string> ranges = new List<string>();
        ranges.Add(StringTable2.fan(2026779181));
        ranges.Add(StringTable2.fan(2026779167));
        ranges.Add(StringTable2.fan(2026779145));
        ranges.Add(StringTable2.fan(2026779259));
        ranges.Add(StringTable2.fan(2026779221));
        ranges.Add(StringTable2.fan(2026779207));
        ranges.Add(StringTable2.fan(2026779569));
        ranges.Add(StringTable2.fan(2026779555));
        ranges.Add(StringTable2.fan(2026779549));
        ranges.Add(StringTable2.fan(2026779535));
        ranges.Add(StringTable2.fan(2026779641));
        ranges.Add(StringTable2.fan(2026779627));
        ranges.Add(StringTable2.fan(2026779589));
        ranges.Add(StringTable2.fan(2026779447));
        int prefixLength;
        if (serial[3] == 'M') {
            prefixLength = 5;
        } else {
            prefixLength = 6;
        }
        int i;
        char[] limitChars;
        string prefix;
        char[] serialChars;
        foreach (string range in ranges) {
            prefix = range.Substring(0, prefixLength);
            if (!(prefix != serial.Substring(0, prefixLength))) {
                limitChars = range.Substring(prefixLength, serial.Length - prefixLength).ToArray<char>();
                serialChars = serial.Substring(prefixLength, serial.Length - prefixLength).ToArray<char>();
                for (i = 0; i < limitChars.Length; i++) {
                    if (limitChars[i] > serialChars[i]) {
                        return false;
                    }
                }
                return true;
            }
        }
        return false;
    }

    private static bool ContainsKnownFault(string text) {
        bool found = false;
        found |= text.Contains(StringTable2.fan(2026779425));
        found |= text.Contains(StringTable2.fan(2026779411));
        found |= text.Contains(StringTable2.fan(2026779405));
        found |= text.Contains(StringTable2.fan(2026779519));
        found |= text.Contains(StringTable2.fan(2026779497));
        found |= text.Contains(StringTable2.fan(2026779483));
        found |= text.Contains(StringTable2.fan(2026778805));
        found |= text.Contains(StringTable2.fan(2026778791));
        found |= text.Contains(StringTable2.fan(2026778769));
        return found;
    }

    private static bool ReadInkMask(byte deviceIndex, int handle, ulong excludedMask, ref ulong mask, Logger logger) {
        mask = 0ul;
        int i, bit, column, row, length;
        byte[] buffer = new byte[512];
        logger.Log(deviceIndex, StringTable2.fan(2026723232));
        if (DeviceIo.glq(deviceIndex, handle, 0, 0u, 0, 0, buffer, 512u) != 0) {
            logger.Log(deviceIndex, StringTable2.fan(2026778755));
            return false;
        }
        length = 0;
        for (i = 0; i < 512; i++) {
            if (buffer[i] == 255) {
                length = i;
                break;
            }
        }
        if (length % 8 != 0) {
            return false;
        }
        int rowsPerColumn = 4;
        int columnCount = length / 8;
        for (column = 0; column < columnCount / rowsPerColumn; column++) {
            for (row = 0; row < rowsPerColumn; row++) {
                int bitIndex = row * 8 + column;
                ulong bitValue = 1ul << bitIndex;
                mask = mask | bitValue;
            }
        }
        for (bit = 0; bit < 64; bit++) {
            if ((excludedMask >> bit & 1ul) == 1ul) {
                ulong excludedBit = 1ul << bit;
                mask = mask - excludedBit;
            }
        }
        return true;
    }

    private static ulong ComputeMaskCorrection(ulong mask) {
        int groupSize = 8;
        Dictionary<int, List<int>> rows = new Dictionary<int, List<int>>();
        Dictionary<int, List<int>> columns = new Dictionary<int, List<int>>();
        int row, column, bit, i, j;
        ulong correction;
        for (int rowKey = 0; rowKey < groupSize; rowKey++) {
            rows.Add(rowKey, new List<int>());
        }
        for (int columnKey = 0; columnKey < groupSize; columnKey++) {
            columns.Add(columnKey, new List<int>());
        }
        for (bit = 0; bit < 64; bit++) {
            if ((mask >> bit & 1ul) == 1ul) {
                int bitIndex = bit;
                int columnIndex = bit % groupSize;
                int rowIndex = bitIndex / groupSize;
                rows[rowIndex].Add(bitIndex);
                columns[columnIndex].Add(bitIndex);
            }
        }
        int maxRowCount = 0, maxColumnCount;
        for (i = 0; i < groupSize; i++) {
            if (rows[i].Count > maxRowCount) {
                maxRowCount = rows[i].Count;
            }
        }
        maxColumnCount = 0;
        for (j = 0; j < groupSize; j++) {
            if (columns[j].Count > maxColumnCount) {
                maxColumnCount = columns[j].Count;
            }
        }
        correction = 0ul;
        for (row = 0; row < groupSize; row++) {
            if (rows[row].Count != 0 && rows[row].Count != maxRowCount) {
                for (int position = 0; position < maxRowCount; position++) {
                    int expectedBit = row * groupSize + position;
                    bool present = false;
                    for (int k = 0; k < rows[row].Count; k++) {
                        if (rows[row][k] == expectedBit) {
                            present = true;
                        }
                    }
                    if (!present) {
                        ulong missingBit = 1ul << expectedBit;
                        correction |= missingBit;
                    }
                }
            }
        }
        for (column = 0; column < groupSize; column++) {
            if (columns[column].Count != maxColumnCount && columns[column].Count != 0) {
                for (int position = 0; position < maxColumnCount; position++) {
                    int expectedBit = position * groupSize + column;
                    bool present = false;
                    for (int k = 0; k < columns[column].Count; k++) {
                        if (columns[column][k] == expectedBit) {
                            present = true;
                        }
                    }
                    if (!present) {
                        ulong missingBit = 1ul << expectedBit;
                        correction |= missingBit;
                    }
                }
            }
        }
        return correction;
    }

    private static string FormatCounterPair(byte[] data) {
        ulong low = BitConverter.ToUInt64(data, 0);
        ulong high = BitConverter.ToUInt64(data, 8);
        string text = string.Empty;
        if (high == 0ul) {
            text = string.Format(StringTable2.fan(2026737492), low);
        } else {
            text = string.Format(StringTable2.fan(2026778837), high, low);
        }
        return text;
    }

    private static bool ReadConfigBitMask(CodeLookup lookup, FullDeviceReport report, ulong excludedMask, ref ulong mask) {
        mask = 0ul;
        int bit, group, channel;
        ulong configuredMask, bitValue;
        int channelsPerGroup;
        string[] parts;
        int bitIndex, width, height;
        width = 0;
        height = 0;
        string widthText = lookup.Details.Text19.Replace(StringTable2.fan(2026725246), string.Empty);
        if (!int.TryParse(widthText, out width) || !int.TryParse(lookup.Details.Text09, out height)) {
            return false;
        }
        channelsPerGroup = 0;
        if (!int.TryParse(lookup.Details.Text09, out channelsPerGroup)) {
            return false;
        }
        configuredMask = 0ul;
        int total = width * height;
        for (group = 0; group < total / channelsPerGroup; group++) {
            for (channel = 0; channel < channelsPerGroup; channel++) {
                string key = StringTable2.fan(2026778816) + (channel + 1).ToString();
                string value = SystemUtils.ReadIniValue(lookup.Details.Text06, key, report.Drive.DevicePath);
                parts = value.Split(new char[] {
            ','
        });
                bitIndex = 0;
                if (parts.Length > group && int.TryParse(parts[group], out bitIndex)) {
                    bitValue = 1ul << bitIndex;
                    if (bitIndex < 32) {
                        bitValue &= 4294967295ul;
                    }
                    configuredMask |= bitValue;
                }
            }
        }
        for (bit = 0; bit < 64; bit++) {
            if ((configuredMask >> bit & 1ul) == 1ul && (excludedMask >> bit & 1ul) != 1ul) {
                mask = mask + (1ul << bit);
            }
        }
        return true;
    }

    private static bool ExtractPageKey(byte model, byte[] source, byte[] key) {
        bool valid = true;
        int i;
        if (model == 69) {
            i = 0;
            while (i < 16) {
                key[i] = source[i * 2];
                if (source[i * 2] + source[i * 2 + 1] != 255) {
                    valid = false;
                }
                i++;
            }
        } else {
            i = 0;
            while (i < 8) {
                valid = true;
                int j = 0;
                while (j < 16) {
                    if (source[i * 2 * 16 + j] + source[(i * 2 + 1) * 16 + j] != 255) {
                        valid = false;
                    }
                    j++;
                }
                if (valid) {
                    for (j = 0; j < 16; j++) {
                        key[j] = source[i * 2 * 16 + j];
                    }
                    return valid;
                }
                i++;
            }
            for (int j = 0; j < 16; j++) {
                key[j] = source[j];
            }
        }
        return valid;
    }

    private static int CompareAndReport(byte deviceIndex, int handle, ref FullDeviceReport report, int mode, Logger logger) {
        string message = string.Empty;
        bool mismatch = false;
        uint difference = 0u;
        uint tolerance = 0u;
        if (!uint.TryParse(SystemUtils.ReadIniValue(StringTable2.fan(2026778674), StringTable2.fan(2026778657), StringTable2.fan(2026730590)), out tolerance)) {
            tolerance = 0u;
        }
        logger.Log(deviceIndex, string.Empty);
        logger.Log(deviceIndex, StringTable2.fan(2026778625) + report.Metrics.Id);
        logger.Log(deviceIndex, StringTable2.fan(2026778708) + report.Metrics.Name);
        logger.Log(deviceIndex, StringTable2.fan(2026779068) + report.Metrics.Unit);
        logger.Log(deviceIndex, StringTable2.fan(2026779015) + report.Metrics.Label);
        logger.Log(deviceIndex, StringTable2.fan(2026779093) + report.Metrics.Min);
        logger.Log(deviceIndex, StringTable2.fan(2026778937) + report.Metrics.Sum);
        logger.Log(deviceIndex, StringTable2.fan(2026778888) + report.Metrics.SampleCount);
        logger.Log(deviceIndex, StringTable2.fan(2026778970) + report.Metrics.Mean.ToString(StringTable2.fan(2026788435)));
        logger.Log(deviceIndex, StringTable2.fan(2026778256) + report.Metrics.Deviation.ToString(StringTable2.fan(2026788435)));
        logger.Log(deviceIndex, string.Empty);
        logger.Log(deviceIndex, StringTable2.fan(2026778350) + report.Baseline.Id);
        logger.Log(deviceIndex, StringTable2.fan(2026778162) + report.Baseline.Name);
        logger.Log(deviceIndex, StringTable2.fan(2026778139) + report.Baseline.Unit);
        logger.Log(deviceIndex, StringTable2.fan(2026778223) + report.Baseline.Label);
        logger.Log(deviceIndex, StringTable2.fan(2026778558) + report.Baseline.Min);
        logger.Log(deviceIndex, string.Format(StringTable2.fan(2026778499), report.Baseline.Sum, report.Baseline.Max));
        logger.Log(deviceIndex, StringTable2.fan(2026778561) + report.Baseline.SampleCount);
        logger.Log(deviceIndex, StringTable2.fan(2026778387) + report.Baseline.Mean.ToString(StringTable2.fan(2026788435)));
        logger.Log(deviceIndex, StringTable2.fan(2026778474) + report.Baseline.Deviation.ToString(StringTable2.fan(2026788435)));
        logger.Log(deviceIndex, string.Empty);
        if (report.Baseline.Id != report.Metrics.Id) {
            logger.Log(deviceIndex, StringTable2.fan(2026777761));
            mismatch = true;
        }
        if (report.Baseline.Name != report.Metrics.Name) {
            logger.Log(deviceIndex, StringTable2.fan(2026777736));
            mismatch = true;
        }
        if (report.Baseline.Unit != report.Metrics.Unit) {
            logger.Log(deviceIndex, StringTable2.fan(2026777812));
            mismatch = true;
        }
        if (report.Baseline.Label != report.Metrics.Label) {
            logger.Log(deviceIndex, StringTable2.fan(2026777651));
            mismatch = true;
        }
        if (mode == 0 && report.Baseline.Min != report.Metrics.Min) {
            logger.Log(deviceIndex, StringTable2.fan(2026777605));
            mismatch = true;
        }
        if (report.Baseline.Sum != report.Metrics.Sum) {
            if (report.Metrics.Sum > report.Baseline.Sum) {
                difference = (uint)(report.Metrics.Sum - report.Baseline.Sum);
            } else {
                difference = (uint)(report.Baseline.Sum - report.Metrics.Sum);
            }
            if (difference > tolerance) {
                message = string.Format(StringTable2.fan(2026777709), difference, tolerance);
                logger.Log(deviceIndex, message);
                mismatch = true;
            } else if (report.Metrics.Sum > 0ul && report.Baseline.Sum == 0ul && report.Baseline.Max == 0ul) {
                logger.Log(deviceIndex, StringTable2.fan(2026777985));
                mismatch = true;
            }
        }
        if (report.Baseline.SampleCount != report.Metrics.SampleCount) {
            logger.Log(deviceIndex, StringTable2.fan(2026778068));
            mismatch = true;
        }
        if (mismatch) {
            return -1;
        }
        return 0;
    }

    public static int CheckChipStatus(byte deviceIndex, int handle, FullDeviceReport report, Logger logger) {
        ulong firstValue = 0ul;
        ulong secondValue = 0ul;
        bool flagSet = false;
        byte[] buffer = new byte[512];
        if (report.Drive.Health == ProductCode.Ps5015 || report.Drive.Health == ProductCode.Ps5019) {
            logger.Log(deviceIndex, StringTable2.fan(2026735734));
            if (DeviceIo.glr(deviceIndex, handle, 4, 8970432ul, buffer, 512u) != 0) {
                logger.Log(deviceIndex, StringTable2.fan(2026759408));
                return -1;
            }
            if ((buffer[2] & 2) == 2) {
                flagSet = true;
            }
            if (flagSet) {
                logger.Log(deviceIndex, StringTable2.fan(2026769867));
                Array.Clear(buffer, 0, 512);
                if (DeviceIo.glr(deviceIndex, handle, 8, 408368ul, buffer, 512u) != 0) {
                    logger.Log(deviceIndex, StringTable2.fan(2026759408));
                    return -2;
                }
                firstValue = BitConverter.ToUInt64(buffer, 0);
                logger.Log(deviceIndex, StringTable2.fan(2026769696) + firstValue.ToString(StringTable2.fan(2026729322)));
                Array.Clear(buffer, 0, 512);
                if (DeviceIo.glr(deviceIndex, handle, 8, 570833712ul, buffer, 512u) != 0) {
                    logger.Log(deviceIndex, StringTable2.fan(2026759408));
                    return -3;
                }
                secondValue = BitConverter.ToUInt64(buffer, 0);
                logger.Log(deviceIndex, StringTable2.fan(2026769693) + secondValue.ToString(StringTable2.fan(2026729322)));
                if (firstValue != secondValue) {
                    logger.Log(deviceIndex, StringTable2.fan(2026769674));
                    return -11;
                }
            }
        }
        return 0;
    }

    private static void RunPrintHeadTests(byte deviceIndex, int handle, ref FullDeviceReport report, Logger logger) {
        string[] testNames = new string[16];
        testNames[0] = StringTable2.fan(2026667711);
        testNames[1] = StringTable2.fan(2026667692);
        testNames[2] = StringTable2.fan(2026667671);
        testNames[3] = StringTable2.fan(2026667652);
        testNames[4] = StringTable2.fan(2026667657);
        testNames[5] = StringTable2.fan(2026667775);
        testNames[6] = StringTable2.fan(2026667757);
        testNames[7] = StringTable2.fan(2026667740);
        testNames[8] = StringTable2.fan(2026667727);
        testNames[9] = StringTable2.fan(2026667581);
        testNames[10] = StringTable2.fan(2026734225);
        testNames[11] = StringTable2.fan(2026734325);
        testNames[12] = StringTable2.fan(2026667555);
        testNames[13] = StringTable2.fan(2026667543);
        testNames[14] = StringTable2.fan(2026667526);
        testNames[15] = StringTable2.fan(2026667638);
        string[] names = testNames;
        bool allOk = true;
        bool secondActive = false;
        bool firstActive = false;
        int result = 0;
        byte[] buffer = new byte[512];
        string message = string.Empty;
        byte testIndex = 2;
        Array.Clear(buffer, 0, buffer.Length);
        testIndex = 9;
        buffer[0] = 1;
        result = DeviceIo.glq(deviceIndex, (byte)report.Drive.LevelB, 3, testIndex, buffer);
        if (result == 0) {
            logger.Log(deviceIndex, StringTable2.fan(2026766939) + names[(int)testIndex] + StringTable2.fan(2026766926));
            if (result == 33) {
                message = string.Format(StringTable2.fan(2026692979), StringTable2.fan(2026767280));
                logger.Log(deviceIndex, message);
                allOk = false;
            } else {
                logger.Log(deviceIndex, StringTable2.fan(2026767269) + names[(int)testIndex]);
                Array.Clear(buffer, 0, buffer.Length);
                if ((result = DeviceIo.glq(deviceIndex, (byte)report.Drive.LevelB, 1, testIndex, buffer)) != 0) {
                    allOk = false;
                    logger.Log(deviceIndex, StringTable2.fan(2026767269) + names[(int)testIndex] + StringTable2.fan(2026767274));
                } else if (buffer[0] == 0) {
                    logger.Log(deviceIndex, StringTable2.fan(2026767269) + names[(int)testIndex] + StringTable2.fan(2026767263));
                    firstActive = false;
                } else {
                    logger.Log(deviceIndex, StringTable2.fan(2026767269) + names[(int)testIndex] + StringTable2.fan(2026767246));
                    firstActive = true;
                }
            }
        } else {
            logger.Log(deviceIndex, StringTable2.fan(2026767358));
            allOk = false;
        }
        System.Threading.Thread.Sleep(100);
        Array.Clear(buffer, 0, buffer.Length);
        testIndex = 2;
        buffer[0] = 1;
        result = DeviceIo.glq(deviceIndex, (byte)report.Drive.LevelB, 3, testIndex, buffer);
        if (result == 0) {
            logger.Log(deviceIndex, StringTable2.fan(2026766939) + names[(int)testIndex] + StringTable2.fan(2026766926));
            if (result == 33) {
                message = string.Format(StringTable2.fan(2026692979), StringTable2.fan(2026667671));
                logger.Log(deviceIndex, message);
                allOk = false;
            } else {
                logger.Log(deviceIndex, StringTable2.fan(2026767269) + names[(int)testIndex]);
                Array.Clear(buffer, 0, buffer.Length);
                if ((result = DeviceIo.glq(deviceIndex, (byte)report.Drive.LevelB, 1, testIndex, buffer)) != 0) {
                    allOk = false;
                    logger.Log(deviceIndex, StringTable2.fan(2026767269) + names[(int)testIndex] + StringTable2.fan(2026767274));
                } else if (buffer[0] == 0) {
                    logger.Log(deviceIndex, StringTable2.fan(2026767269) + names[(int)testIndex] + StringTable2.fan(2026767263));
                    secondActive = false;
                } else {
                    logger.Log(deviceIndex, StringTable2.fan(2026767269) + names[(int)testIndex] + StringTable2.fan(2026767246));
                    secondActive = true;
                }
            }
        } else {
            logger.Log(deviceIndex, StringTable2.fan(2026767358));
            allOk = false;
        }
        System.Threading.Thread.Sleep(100);
        if (allOk) {
            if (!firstActive && !secondActive) {
                logger.Log(deviceIndex, StringTable2.fan(2026767336));
                report.Identity.Field038 = StringTable2.fan(2026772149);
                report.Identity.Field039 = StringTable2.fan(2026767336);
                report.Identity.Field044 = StringTable2.fan(2026699687);
            } else {
                if (firstActive && !secondActive) {
                    logger.Log(deviceIndex, StringTable2.fan(2026767300));
                    report.Identity.Field038 = StringTable2.fan(2026772149);
                    report.Identity.Field039 = StringTable2.fan(2026767300);
                    report.Identity.Field044 = StringTable2.fan(2026699687);
                    return;
                }
                if (firstActive && secondActive) {
                    logger.Log(deviceIndex, StringTable2.fan(2026767152));
                    report.Identity.Field038 = StringTable2.fan(2026772149);
                    report.Identity.Field039 = StringTable2.fan(2026767152);
                    report.Identity.Field044 = StringTable2.fan(2026699687);
                    return;
                }
            }
        } else {
            logger.Log(deviceIndex, StringTable2.fan(2026767151));
            report.Identity.Field038 = StringTable2.fan(2026772149);
            report.Identity.Field039 = StringTable2.fan(2026772153);
            report.Identity.Field044 = StringTable2.fan(2026693394);
        }
    }

    private static string BuildCommandPayload(StringTable settings, bool withHeader) {
        string header = string.Empty;
        if (withHeader) {
            header = StringTable2.fan(2026767111);
            header += StringTable2.fan(2026767184);
            header += StringTable2.fan(2026767183);
            header += StringTable2.fan(2026766514);
            header += StringTable2.fan(2026766508);
            header += StringTable2.fan(2026766491);
            header += StringTable2.fan(2026766576);
            header += StringTable2.fan(2026766574);
            header += StringTable2.fan(2026766552);
            header += StringTable2.fan(2026767184);
            header += StringTable2.fan(2026767183);
            header += StringTable2.fan(2026766514);
            header += StringTable2.fan(2026766508);
            header += StringTable2.fan(2026766491);
            header += StringTable2.fan(2026766576);
            header += StringTable2.fan(2026766574);
            header += StringTable2.fan(2026766390);
            header += StringTable2.fan(2026766354);
            header += StringTable2.fan(2026766463);
            header += StringTable2.fan(2026766424);
            header += StringTable2.fan(2026766778);
            header += StringTable2.fan(2026766721);
            header += StringTable2.fan(2026766805);
            header += StringTable2.fan(2026766793);
            header += StringTable2.fan(2026766613);
            header += StringTable2.fan(2026766705);
            header += StringTable2.fan(2026766697);
            header += StringTable2.fan(2026766670);
            header += StringTable2.fan(2026831525);
            header += StringTable2.fan(2026831494);
            header += StringTable2.fan(2026831613);
            header += StringTable2.fan(2026831572);
            header += StringTable2.fan(2026831566);
            header += StringTable2.fan(2026831392);
            header += StringTable2.fan(2026831387);
            header += StringTable2.fan(2026831487);
            header += StringTable2.fan(2026831467);
            header += StringTable2.fan(2026831425);
            header += StringTable2.fan(2026831801);
            header += StringTable2.fan(2026831744);
            header += StringTable2.fan(2026831831);
            header += StringTable2.fan(2026831673);
            header += StringTable2.fan(2026831628);
            header += StringTable2.fan(2026831725);
            header += StringTable2.fan(2026831694);
            header += StringTable2.fan(2026830980);
            header += StringTable2.fan(2026831058);
            header += StringTable2.fan(2026831050);
            header += StringTable2.fan(2026830850);
            header += StringTable2.fan(2026830935);
            header += StringTable2.fan(2026831295);
            header += StringTable2.fan(2026831250);
            header += StringTable2.fan(2026831349);
            header += StringTable2.fan(2026831309);
            header += StringTable2.fan(2026831121);
            header += StringTable2.fan(2026831215);
            header += StringTable2.fan(2026830513);
            header += StringTable2.fan(2026830483);
            header += StringTable2.fan(2026830591);
            header += StringTable2.fan(2026830534);
            header += StringTable2.fan(2026830392);
            header += StringTable2.fan(2026830364);
            header += StringTable2.fan(2026830451);
            header += StringTable2.fan(2026830417);
            header += StringTable2.fan(2026830772);
            header += StringTable2.fan(2026830762);
            header += StringTable2.fan(2026830833);
            header += StringTable2.fan(2026830804);
            header += StringTable2.fan(2026830796);
            header += StringTable2.fan(2026830612);
            header += StringTable2.fan(2026830607);
            header += StringTable2.fan(2026830701);
            header += StringTable2.fan(2026724389);
        }
        string payload = header + settings.Text01 + StringTable2.fan(2026732340) + settings.Text02 + StringTable2.fan(2026732340) + settings.Text03 + StringTable2.fan(2026732340) + settings.Text04 + StringTable2.fan(2026732340) + settings.Text05 + StringTable2.fan(2026732340) + settings.Text06 + StringTable2.fan(2026732340) + settings.Text07 + StringTable2.fan(2026732340) + settings.Text08 + StringTable2.fan(2026732340) + settings.Text09 + StringTable2.fan(2026732340) + settings.Text10 + StringTable2.fan(2026732340) + settings.Text11 + StringTable2.fan(2026732340) + settings.Text12 + StringTable2.fan(2026732340) + settings.Text13 + StringTable2.fan(2026732340) + settings.Text14 + StringTable2.fan(2026732340) + settings.Text15 + StringTable2.fan(2026732340) + settings.Text16 + StringTable2.fan(2026732340) + settings.Text17 + StringTable2.fan(2026732340) + settings.Text18 + StringTable2.fan(2026732340) + settings.Text19 + StringTable2.fan(2026732340) + settings.Text20 + StringTable2.fan(2026732340) + settings.Text21 + StringTable2.fan(2026732340) + settings.Text22 + StringTable2.fan(2026732340) + settings.Text23 + StringTable2.fan(2026732340) + settings.Text24 + StringTable2.fan(2026732340) + settings.Text25 + StringTable2.fan(2026732340) + settings.Text26 + StringTable2.fan(2026732340) + settings.Text27 + StringTable2.fan(2026732340) + settings.Text28 + StringTable2.fan(2026732340) + settings.Text29 + StringTable2.fan(2026732340) + settings.Text30 + StringTable2.fan(2026732340) + settings.Text31 + StringTable2.fan(2026732340) + settings.Text32 + StringTable2.fan(2026732340) + settings.Text33 + StringTable2.fan(2026732340) + settings.Text34 + StringTable2.fan(2026732340) + settings.Text35 + StringTable2.fan(2026732340) + settings.Text36 + StringTable2.fan(2026732340) + settings.Text37 + StringTable2.fan(2026732340) + settings.Text38 + StringTable2.fan(2026732340) + settings.Text39 + StringTable2.fan(2026732340) + settings.Text40 + StringTable2.fan(2026732340) + settings.Text41 + StringTable2.fan(2026732340) + settings.Text42 + StringTable2.fan(2026732340) + settings.Text43 + StringTable2.fan(2026732340) + settings.Text44 + StringTable2.fan(2026732340) + settings.Text45 + StringTable2.fan(2026732340) + settings.Text46 + StringTable2.fan(2026732340) + settings.Text47 + StringTable2.fan(2026732340) + settings.Text48 + StringTable2.fan(2026732340) + settings.Text49 + StringTable2.fan(2026732340) + settings.Text50 + StringTable2.fan(2026732340) + settings.Text51 + StringTable2.fan(2026732340) + settings.Text52 + StringTable2.fan(2026732340) + settings.Text53 + StringTable2.fan(2026732340) + settings.Text54 + StringTable2.fan(2026732340) + settings.Text55 + StringTable2.fan(2026732340) + settings.Text56 + StringTable2.fan(2026732340) + settings.Text57 + StringTable2.fan(2026732340) + settings.Text58 + StringTable2.fan(2026732340) + settings.Text59 + StringTable2.fan(2026732340) + settings.Text60 + StringTable2.fan(2026732340) + settings.Text61 + StringTable2.fan(2026732340) + settings.Text62 + StringTable2.fan(2026732340) + settings.Text63 + StringTable2.fan(2026732340) + settings.Text64 + StringTable2.fan(2026732340) + settings.Text65 + StringTable2.fan(2026732340) + settings.Text66 + StringTable2.fan(2026732340) + settings.Text67 + StringTable2.fan(2026732340) + settings.Text68 + StringTable2.fan(2026732340) + settings.Text69 + StringTable2.fan(2026732340) + settings.Text70 + StringTable2.fan(2026732340) + settings.Text71 + StringTable2.fan(2026732340) + settings.Text72 + StringTable2.fan(2026732340) + settings.Text73 + StringTable2.fan(2026732340);
        payload += settings.Text74;
        payload += StringTable2.fan(2026724389);
        return payload;
    }

    internal static void ReportStatus(byte deviceIndex, int handle, int mode, ResultSet results, Logger logger, string serial) {
        int checkMode = -1;
        Color statusColor, fallbackColor;
        string detail;
        StringTable settings = default(StringTable);
        ResetSettings(ref settings);
        detail = string.Empty;
        int.TryParse(SystemUtils.ReadIniValue(StringTable2.fan(2026656541), StringTable2.fan(2026781764), GetIniPath()), out checkMode);
        RunSlot(deviceIndex, handle, mode, results, logger, serial);
        if (PrinterStates[(int)deviceIndex].Identity.Field006.Contains(StringTable2.fan(2026688050)) || PrinterStates[(int)deviceIndex].Identity.Field006.Contains(StringTable2.fan(2026662791))) {
            if (!ChipCheckPasses(deviceIndex, handle, PrinterStates[(int)deviceIndex], ref settings, logger, checkMode)) {
                logger.SetSlotStatus((int)deviceIndex, StringTable2.fan(2026723252), Color.Black, Color.Red);
            } else if (checkMode == 1 || checkMode == 2) {
                if (PrinterStates[(int)deviceIndex].Identity.Field038 == StringTable2.fan(2026731534)) {
                    logger.Log(StringTable2.fan(2026830019));
                    if (!CompareCheckPasses(deviceIndex, handle, PrinterStates[(int)deviceIndex], checkMode, ref detail, logger)) {
                        logger.Log(StringTable2.fan(2026829872));
                        logger.SetSlotStatus((int)deviceIndex, StringTable2.fan(2026723252), Color.Black, Color.Red);
                    } else {
                        logger.SetSlotStatus((int)deviceIndex, StringTable2.fan(2026731534), Color.Black, Color.Green);
                    }
                } else {
                    logger.SetSlotStatus((int)deviceIndex, StringTable2.fan(2026723252), Color.Black, Color.Red);
                }
            } else {
                statusColor = Color.FromName(PrinterStates[(int)deviceIndex].Identity.Field044);
                logger.SetSlotStatus((int)deviceIndex, PrinterStates[(int)deviceIndex].Identity.Field038, Color.Black, statusColor);
            }
        } else if (checkMode == 1 || checkMode == 2) {
            if (PrinterStates[(int)deviceIndex].Identity.Field038 == StringTable2.fan(2026731534)) {
                logger.SetSlotStatus((int)deviceIndex, StringTable2.fan(2026731534), Color.Black, Color.Green);
            } else {
                logger.SetSlotStatus((int)deviceIndex, StringTable2.fan(2026723252), Color.Black, Color.Red);
            }
        } else {
            fallbackColor = Color.FromName(PrinterStates[(int)deviceIndex].Identity.Field044);
            logger.SetSlotStatus((int)deviceIndex, PrinterStates[(int)deviceIndex].Identity.Field038, Color.Black, fallbackColor);
        }
        if (checkMode == 1 || checkMode == 2) {
            if (PrinterStates[(int)deviceIndex].Identity.Field038 == StringTable2.fan(2026731534)) {
                logger.Log(deviceIndex, StringTable2.fan(2026731534));
            } else {
                logger.Log(deviceIndex, StringTable2.fan(2026723252));
            }
        } else {
            logger.Log(deviceIndex, PrinterStates[(int)deviceIndex].Identity.Field038);
        }
        System.Threading.Thread.Sleep(1000);
        DeviceIo.glu(deviceIndex, 6, 0u);
    }
}
