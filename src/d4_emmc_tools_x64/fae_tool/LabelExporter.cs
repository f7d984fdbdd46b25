/*
 * Turns a device's status page into report fields and finishes one device's job in a run with
 * several slots. ParseStatusRecord first calls SendDataBlock to write the raw 4096-byte page to a
 * file, then decodes identity, counter and flag values into the report passed by ref.
 * CheckDeviceFlags clears further drive flags from INI settings. ProcessPrintJob reads many of
 * those fields: it sends power commands, removes the device from the shared PrintedRowNumbers list
 * under syncLock, runs comparison and rule helpers, picks result text and color, writes label
 * records and finally adds the report to PrinterStates. Most branches depend on whether
 * logger.Text contains particular table strings.
 */
using fae_tool;
using System;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

internal sealed partial class LabelExporter
{

    /// <summary>
    /// Runs the closing sequence for one device slot and stores its final report. The report is
    /// updated in place by helpers that take it by ref. Three result fields drive what is shown:
    /// Field038 is the slot text, Field039 the detail that gets logged, and Field044 a color name
    /// later passed to Color.FromName. autoMode only chooses the power command value and is forced
    /// off for Ps5008 drives. Several checks test logger.Text for table strings, so the same call
    /// behaves differently depending on what the logger already contains.
    /// </summary>
    public static void ProcessPrintJob(byte deviceIndex, int portIndex, FullDeviceReport report, Logger logger, bool autoMode)
    {
        int index;
        ulong mask;
        byte powerMode;
        int readyStatus;
        string[] parts;
        bool lockTaken = false;
        object lockObject = null;
        bool removeLockTaken = false;
        // The device-control part (auto flag, power commands, leaving PrintedRowNumbers) is
        // skipped when either of two marker strings is present in logger.Text. The same pair also
        // gates RunDiagnostics and label writing further down.
        if (!(logger.Text.Contains(StringTable2.Get(2026712492)) || logger.Text.Contains(StringTable2.Get(2026653994))))
        {
            if (report.Drive.Health == ProductCode.Ps5008)
            {
                // With autoMode cleared, Ps5008 drives always get power value 1 below, never 6.
                autoMode = false;
            }
            UpdateAutoFlag(deviceIndex, portIndex, ref report, logger);
            // Waits 1000 ms after UpdateAutoFlag, before the INI check and the power commands.
            Thread.Sleep(0x3e8);
            // Any INI value other than the expected table string marks the drive paused. A
            // matching value leaves IsPaused as it was.
            if (SystemUtils.ReadIniValue(StringTable2.Get(2026656541), StringTable2.Get(2026820648), GetIniPath()) != StringTable2.Get(2026756883))
            {
                report.Drive.IsPaused = true;
            }
            // A drive that is both paused and busy is unpaused, sent power command 1 on its port
            // and given 2000 ms. Because IsPaused is cleared here, the next block is skipped for
            // this drive.
            if (report.Drive.IsPaused && report.Drive.IsBusy)
            {
                report.Drive.IsPaused = false;
                if (DeviceIo.SendPowerCommand(deviceIndex, portIndex, unchecked((byte) 1)) != 0)
                {
                    logger.Log(StringTable2.Get(2026751743));
                }
                Thread.Sleep(0x7d0);
            }
            if (report.Drive.IsPaused && report.Drive.IsMarked)
            {
                // Paused, marked drives get power value 6 in auto mode and 1 otherwise. Only a
                // nonzero return logs a message and queries GetDeviceStatus under syncLock.
                powerMode = 6;
                if (!autoMode)
                {
                    powerMode = 1;
                }
                if (DeviceIo.SendPowerCommand(deviceIndex, powerMode, 0) != 0)
                {
                    logger.Log(deviceIndex, StringTable2.Get(2026699424));
                    lockTaken = false;
                    try
                    {
                        // syncLock keeps GetDeviceStatus from running in two slots at once.
                        // lockObject records which object was entered, so finally releases that
                        // same object, and lockTaken keeps Exit from running when Enter did not
                        // take the lock.
                        Monitor.Enter(lockObject = syncLock, ref lockTaken);
                        if (DeviceFlashTool.GetDeviceStatus(deviceIndex, logger) != 0)
                        {
                            logger.Notify(deviceIndex, StringTable2.Get(2026826046));
                        }
                    }
                    finally
                    {
                        if (lockTaken)
                        {
                            Monitor.Exit(lockObject);
                        }
                    }
                }
            }
            // Another 1000 ms pause before the slot leaves the shared list.
            Thread.Sleep(0x3e8);
            removeLockTaken = false;
            try
            {
                // PrintedRowNumbers is shared between slots, so counting and removing happen as
                // one step under syncLock. Without the lock, two slots could both see themselves
                // as the last entry.
                Monitor.Enter(lockObject = syncLock, ref removeLockTaken);
                if (!(logger.Text.Contains(StringTable2.Get(2026719124))))
                {
                    // Count is read before removal, so Count == 1 means this device is the last
                    // one left. Only then, and only for removable drives or when a marker string
                    // is present, is the general notification sent. Example: with entries {2, 5},
                    // device 5 finishes first and sees Count 2, so no notice is sent; device 2
                    // then sees Count 1 and the notice fires.
                    if (PrintedRowNumbers.Count<int>() == 1)
                    {
                        if (report.Drive.IsRemovable || (logger.Text.Contains(StringTable2.Get(2026662040))))
                        {
                            logger.Notify(StringTable2.Get(2026820635));
                        }
                    }
                    // deviceIndex must be in the list: IndexOf returns -1 otherwise, and RemoveAt
                    // throws ArgumentOutOfRangeException.
                    PrintedRowNumbers.RemoveAt(PrintedRowNumbers.IndexOf(deviceIndex));
                }
                else
                {
                    // In this mode the per-device notification goes out whenever any entry
                    // remains. Every finishing device that meets the condition notifies, not just
                    // the last.
                    if (PrintedRowNumbers.Count<int>() > 0)
                    {
                        if (report.Drive.IsRemovable || (logger.Text.Contains(StringTable2.Get(2026662040))))
                        {
                            logger.Notify(deviceIndex, StringTable2.Get(2026820635));
                        }
                    }
                    // Removes only the first matching entry and does nothing if the device is
                    // absent, unlike the IndexOf path above.
                    for (index = 0; index < PrintedRowNumbers.Count; index++)
                    {
                        if (PrintedRowNumbers[index] == deviceIndex)
                        {
                            PrintedRowNumbers.RemoveAt(index);
                            break;
                        }
                    }
                }
            }
            finally
            {
                if (removeLockTaken)
                {
                    Monitor.Exit(lockObject);
                }
            }
        }
        // Ps5008 jobs poll every 1000 ms until PrintedRowNumbers is empty, with no timeout. They
        // return only after every other slot has removed its entry.
        if (report.Drive.Health == ProductCode.Ps5008)
        {
            while (PrintedRowNumbers.Count<int>() > 0)
            {
                Thread.Sleep(0x3e8);
            }
        }
        // Comparison runs only when WidthB is 1. WidthA 1 waits for the device first and also runs
        // RunPreCheck; WidthA 3 goes straight to CompareAndReport; any other WidthA skips
        // comparison.
        if (report.WidthB == 1)
        {
            if (report.WidthA == 1)
            {
                // A nonzero wait result sets the three result fields and skips both the pre-check
                // and the comparison.
                readyStatus = DeviceIo.WaitForReady(deviceIndex, 500, 0, 0);
                if (readyStatus != 0)
                {
                    report.Identity.Field038 = StringTable2.Get(2026699390);
                    report.Identity.Field039 = StringTable2.Get(2026829418);
                    report.Identity.Field044 = StringTable2.Get(2026699687);
                }
                else
                {
                    // A nonzero pre-check result is only logged. CompareAndReport still runs and
                    // alone decides whether the result fields change.
                    if (RunPreCheck(deviceIndex, portIndex, ref report, logger) != 0)
                    {
                        logger.Log(deviceIndex, StringTable2.Get(2026772594));
                    }
                    if (CompareAndReport(deviceIndex, portIndex, ref report, report.WidthA, logger) != 0)
                    {
                        report.Identity.Field038 = StringTable2.Get(2026699343);
                        report.Identity.Field039 = StringTable2.Get(2026820684);
                        report.Identity.Field044 = StringTable2.Get(2026687601);
                    }
                }
            }
            else if ((report.WidthA == 3) && (CompareAndReport(deviceIndex, portIndex, ref report, report.WidthA, logger) != 0))
            {
                report.Identity.Field038 = StringTable2.Get(2026699343);
                report.Identity.Field039 = StringTable2.Get(2026820684);
                report.Identity.Field044 = StringTable2.Get(2026687601);
            }
        }
        // The && chain short-circuits, so WaitForReady is only called in this mode. The result
        // fields are replaced only when Field038 exactly equals the given table string.
        if (((logger.Text.Contains(StringTable2.Get(2026719124))) && (DeviceIo.WaitForReady(deviceIndex, 500, 0, 0) != 0)) && (report.Identity.Field038 == StringTable2.Get(2026731534)))
        {
            report.Identity.Field038 = StringTable2.Get(2026821035);
            report.Identity.Field039 = StringTable2.Get(2026821023);
            report.Identity.Field044 = StringTable2.Get(2026699687);
        }
        // The mask handed to RunDiagnostics is AllocatedBytes when that is nonzero. Otherwise,
        // outside one mode, it is rebuilt from the 64 Aliases entries; in that mode it stays 0.
        mask = 0UL;
        if (report.Drive.AllocatedBytes != 0UL)
        {
            mask = report.Drive.AllocatedBytes;
        }
        else if (!(logger.Text.Contains(StringTable2.Get(2026719124))))
        {
            ulong aliasMask = 0UL;
            // Bit i is set when Aliases[i] parses as a nonzero int; empty or non-numeric text
            // counts as clear. Example: Aliases[0] = "3", Aliases[2] = "-1" and the rest "0" give
            // 0b101 = 5. Aliases needs at least 64 entries.
            for (int i = 0; i < 0x40; i++)
            {
                int aliasValue;
                if (int.TryParse(report.Drive.Aliases[i], out aliasValue) && (aliasValue != 0))
                {
                    aliasMask |= ((ulong) 1L) << i;
                }
            }
            mask = aliasMask;
        }
        if (!((logger.Text.Contains(StringTable2.Get(2026653994))) || (logger.Text.Contains(StringTable2.Get(2026712492)))))
        {
            RunDiagnostics(deviceIndex, mask, ref report, logger);
        }
        // In this mode the time and line-based rules run before the error code is appended, so
        // those rules see Field039 without it.
        if (logger.Text.Contains(StringTable2.Get(2026719176)))
        {
            ApplyTimeRules(deviceIndex, portIndex, ref report, logger);
            ApplyFlagsFromLines(deviceIndex, portIndex, ref report, logger);
            // ErrorCodeValue 0 and 0xFFFF both count as no code. This matches ParseStatusRecord,
            // which sets ErrorCodeValue only for other Interval values.
            if ((report.Identity.Field038.Contains(StringTable2.Get(2026729400))) && ((report.Identity.ErrorCodeValue != 0UL) && (report.Identity.ErrorCodeValue != 0xffffUL)))
            {
                report.Identity.Field039 = report.Identity.Field039 + StringTable2.Get(2026821090) + report.Identity.ErrorCode + StringTable2.Get(2026729952);
            }
        }
        // These two rule passes run in every mode, after the mode-specific adjustments above.
        ApplyStatusRules2(deviceIndex, portIndex, ref report, logger);
        ApplyDiskWarning(deviceIndex, portIndex, ref report, logger);
        // The two counter checks override whatever result the rules produced. If both apply, the
        // second block runs last and its message wins. CheckDeviceFlags and ParseStatusRecord can
        // clear IsCached and IsTrimmed, which turns these overrides off.
        if (report.Drive.IsCached && report.IsDraft)
        {
            report.Identity.Field038 = StringTable2.Get(2026791673);
            // The detail text is the counters joined between table strings. For example, QuotaUsed
            // 12 and TotalErases 3000 give prefix + "12" + middle + "3000" + suffix.
            parts = new string[] { StringTable2.Get(2026729110), report.Drive.QuotaUsed.ToString(), StringTable2.Get(2026729101), report.Drive.TotalErases.ToString(), StringTable2.Get(2026729952) };
            report.Identity.Field039 = string.Concat(parts);
            report.Identity.Field044 = StringTable2.Get(2026788915);
        }
        if (report.Drive.IsTrimmed && report.IsFinal)
        {
            report.Identity.Field038 = StringTable2.Get(2026821073);
            parts = new string[] { StringTable2.Get(2026771075), report.Drive.RatioA.ToString(), StringTable2.Get(2026771190), report.Drive.TotalChecks.ToString(), StringTable2.Get(2026729952) };
            report.Identity.Field039 = string.Concat(parts);
            report.Identity.Field044 = StringTable2.Get(2026788915);
        }
        // statusColor and statusText are filled only by ResolveErrorCode and read only in the
        // matching mode when the slot is painted. Elsewhere they stay empty.
        string statusColor = string.Empty;
        string statusText = string.Empty;
        if ((logger.Text.Contains(StringTable2.Get(2026719176))))
        {
            ApplyErrorRules(deviceIndex, portIndex, ref report, logger);
            BuildStatusText(deviceIndex, portIndex, ref report, logger);
        }
        // The three modes are tested in this order and the first marker found wins. The third
        // branch copies Field044 into Field038 unless Field038 already holds the checked string.
        if ((logger.Text.Contains(StringTable2.Get(2026719124))))
        {
            CheckIpAddresses(deviceIndex, portIndex, ref report, logger);
            ApplyStatusRules(deviceIndex, portIndex, ref report, logger);
        }
        else if ((logger.Text.Contains(StringTable2.Get(2026829413))))
        {
            ResolveErrorCode(deviceIndex, portIndex, ref report, ref statusColor, ref statusText, logger);
        }
        else if (logger.Text.Contains(StringTable2.Get(2026706620)) || logger.Text.Contains(StringTable2.Get(2026773594)))
        {
            if (!report.Identity.Field038.Contains(StringTable2.Get(2026731534)))
            {
                report.Identity.Field038 = report.Identity.Field044;
            }
        }
        // Log output by mode: in one mode both texts with prefixes; in another, only the detail,
        // and only when the status lacks the checked string; otherwise the status text if it
        // contains that string, else the detail.
        if ((logger.Text.Contains(StringTable2.Get(2026719176))))
        {
            logger.Log(deviceIndex, StringTable2.Get(2026821061) + report.Identity.Field038);
            logger.Log(deviceIndex, StringTable2.Get(2026820919) + report.Identity.Field039);
        }
        else if ((logger.Text.Contains(StringTable2.Get(2026719124))))
        {
            if (!report.Identity.Field038.Contains(StringTable2.Get(2026731534)))
            {
                logger.Log(deviceIndex, report.Identity.Field039);
            }
        }
        else if (report.Identity.Field038.Contains(StringTable2.Get(2026731534)))
        {
            logger.Log(deviceIndex, report.Identity.Field038);
        }
        else
        {
            logger.Log(deviceIndex, report.Identity.Field039);
        }
        if ((logger.Text.Contains(StringTable2.Get(2026719176))))
        {
            // Comment is first derived from the status text, but a match in the detail text
            // overrides it. Of the two detail checks, the first that matches wins.
            report.Drive.Comment = MapResultToComment(report.Identity.Field038, logger);
            if (report.Identity.Field039.Contains(StringTable2.Get(2026788118)))
            {
                report.Drive.Comment = StringTable2.Get(2026820908);
            }
            else if (report.Identity.Field039.Contains(StringTable2.Get(2026788132)))
            {
                report.Drive.Comment = StringTable2.Get(2026820886);
            }
        }
        // The color is taken before Field044 is changed below, so the appended suffix and the
        // upper-casing never affect the slot color.
        Color color = Color.FromName(report.Identity.Field044);
        // In the ResolveErrorCode mode the slot shows its own text and color. Every other mode
        // shows Field038 in the color named by Field044. The foreground is always black.
        if ((logger.Text.Contains(StringTable2.Get(2026829413))))
        {
            logger.SetSlotStatus(deviceIndex, statusText, Color.Black, Color.FromName(statusColor));
        }
        else
        {
            logger.SetSlotStatus(deviceIndex, report.Identity.Field038, Color.Black, color);
        }
        if ((logger.Text.Contains(StringTable2.Get(2026719176))))
        {
            // Field044 is changed only after the slot color was chosen. This change reaches
            // WriteLabelRecord through report.Identity, not the display.
            if (report.Drive.IsFailed)
            {
                report.Identity.Field044 = report.Identity.Field044 + StringTable2.Get(2026820888);
            }
            report.Identity.Field044 = report.Identity.Field044.ToUpper();
        }
        if (((logger.Text.Contains(StringTable2.Get(2026719176))) && !(logger.Text.Contains(StringTable2.Get(2026653994)))) && !(logger.Text.Contains(StringTable2.Get(2026712492))))
        {
            // For part numbers with either prefix, a substring of Firmware is replaced before the
            // record is written. The change stays in report.Drive.Firmware and is also what
            // PrinterStates receives.
            if ((report.Identity.PartNumber.StartsWith(StringTable2.Get(2026820866))) || (report.Identity.PartNumber.StartsWith(StringTable2.Get(2026820980))))
            {
                report.Drive.Firmware = report.Drive.Firmware.Replace(StringTable2.Get(2026820990), StringTable2.Get(2026820963));
            }
            WriteLabelRecord(deviceIndex, report.Drive.Firmware, report.Identity, logger);
        }
        if ((logger.Text.Contains(StringTable2.Get(2026829413))))
        {
            // Keeps the first eight characters of a non-empty FirmwareFull; Substring needs at
            // least eight characters to be present.
            if (report.Identity.FirmwareFull != string.Empty)
            {
                report.Identity.FirmwareFull = report.Identity.FirmwareFull.Substring(0, 8);
            }
            WriteLabelRecord(deviceIndex, report.Drive.Firmware, report.Identity, logger);
        }
        if ((logger.Text.Contains(StringTable2.Get(2026719124))))
        {
            MapRowValues(deviceIndex, portIndex, ref report, logger);
        }
        // Timestamp is set last and the report is then added to PrinterStates, so the stored entry
        // carries every change made above.
        report.Product.Timestamp = DateTime.Now.ToString(StringTable2.Get(2026830310));
        PrinterStates.Add(deviceIndex, report);
    }

    /// <summary>
    /// Writes the first 4096 bytes of the serialized status page under the name held in
    /// report.Drive.SerialNumber. StructToBytes must yield at least 4096 bytes, because Array.Copy
    /// copies exactly that many. In one mode it first rebuilds Vendor and SerialNumber from Model,
    /// the trimmed 20-byte model field and BatchName. In the other modes SerialNumber must already
    /// hold the target name.
    /// </summary>
    public static void SendDataBlock(ref FullDeviceReport report, SmartLogPage2 data, Logger logger)
    {
        byte[] buffer = new byte[0x1000];
        Array.Copy(SystemUtils.StructToBytes<SmartLogPage2>(data), buffer, 0x1000L);
        if ((logger.Text.Contains(StringTable2.Get(2026706620))))
        {
            // Vendor and SerialNumber are built from the same parts and differ only in the table
            // strings after Model and at the end. The model text has one table string removed and
            // is trimmed.
            report.Drive.Vendor = StringTable2.Get(2026730505) + report.Drive.Model + StringTable2.Get(2026830118) + Encoding.UTF8.GetString(data.ModelBytes, 0, 20).Replace(StringTable2.Get(2026733114), string.Empty).Trim() + StringTable2.Get(2026732383) + report.Product.BatchName + StringTable2.Get(2026830122);
            report.Drive.SerialNumber = StringTable2.Get(2026730505) + report.Drive.Model + StringTable2.Get(2026830109) + Encoding.UTF8.GetString(data.ModelBytes, 0, 20).Replace(StringTable2.Get(2026733114), string.Empty).Trim() + StringTable2.Get(2026732383) + report.Product.BatchName + StringTable2.Get(2026733090);
        }
        // Two modes write the bytes as they are. All others pass them through
        // DeviceIo.EncodeBuffer into a second array of the same length, copy the result back and
        // write that.
        if ((logger.Text.Contains(StringTable2.Get(2026719176))) || (logger.Text.Contains(StringTable2.Get(2026719124))))
        {
            SystemUtils.WriteBytesToFile(report.Drive.SerialNumber, buffer);
        }
        else
        {
            byte[] destinationArray = new byte[buffer.Length];
            DeviceIo.EncodeBuffer(buffer, destinationArray, (uint) buffer.Length);
            Array.Copy(destinationArray, buffer, buffer.Length);
            SystemUtils.WriteBytesToFile(report.Drive.SerialNumber, buffer);
        }
    }

    /// <summary>
    /// Decodes one status page into the report. SendDataBlock runs first, so the raw page is
    /// written before any field is filled. Text fields are UTF-8 slices with one table string
    /// removed and then trimmed. Most counters are stored as strings through ToString; some are
    /// copied as numbers. FlagF bits can only clear drive flags and ModeA can only set IsModeSet,
    /// so earlier values otherwise survive.
    /// </summary>
    public static void ParseStatusRecord(byte deviceIndex, ref FullDeviceReport report, SmartLogPage2 data, Logger logger)
    {
        SendDataBlock(ref report, data, logger);
        // SignatureBytes holds a 12-byte string: all 12 bytes go to FirmwareFull, bytes 0-7 to
        // FirmwareName and bytes 8-11 to FirmwareSuffix. Matches of a table regex pattern are then
        // removed from the suffix.
        report.Identity.FirmwareFull = Encoding.UTF8.GetString(data.SignatureBytes, 0, 12).Replace(StringTable2.Get(2026733114), string.Empty).Trim();
        report.Identity.FirmwareName = Encoding.UTF8.GetString(data.SignatureBytes, 0, 8).Replace(StringTable2.Get(2026733114), string.Empty).Trim();
        report.Identity.FirmwareSuffix = Encoding.UTF8.GetString(data.SignatureBytes, 8, 4).Replace(StringTable2.Get(2026733114), string.Empty).Trim();
        report.Identity.FirmwareSuffix = Regex.Replace(report.Identity.FirmwareSuffix, StringTable2.Get(2026779993), string.Empty);
        // Checksum takes six bytes as they are, without the removal and trimming used for the
        // other text fields.
        report.Identity.Checksum = Encoding.UTF8.GetString(data.ChecksumBytes, 0, 6);
        ProductCode productCode = report.Drive.Health;
        report.Drive.QuotaUsed = data.WarnTotal;
        // The product category decides the capacity text. Category one uses Sequence plus a unit
        // string and also copies the controller page count. Category two uses a fixed string and,
        // in one mode, a fixed error code when Interval is 0xFFFF. Other codes leave CapacityText
        // unchanged.
        if (DeviceFlashTool.IsCategoryOneCode((int) productCode))
        {
            report.Identity.CapacityText = data.Sequence.ToString() + StringTable2.Get(2026728063);
            report.Pages = data.Controller.Pages;
        }
        else if (DeviceFlashTool.IsCategoryTwoCode((int) productCode))
        {
            report.Identity.CapacityText = StringTable2.Get(2026731731);
            if ((logger.Text.Contains(StringTable2.Get(2026719124))) && (data.Interval == 0xffff))
            {
                report.Identity.ErrorCode = StringTable2.Get(2026731731);
            }
        }
        // The date code is built from four fields through a table format string. Step, Stage and
        // Origin are formatted as characters and Phase as a number.
        string dateCode = string.Format(StringTable2.Get(2026758932), new object[] { (char) data.Step, data.Phase, (char) data.Stage, (char) data.Origin }).Replace(StringTable2.Get(2026733114), string.Empty).Trim();
        string flashVendor = string.Empty;
        // The first flash ID byte selects one of five vendor strings; any other byte leaves
        // flashVendor empty.
        if (data.ExtraBytes[0] == 0x98)
        {
            flashVendor = StringTable2.Get(2026718302);
        }
        else if (data.ExtraBytes[0] == 0x2c)
        {
            flashVendor = StringTable2.Get(2026718275);
        }
        else if (data.ExtraBytes[0] == 0x89)
        {
            flashVendor = StringTable2.Get(2026718640);
        }
        else if (data.ExtraBytes[0] == 0xad)
        {
            flashVendor = StringTable2.Get(2026718628);
        }
        else if (data.ExtraBytes[0] == 0xec)
        {
            flashVendor = StringTable2.Get(2026718632);
        }
        string flashType = string.Empty;
        // Version 1, 2, 3 and 0x13 map to type strings. Any other version gives an empty prefix
        // before the Format number.
        if (data.Version == 1)
        {
            flashType = StringTable2.Get(2026729247);
        }
        else if (data.Version == 2)
        {
            flashType = StringTable2.Get(2026729217);
        }
        else if (data.Version == 3)
        {
            flashType = StringTable2.Get(2026729227);
        }
        else if (data.Version == 0x13)
        {
            flashType = StringTable2.Get(2026718622);
        }
        // Units are PortA divided by Setting, using integer division, with Setting 0 meaning no
        // division; the result is then multiplied by PortB. The loop rounds the total down to a
        // power of two: PortA 3000, Setting 1 and PortB 1 give 3000, and 2048 <= 3000 < 4096 sets
        // capacity to 2048. A total of 0 matches no bucket, leaving capacity 0 and CapacityBucket
        // unchanged.
        ulong unitCount = (data.Setting == 0) ? ((ulong) data.PortA) : (((uint) data.PortA) / ((uint) data.Setting));
        uint capacity = 0;
        ulong totalUnits = unitCount * data.PortB;
        for (int i = 0; i < 0x20; i++)
        {
            if ((totalUnits >= ((uint) Math.Pow(2.0, (double) i))) && (totalUnits < ((uint) Math.Pow(2.0, (double) (i + 1)))))
            {
                capacity = (uint) Math.Pow(2.0, (double) i);
                report.Identity.CapacityBucket = capacity.ToString();
                break;
            }
        }
        // The module width lookup uses the vendor ID byte, the date code and the bucketed
        // capacity, so it must come after the loop.
        report.Identity.ModuleWidth = LookupModuleWidth(data.ExtraBytes[0], dateCode, capacity).ToString();
        report.Identity.DateCode = dateCode;
        report.Identity.LotCode = dateCode;
        report.Identity.FlashVendor = flashVendor;
        report.Identity.FlashType = flashType + StringTable2.Get(2026732383) + data.Format.ToString();
        report.Drive.SizeBytes = data.TotalC;
        report.Drive.Flag2 = false;
        report.Category = data.ErasesE.ToString();
        report.Theme = data.HostReads.ToString();
        report.LastAuthor = data.Wear.ToString();
        report.Template = data.Spare.ToString();
        report.Created = data.CountF.ToString();
        // Title is 2 raised to Health; for example, Health 3 gives 8.
        report.Title = ((int) Math.Pow(2.0, (double) data.Health)).ToString();
        // TempMax is treated as a count of 512-byte units and reduced to units of 1,048,576 bytes
        // with integer division. For example, 2,097,152 gives 1024, and then the unit string is
        // appended.
        report.Author = (((data.TempMax * ((ulong) 0x200L)) / ((ulong) 0x400L)) / ((ulong) 0x400L)).ToString() + StringTable2.Get(2026728063);
        report.Encoding = data.HostWrites.ToString();
        report.Locale = data.PowerCycles.ToString();
        report.Modified = data.CycleA.ToString();
        report.Printed = data.CycleB.ToString();
        report.Hyperlink = data.RetryB.ToString();
        report.Version = data.UptimeB.ToString();
        report.Application = data.UptimeA.ToString();
        report.Edited = data.BytesErased.ToString();
        report.Revision = data.BytesErased.ToString();
        report.Language = data.RetryA.ToString();
        // Grade 0 picks the first table string; any other grade picks the second.
        report.Header = (data.Grade == 0) ? StringTable2.Get(2026707367) : StringTable2.Get(2026707134);
        report.Identity.CapacityValue = data.Sequence;
        report.Identity.RemarkA = string.Empty;
        report.Identity.WarningCount = data.WarnTotal;
        report.Identity.LaneText = data.Lane.ToString();
        report.Identity.RevisionText = data.Revision.ToString();
        report.Identity.SourceText = data.Source.ToString();
        // Reserved bytes are formatted with one table format string and joined from index 7 down
        // to 0, so the last stored byte comes first. UniqueIdShort uses bytes 3 down to 0 the same
        // way.
        report.Identity.UniqueId = data.Reserved[7].ToString(StringTable2.Get(2026729322)) + data.Reserved[6].ToString(StringTable2.Get(2026729322)) + data.Reserved[5].ToString(StringTable2.Get(2026729322)) + data.Reserved[4].ToString(StringTable2.Get(2026729322)) + data.Reserved[3].ToString(StringTable2.Get(2026729322)) + data.Reserved[2].ToString(StringTable2.Get(2026729322)) + data.Reserved[1].ToString(StringTable2.Get(2026729322)) + data.Reserved[0].ToString(StringTable2.Get(2026729322));
        report.Security.UniqueIdShort = data.Reserved[3].ToString(StringTable2.Get(2026729322)) + data.Reserved[2].ToString(StringTable2.Get(2026729322)) + data.Reserved[1].ToString(StringTable2.Get(2026729322)) + data.Reserved[0].ToString(StringTable2.Get(2026729322));
        report.Identity.ErrorCountText = data.ErrorTotal.ToString();
        report.Identity.RemarkB = string.Empty;
        report.Identity.RetryCText = data.RetryC.ToString();
        report.Identity.SlotText = data.Slot.ToString();
        report.Identity.BytesWritten = data.BytesWritten;
        report.Identity.BytesErasedText = data.BytesErased.ToString();
        report.Identity.RemarkC = string.Empty;
        report.Identity.VersionText = data.Version.ToString();
        // Flash ID is bytes 0-6 joined by a separator string. In one mode it is rebuilt below with
        // byte 7 added.
        report.Identity.FlashId = data.ExtraBytes[0].ToString(StringTable2.Get(2026729322)) + StringTable2.Get(2026732348) + data.ExtraBytes[1].ToString(StringTable2.Get(2026729322)) + StringTable2.Get(2026732348) + data.ExtraBytes[2].ToString(StringTable2.Get(2026729322)) + StringTable2.Get(2026732348) + data.ExtraBytes[3].ToString(StringTable2.Get(2026729322)) + StringTable2.Get(2026732348) + data.ExtraBytes[4].ToString(StringTable2.Get(2026729322)) + StringTable2.Get(2026732348) + data.ExtraBytes[5].ToString(StringTable2.Get(2026729322)) + StringTable2.Get(2026732348) + data.ExtraBytes[6].ToString(StringTable2.Get(2026729322));
        if ((logger.Text.Contains(StringTable2.Get(2026719124))))
        {
            report.Identity.FlashId = data.ExtraBytes[0].ToString(StringTable2.Get(2026729322)) + StringTable2.Get(2026732348) + data.ExtraBytes[1].ToString(StringTable2.Get(2026729322)) + StringTable2.Get(2026732348) + data.ExtraBytes[2].ToString(StringTable2.Get(2026729322)) + StringTable2.Get(2026732348) + data.ExtraBytes[3].ToString(StringTable2.Get(2026729322)) + StringTable2.Get(2026732348) + data.ExtraBytes[4].ToString(StringTable2.Get(2026729322)) + StringTable2.Get(2026732348) + data.ExtraBytes[5].ToString(StringTable2.Get(2026729322)) + StringTable2.Get(2026732348) + data.ExtraBytes[6].ToString(StringTable2.Get(2026729322)) + StringTable2.Get(2026732348) + data.ExtraBytes[7].ToString(StringTable2.Get(2026729322));
        }
        report.Identity.ModeText = data.Mode.ToString();
        report.Identity.FirmwareFull = Encoding.UTF8.GetString(data.SignatureBytes, 0, 12).Replace(StringTable2.Get(2026733114), string.Empty).Trim();
        report.Identity.FirmwareName = Encoding.UTF8.GetString(data.SignatureBytes, 0, 8).Replace(StringTable2.Get(2026733114), string.Empty).Trim();
        report.Identity.FirmwareSuffix = Encoding.UTF8.GetString(data.SignatureBytes, 8, 4).Replace(StringTable2.Get(2026733114), string.Empty).Trim();
        report.Identity.FirmwareSuffix = Regex.Replace(report.Identity.FirmwareSuffix, StringTable2.Get(2026779993), string.Empty);
        report.Identity.StatusMark = StringTable2.Get(2026731731);
        // Interval values 0 and 0xFFFF mean no error code. Any other value marks the report
        // read-only and records the code as text and as a number. The raw value is logged in every
        // case.
        if ((data.Interval != 0) && (data.Interval != 0xffffL))
        {
            report.IsReadOnly = true;
            report.Identity.ErrorCode = data.Interval.ToString();
            report.Identity.ErrorCodeValue = data.Interval;
        }
        logger.Log(deviceIndex, StringTable2.Get(2026769635) + data.Interval);
        report.Identity.LimitText = data.LimitA.ToString();
        report.Identity.PowerOnTime = data.PowerOnTime.ToString();
        report.Identity.HostWrites = data.HostWrites.ToString();
        report.Identity.PowerCycles = data.PowerCycles.ToString();
        report.Identity.CycleA = data.CycleA.ToString();
        report.Identity.CycleB = data.CycleB;
        report.Identity.RetryB = data.RetryB.ToString();
        report.Identity.UptimeA = data.UptimeA.ToString();
        report.Identity.UptimeB = data.UptimeB;
        report.Identity.CountF = data.CountF.ToString();
        report.Identity.RetryA = data.RetryA.ToString();
        report.Identity.HostReads = data.HostReads.ToString();
        report.Identity.RemarkD = string.Empty;
        report.Identity.CategoryText = data.Category.ToString();
        report.Identity.BytesRead = data.BytesRead;
        report.Identity.InfoTotal = data.InfoTotal;
        report.Identity.SerialNumber = Encoding.UTF8.GetString(data.SerialBytes, 0, 40).Replace(StringTable2.Get(2026733114), string.Empty).Trim();
        report.Identity.ModelName = Encoding.UTF8.GetString(data.ModelBytes, 0, 20).Replace(StringTable2.Get(2026733114), string.Empty).Trim();
        report.Identity.RemarkE = string.Empty;
        report.Identity.BankText = data.Bank.ToString();
        // Same conversion from 512-byte units to 1,048,576-byte units as Author above, applied to
        // RecordCount.
        report.Identity.SizeText = (((data.RecordCount * ((ulong) 0x200L)) / ((ulong) 0x400L)) / ((ulong) 0x400L)).ToString() + StringTable2.Get(2026728063);
        report.Identity.RemarkF = string.Empty;
        report.Identity.SeverityText = data.Severity.ToString();
        report.Identity.SpanA = data.SpanA;
        report.Identity.Total = data.Total;
        report.Drive.TotalReads = data.Controller.Reads;
        report.Drive.LaneD = data.Controller.LaneD;
        report.Drive.LaneE = data.Controller.LaneE;
        report.Drive.TotalWrites = data.Marker;
        // Bit 0 of ModeA can only set IsModeSet; a clear bit leaves any earlier value.
        if ((data.ModeA & 1L) == 1L)
        {
            report.Drive.IsModeSet = true;
        }
        report.Drive.Width = data.ModeB;
        report.Drive.Height = data.ModeC;
        report.Drive.Depth = data.Port;
        report.Drive.Stride = data.Channel;
        report.Drive.Tier = data.FlagA;
        report.Drive.Grade = data.FlagB;
        report.Drive.Rank = data.FlagC;
        report.Drive.Priority = data.FlagD;
        report.Drive.Weight = data.Offset;
        report.Drive.PortA = data.Controller.PortA;
        report.Drive.PortB = data.Controller.PortB;
        report.Drive.PortC = data.Controller.PortC;
        report.Drive.PortD = data.Controller.PortD;
        report.Drive.TotalBytes = data.TempAverage;
        report.Drive.SectorCount = data.ErasesD;
        report.Drive.SectorSize = data.LimitB;
        report.Drive.BlockCount = data.TallyD;
        report.Drive.LaneA = data.IndexD;
        report.Drive.ProgramCount = data.ErasesB;
        report.Drive.EraseCount = data.ErasesC;
        report.Drive.PageCount = data.ErasesA;
        report.Drive.ReadCount = data.TallyI;
        report.Drive.WriteCount = data.TallyJ;
        report.Drive.ReadErrors = data.TallyK;
        report.Drive.WriteErrors = data.TallyL;
        report.Drive.EraseErrors = data.TallyM;
        report.Drive.RetryCount = data.TallyN;
        report.Drive.TimeoutCount = data.TallyO;
        report.Drive.ResetCount = data.TallyP;
        report.Drive.CycleCount = data.TallyQ;
        report.Drive.Channel = data.FlagE;
        report.Drive.LaneC = data.IndexC;
        report.Drive.LaneB = data.IndexB;
        // The raw Counter is logged only in two of the modes.
        if ((logger.Text.Contains(StringTable2.Get(2026719176))) || (logger.Text.Contains(StringTable2.Get(2026707346))))
        {
            logger.Log(deviceIndex, StringTable2.Get(2026820351) + data.Counter.ToString());
        }
        // Baseline repeats values from this page: the name, serial and model slices plus the write
        // and cycle counts.
        report.Baseline.Id = (int) report.Drive.Health;
        report.Baseline.Name = Encoding.UTF8.GetString(data.SignatureBytes, 0, 8).Replace(StringTable2.Get(2026733114), string.Empty).Trim();
        report.Baseline.Unit = Encoding.UTF8.GetString(data.SerialBytes, 0, 40).Replace(StringTable2.Get(2026733114), string.Empty).Trim();
        report.Baseline.Label = Encoding.UTF8.GetString(data.ModelBytes, 0, 20).Replace(StringTable2.Get(2026733114), string.Empty).Trim();
        report.Baseline.Min = data.HostWrites;
        report.Baseline.Max = data.PowerCycles;
        // Integer division by 60; for example, 150 gives 2.
        report.Baseline.Sum = data.PowerCycles / 60L;
        report.Baseline.SampleCount = data.Counter;
        // Counter * 125 is computed as a ulong before the division in double. Example: Counter
        // 2,097,152 gives Mean 262,144,000 / 262,144 = 1000 and Deviation 262,144,000 /
        // 268,435,456 = 0.9765625.
        report.Baseline.Mean = data.Counter * 125UL / 262144.0;
        report.Baseline.Deviation = data.Counter * 125UL / 268435456.0;
        // Bits 0-4 of FlagF each log a message and clear one drive flag. Unset bits change
        // nothing, so these flags can only be turned off here.
        if ((data.FlagF & 1L) == 1L)
        {
            logger.Log(deviceIndex, StringTable2.Get(2026820304));
            report.Drive.IsSecure = false;
        }
        if ((data.FlagF & 2L) == 2L)
        {
            logger.Log(deviceIndex, StringTable2.Get(2026820156));
            report.Drive.IsTrimmed = false;
        }
        if ((data.FlagF & 4L) == 4L)
        {
            logger.Log(deviceIndex, StringTable2.Get(2026820116));
            report.Drive.IsCached = false;
        }
        if ((data.FlagF & 8L) == 8L)
        {
            logger.Log(deviceIndex, StringTable2.Get(2026820105));
            report.Drive.IsDebug = false;
        }
        if ((data.FlagF & 0x10L) == 0x10L)
        {
            logger.Log(deviceIndex, StringTable2.Get(2026820192));
            report.Drive.IsStrict = false;
        }
    }

    /// <summary>
    /// Clears up to nine drive flags from settings. Each key in the same INI section is read again
    /// through GetIniPath, and only an exact match with the table string logs a message and clears
    /// that key's flag. No value ever sets a flag, so the checks are independent of each other and
    /// repeating the call clears nothing more. Clearing IsCached or IsTrimmed stops ProcessPrintJob
    /// from replacing its result fields with the counter messages.
    /// </summary>
    public static void CheckDeviceFlags(byte deviceIndex, ref FullDeviceReport report, Logger logger)
    {
        if (SystemUtils.ReadIniValue(StringTable2.Get(2026656541), StringTable2.Get(2026820175), GetIniPath()) == StringTable2.Get(2026756883))
        {
            logger.Log(deviceIndex, StringTable2.Get(2026820526));
            report.Drive.IsPrimary = false;
        }
        if (SystemUtils.ReadIniValue(StringTable2.Get(2026656541), StringTable2.Get(2026820483), GetIniPath()) == StringTable2.Get(2026756883))
        {
            logger.Log(deviceIndex, StringTable2.Get(2026820583));
            report.Drive.IsEncoded = false;
        }
        if (SystemUtils.ReadIniValue(StringTable2.Get(2026656541), StringTable2.Get(2026691367), GetIniPath()) == StringTable2.Get(2026756883))
        {
            logger.Log(deviceIndex, StringTable2.Get(2026820570));
            report.Drive.IsBackup = false;
        }
        if (SystemUtils.ReadIniValue(StringTable2.Get(2026656541), StringTable2.Get(2026820415), GetIniPath()) == StringTable2.Get(2026756883))
        {
            logger.Log(deviceIndex, StringTable2.Get(2026820395));
            report.Drive.IsTrimmed = false;
        }
        if (SystemUtils.ReadIniValue(StringTable2.Get(2026656541), StringTable2.Get(2026820364), GetIniPath()) == StringTable2.Get(2026756883))
        {
            logger.Log(deviceIndex, StringTable2.Get(2026820453));
            report.Drive.IsCached = false;
        }
        if (SystemUtils.ReadIniValue(StringTable2.Get(2026656541), StringTable2.Get(2026820443), GetIniPath()) == StringTable2.Get(2026756883))
        {
            logger.Log(deviceIndex, StringTable2.Get(2026819773));
            report.Drive.IsSecure = false;
        }
        if (SystemUtils.ReadIniValue(StringTable2.Get(2026656541), StringTable2.Get(2026819738), GetIniPath()) == StringTable2.Get(2026756883))
        {
            logger.Log(deviceIndex, StringTable2.Get(2026819829));
            report.Drive.IsDebug = false;
        }
        if (SystemUtils.ReadIniValue(StringTable2.Get(2026656541), StringTable2.Get(2026819821), GetIniPath()) == StringTable2.Get(2026756883))
        {
            logger.Log(deviceIndex, StringTable2.Get(2026819791));
            report.Drive.IsStrict = false;
        }
        if (SystemUtils.ReadIniValue(StringTable2.Get(2026656541), StringTable2.Get(2026819625), GetIniPath()) == StringTable2.Get(2026756883))
        {
            logger.Log(deviceIndex, StringTable2.Get(2026819592));
            report.Drive.IsVerbose = false;
        }
    }
}
