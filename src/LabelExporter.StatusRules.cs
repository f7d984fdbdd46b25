/*
 * Sets the status fields of a FullDeviceReport (Field038, Field044, Field039) by applying a chain
 * of rules, and fills identity and drive details from lookups and operator input. ApplyStatusRules
 * is the main rule pass: it may first run ApplyFirmwareRules against a comma-separated error list,
 * then normalises the controller name, then checks SMART wear and host-write limits read from the
 * INI file returned by GetIniPath. ResolveErrorCode maps the final Field038 onto a code and
 * category through numbered INI keys. RunDiagnostics picks one of three branches from markers in
 * the logger text and drives CodeLookup, retrying each lookup up to four times and using
 * ApplyLookupDetails to copy results into the report. Every method works on the same report passed
 * by ref, and operator prompts and error logging run inside syncLock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;



using fae_tool;

internal sealed partial class LabelExporter
{

    /// <summary>
    /// Does nothing when the error list file does not exist. It reads the file as comma-separated
    /// text with a header row and finds three columns by header name. It turns every later line
    /// into one RMA_Error_Data_Fennetro entry, then tests each entry against the report's assert
    /// number and firmware version. A matching entry overwrites Field038, Field044 and Field039, so
    /// when several entries match, the last one in file order wins.
    /// </summary>
    private static void ApplyFirmwareRules(ref FullDeviceReport report)
    {
        int position, column, index;
        string[] fields;
        string firmwarePrefix;
        char[] current;
        int row;
        RMA_Error_Data_Fennetro entry;
        string[] lines;
        string header;
        bool inRange;
        List<RMA_Error_Data_Fennetro> entries = new List<RMA_Error_Data_Fennetro>();

        string error_list_file_path = StringTable2.Get(2026789634);

        if (File.Exists(error_list_file_path))
        {
            int temp_AssertNumber_index = -1;
            int temp_AssertKnownFWVersion_index = -1;
            int temp_AssertFWFixVersion_index = -1;

            string[] headerFields;
            char[] known;
            char[] fix;

            // The whole file is read with the system default encoding. Every occurrence of one
            // StringTable2 string is removed before the text is split on '\n', so that string
            // never reaches a field.
            string files = File.ReadAllText(error_list_file_path, Encoding.Default).Replace(StringTable2.Get(2026731716), string.Empty);

            lines = files.Split(new char[] { '\n' });

            headerFields = lines[0].Split(new char[] { ',' });
            for (index = 0; index < headerFields.Length; index++)
            {
                header = headerFields[index];

                if (header.Trim().ToUpper() == StringTable2.Get(2026795056))
                {
                    temp_AssertNumber_index = index;
                }

                if (header.Trim().ToUpper() == StringTable2.Get(2026789753))
                {
                    temp_AssertKnownFWVersion_index = index;
                }

                if (header.Trim().ToUpper() == StringTable2.Get(2026795042))
                {
                    temp_AssertFWFixVersion_index = index;
                }
            }

            // Every line after the header becomes an entry, including a blank last line left when
            // the file ends with '\n'. Such a line splits into one empty field.
            for (row = 1; row < lines.Length; row++)
            {
                entry = new RMA_Error_Data_Fennetro();
                fields = lines[row].Split(new char[] { ',' });

                for (column = 0; column < fields.Length; column++)
                {
                    if (column == temp_AssertNumber_index)
                    {
                        entry.AssertNumber = fields[column];
                    }
                    else if (column == temp_AssertKnownFWVersion_index)
                    {
                        // A version cell of seven characters or fewer is ignored and the entry
                        // keeps its default value. The same length rule applies to the fix version
                        // on the next branch.
                        if (fields[column].Length > 7)
                        {
                            entry.AssertKnownFWVersion = fields[column];
                        }
                    }
                    else if (column == temp_AssertFWFixVersion_index && fields[column].Length > 7)
                    {
                        entry.AssertFWFixVersion = fields[column];
                    }
                }

                entries.Add(entry);
            }

            foreach (RMA_Error_Data_Fennetro errorEntry in entries)
            {
                // Entries whose assert number equals a StringTable2 value, or whose known version
                // is shorter than 8 characters, are skipped. The firmware prefix below is the
                // first 8 characters of the report's version, so that version needs at least 8
                // characters or Substring throws ArgumentOutOfRangeException.
                if (!(errorEntry.AssertNumber == StringTable2.Get(2026707777)) && errorEntry.AssertKnownFWVersion.Length >= 8 && !(errorEntry.AssertKnownFWVersion == string.Empty))
                {
                    firmwarePrefix = report.Identity.FirmwareVersion.Substring(0, 8);
                    // Entries are only compared when the trimmed report version and the trimmed
                    // known version have the same length.
                    if (report.Identity.FirmwareVersion.Trim().Length == errorEntry.AssertKnownFWVersion.Trim().Length)
                    {
                        // Exact-match case: same assert number, the 8-character prefix equals the
                        // known version, and the fix version is blank. Because the prefix has
                        // exactly 8 characters, only a known version of exactly 8 characters can
                        // match here.
                        if (string.Equals(errorEntry.AssertNumber, report.Identity.AssertNumber) && string.Equals(firmwarePrefix, errorEntry.AssertKnownFWVersion) && errorEntry.AssertFWFixVersion.Trim() == string.Empty)
                        {
                            report.Identity.Field038 = StringTable2.Get(2026792414);
                            report.Identity.Field044 = StringTable2.Get(2026794085);
                            report.Identity.Field039 = StringTable2.Get(2026789714) + errorEntry.AssertNumber + StringTable2.Get(2026789045);
                        }

                        // Range case: the assert number matches and all but the last two
                        // characters agree, with a non-blank fix version. Example: prefix
                        // "ABCDEF05", known "ABCDEF03", fix "ABCDEF09". "ABCDEF" matches, and the
                        // tail "05" is ordinal >= "03" and < "09", so inRange becomes true. With
                        // prefix "ABCDEF09" the tail is not below "09", so nothing is set.
                        if (string.Equals(errorEntry.AssertNumber, report.Identity.AssertNumber) && string.Equals(firmwarePrefix.Substring(0, firmwarePrefix.Length - 2), errorEntry.AssertKnownFWVersion.Substring(0, errorEntry.AssertKnownFWVersion.Length - 2)) && errorEntry.AssertFWFixVersion.Trim() != string.Empty)
                        {
                            current = firmwarePrefix.ToCharArray();
                            known = errorEntry.AssertKnownFWVersion.ToCharArray();
                            fix = errorEntry.AssertFWFixVersion.ToCharArray();
                            inRange = false;
                            // Visits the last two positions. The comparison inside does not depend
                            // on position, so it gives the same result each time it runs. If both
                            // of those characters are '.', the test never runs and inRange stays
                            // false.
                            for (position = firmwarePrefix.Length - 2; position < firmwarePrefix.Length; position++)
                            {
                                if (current[position] != '.')
                                {
                                    if (string.CompareOrdinal(new string(current, firmwarePrefix.Length - 2, 2), new string(known, firmwarePrefix.Length - 2, 2)) >= 0 && string.CompareOrdinal(new string(current, firmwarePrefix.Length - 2, 2), new string(fix, firmwarePrefix.Length - 2, 2)) < 0)
                                    {
                                        inRange = true;
                                    }
                                    else
                                    {
                                        inRange = false;
                                    }
                                }
                            }

                            if (inRange)
                            {
                                report.Identity.Field038 = StringTable2.Get(2026792414);
                                report.Identity.Field044 = StringTable2.Get(2026794085);
                                // This case writes a different StringTable2 prefix to Field039
                                // than the exact-match case, followed by the fix version instead
                                // of the assert number.
                                report.Identity.Field039 = StringTable2.Get(2026789037) + errorEntry.AssertFWFixVersion;
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Returns true only when status equals one of five StringTable2 strings, using ordinal,
    /// case-sensitive string equality. A null status matches none of them and returns false.
    /// ApplyStatusRules uses this to stop once a report already has one of these statuses.
    /// </summary>
    private static bool IsKnownStatus(string status)
    {
        string[] knownStatuses = new string[] { StringTable2.Get(2026792414), StringTable2.Get(2026789003), StringTable2.Get(2026789119), StringTable2.Get(2026789091), StringTable2.Get(2026789079) };

        for (int index = 0; index < knownStatuses.Length; index++)
        {
            if (status == knownStatuses[index])
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Acts only when the logger text contains a marker and Field038 still equals one particular
    /// value. The primary and secondary addresses are each compared against three StringTable2
    /// values and flagged when they equal none of them. The secondary check runs second, so if both
    /// addresses are flagged, the secondary's message overwrites the primary's.
    /// </summary>
    private static void CheckIpAddresses(byte slot, int index, ref FullDeviceReport report, Logger logger)
    {
        if (logger.Text.Contains(StringTable2.Get(2026719124)) && report.Identity.Field038 == StringTable2.Get(2026731534))
        {
            if (report.Security.PrimaryIp != StringTable2.Get(2026731731) && report.Security.PrimaryIp != StringTable2.Get(2026789060) && report.Security.PrimaryIp != StringTable2.Get(2026707777))
            {
                report.Identity.Field038 = StringTable2.Get(2026789069);
                report.Identity.Field044 = StringTable2.Get(2026788915);
                report.Identity.Field039 = StringTable2.Get(2026788903) + report.Security.PrimaryIp + StringTable2.Get(2026729952);
            }

            if (report.Security.SecondaryIp != StringTable2.Get(2026731731) && report.Security.SecondaryIp != StringTable2.Get(2026789060) && report.Security.SecondaryIp != StringTable2.Get(2026707777))
            {
                report.Identity.Field038 = StringTable2.Get(2026788865);
                report.Identity.Field044 = StringTable2.Get(2026788915);
                report.Identity.Field039 = StringTable2.Get(2026788983) + report.Security.SecondaryIp + StringTable2.Get(2026729952);
            }
        }
    }

    private static void ApplyStatusRules(byte slot, int index, ref FullDeviceReport report, Logger logger)
    {
        // The firmware error list is consulted only when Field038 equals this particular value. A
        // match there can change Field038, which affects the checks below.
        if (report.Identity.Field038 == StringTable2.Get(2026709272))
        {
            ApplyFirmwareRules(ref report);
        }

        // Replaces the controller name with a fixed name when it contains one of five substrings.
        // The branches are tested in order and the first hit wins, so a name containing two of the
        // keys gets the earlier replacement.
        if (report.Identity.ControllerName.Contains(StringTable2.Get(2026790541)))
        {
            report.Identity.ControllerName = StringTable2.Get(2026788949);
        }
        else if (report.Identity.ControllerName.Contains(StringTable2.Get(2026788935)))
        {
            report.Identity.ControllerName = StringTable2.Get(2026788938);
        }
        else if (report.Identity.ControllerName.Contains(StringTable2.Get(2026789284)))
        {
            report.Identity.ControllerName = StringTable2.Get(2026789295);
        }
        else if (report.Identity.ControllerName.Contains(StringTable2.Get(2026789273)))
        {
            report.Identity.ControllerName = StringTable2.Get(2026789260);
        }
        else if (report.Identity.ControllerName.Contains(StringTable2.Get(2026789374)))
        {
            report.Identity.ControllerName = StringTable2.Get(2026789345);
        }

        if (report.Identity.Field038.Contains(StringTable2.Get(2026709162)))
        {
            report.Identity.Field039 += StringTable2.Get(2026789331);
        }

        // Reports that already carry a known status keep their fields and skip the wear checks.
        if (IsKnownStatus(report.Identity.Field038))
        {
            return;
        }

        // Beyond that, wear and write checks run only for the two statuses named here. Every other
        // status returns unchanged.
        if (report.Identity.Field038 != StringTable2.Get(2026731534) && report.Identity.Field038 != StringTable2.Get(2026709272))
        {
            return;
        }

        int k;
        ulong minRemaining, remaining, maxCycles, unitSize, writeLimit;
        string limitText, modelText, writeLimitText;
        string[] models, writeLimits;

        // Minimum remaining life comes from the INI file and defaults to 10. ulong.TryParse sets
        // its out value to 0 on failure, so it is reset to 10 when the setting is present but
        // unparsable.
        limitText = SystemUtils.ReadIniValue(StringTable2.Get(2026789124), StringTable2.Get(2026789235), GetIniPath());
        minRemaining = 10;
        remaining = 100;

        if (limitText != string.Empty && !ulong.TryParse(limitText, out minRemaining))
        {
            minRemaining = 10;
        }

        if (report.Product.HasSmartData)
        {
            // Remaining life is 100 minus PercentUsed, floored at 0. Example: PercentUsed 93 gives
            // 7, which is below the default 10 and is flagged; PercentUsed 120 gives 0.
            remaining = report.Product.SmartData.PercentUsed >= 100 ? 0 : 100 - (ulong)report.Product.SmartData.PercentUsed;

            if (remaining < minRemaining)
            {
                // When the status is the one that sent the report through the firmware rules, only
                // Field044 changes and a message is appended to Field039. The method then returns,
                // so the cycle and host-write checks below are skipped. Otherwise all three fields
                // are overwritten and the checks continue.
                if (report.Identity.Field038 == StringTable2.Get(2026709272))
                {
                    report.Identity.Field044 = StringTable2.Get(2026687601);
                    report.Identity.Field039 += StringTable2.Get(2026789226) + remaining + StringTable2.Get(2026788533) + minRemaining + StringTable2.Get(2026788516);
                    logger.LogInfo(slot, StringTable2.Get(2026788526) + remaining + StringTable2.Get(2026788533) + minRemaining + StringTable2.Get(2026729952));
                    return;
                }

                report.Identity.Field038 = StringTable2.Get(2026788510);
                report.Identity.Field044 = StringTable2.Get(2026788915);
                report.Identity.Field039 = StringTable2.Get(2026788526) + remaining + StringTable2.Get(2026788533) + minRemaining + StringTable2.Get(2026729952);
                logger.LogInfo(slot, StringTable2.Get(2026788526) + remaining + StringTable2.Get(2026788533) + minRemaining + StringTable2.Get(2026729952));
            }
        }

        maxCycles = 9223372036854775807;

        // UnitSize is read as a ulong from its first 8 bytes in machine byte order, so the array
        // needs at least 8 bytes. A unit size of zero becomes 1 to avoid DivideByZeroException.
        // Example: HostWrites 5000 with unit size 250 gives 20 wear cycles. This runs whether or
        // not HasSmartData is set.
        unitSize = BitConverter.ToUInt64(report.Product.SmartData.UnitSize, 0);
        if (unitSize == 0) unitSize = 1;
        report.Security.WearCycles = (ulong)(report.Drive.HostWrites / unitSize);

        limitText = SystemUtils.ReadIniValue(StringTable2.Get(2026789124), StringTable2.Get(2026788482), GetIniPath());
        // The cycle limit applies only when the INI value is present and parses as a ulong.
        // Reaching the limit exactly already counts as a failure, because the test is >=. This
        // overwrites any status set by the SMART check above.
        if (limitText != string.Empty && ulong.TryParse(limitText, out maxCycles) && report.Security.WearCycles >= maxCycles)
        {
            report.Identity.Field038 = StringTable2.Get(2026788601);
            report.Identity.Field044 = StringTable2.Get(2026788915);
            report.Identity.Field039 = StringTable2.Get(2026788589) + report.Security.WearCycles + StringTable2.Get(2026788545) + maxCycles + StringTable2.Get(2026729952);
            logger.LogInfo(slot, StringTable2.Get(2026788589) + report.Security.WearCycles + StringTable2.Get(2026788545) + maxCycles + StringTable2.Get(2026729952));
        }

        // Two parallel comma-separated INI lists pair model names with host-write limits by
        // position. Entries past the end of the shorter list are ignored, and pairs with a blank
        // model or limit are skipped. A model matches only by exact, case-sensitive equality.
        // Example: models "A,B", limits "100,200", ModelName "B" and HostWrites 250 exceed 200, so
        // the report is flagged.
        modelText = SystemUtils.ReadIniValue(StringTable2.Get(2026789124), StringTable2.Get(2026788401), GetIniPath());
        writeLimitText = SystemUtils.ReadIniValue(StringTable2.Get(2026789124), StringTable2.Get(2026788393), GetIniPath());
        if (modelText != string.Empty && writeLimitText != string.Empty)
        {
            models = modelText.Split(new char[] { ',' });
            writeLimits = writeLimitText.Split(new char[] { ',' });
            for (k = 0; k < models.Length; k++)
            {
                if (k >= writeLimits.Length) break;
                if (models[k] == string.Empty) continue;
                if (writeLimits[k] == string.Empty) continue;

                writeLimit = 9223372036854775807;
                // Host writes must be strictly greater than the limit. If the same model appears
                // twice, later matches overwrite the fields set by earlier ones.
                if (ulong.TryParse(writeLimits[k], out writeLimit) && report.Identity.ModelName == models[k] && report.Drive.HostWrites > writeLimit)
                {
                    report.Identity.Field038 = StringTable2.Get(2026788353);
                    report.Identity.Field044 = StringTable2.Get(2026788915);
                    report.Identity.Field039 = StringTable2.Get(2026788469) + models[k] + StringTable2.Get(2026788454) + report.Drive.HostWrites.ToString(StringTable2.Get(2026788435)) + StringTable2.Get(2026788420) + writeLimit.ToString() + StringTable2.Get(2026729952);
                    logger.LogInfo(slot, StringTable2.Get(2026788469) + models[k] + StringTable2.Get(2026788454) + report.Drive.HostWrites.ToString(StringTable2.Get(2026788435)) + StringTable2.Get(2026788420) + writeLimit.ToString() + StringTable2.Get(2026729952));
                }
            }
        }

        logger.LogInfo(slot, string.Empty);
    }

    /// <summary>
    /// Starts with code and category copied from Field038 and Field044, then scans numbered INI
    /// keys for indices 1 to 256, stopping at the first empty key. Each key holds comma-separated
    /// substrings. The first non-empty substring found in Field038 loads that index's code and a
    /// numeric category. Extra suffixes may then be appended from two INI switches.
    /// </summary>
    private static void ResolveErrorCode(byte slot, int index, ref FullDeviceReport report, ref string category, ref string code, Logger logger)
    {
        int section, key;
        string[] keys;
        string entry = string.Empty;
        bool found = false;
        int value = 0;

        found = false;

        code = report.Identity.Field038;
        category = report.Identity.Field044;

        for (section = 1; section <= 256; section++)
        {
            if (found)
            {
                break;
            }

            entry = SystemUtils.ReadIniValue(StringTable2.Get(2026788427), string.Format(StringTable2.Get(2026788768), section), GetIniPath());

            if (entry == string.Empty)
            {
                break;
            }

            keys = entry.Split(new char[] { ',' });
            for (key = 0; key < keys.Length; key++)
            {
                if (keys[key] != string.Empty && report.Identity.Field038.Contains(keys[key]))
                {
                    code = SystemUtils.ReadIniValue(StringTable2.Get(2026788427), string.Format(StringTable2.Get(2026788764), section), GetIniPath());

                    // The category number is cast to FailCategory and its name is used. A number
                    // with no defined member gives its digits as ToString output. If the number
                    // does not parse, the section index is logged and scanning goes on, but code
                    // already holds this section's value unless a later match replaces it.
                    if (int.TryParse(SystemUtils.ReadIniValue(StringTable2.Get(2026788427), string.Format(StringTable2.Get(2026788852), section), GetIniPath()), out value))
                    {
                        category = ((FailCategory)value).ToString();
                        found = true;
                        break;
                    }

                    logger.LogInfo(slot, string.Format(StringTable2.Get(2026788846), section));
                }
            }
        }

        // Unless this INI setting equals a particular value, the test log is searched for two
        // markers. The first marker takes precedence; either one appends a suffix to code and sets
        // category to the same value.
        if (SystemUtils.ReadIniValue(StringTable2.Get(2026656541), StringTable2.Get(2026788659), GetIniPath()) != StringTable2.Get(2026756883))
        {
            if (report.Identity.TestLog.Contains(StringTable2.Get(2026788651)))
            {
                code = code + StringTable2.Get(2026788632);
                category = StringTable2.Get(2026687601);
            }
            else
            {
                if (report.Identity.TestLog.Contains(StringTable2.Get(2026788623)))
                {
                    code = code + StringTable2.Get(2026788732);
                    category = StringTable2.Get(2026687601);
                }
            }
        }

        // A separate INI switch adds a suffix when the assessment number equals a particular
        // StringTable2 value. It is applied after the test-log suffix, so both can be appended.
        if (SystemUtils.ReadIniValue(StringTable2.Get(2026656541), StringTable2.Get(2026788707), GetIniPath()) != StringTable2.Get(2026756883) && report.Identity.AssessmentNumber == StringTable2.Get(2026707777))
        {
            code += StringTable2.Get(2026788677);
            category = StringTable2.Get(2026687601);
        }
    }

    /// <summary>
    /// Chooses one of three branches from markers in the logger text. The first branch fills the
    /// serial and part number, from operator input if needed, runs code lookups, optionally writes
    /// and parses a failure mapping file, and copies results into the report. The second writes a
    /// fixed mapping file for a nonzero mask. The third only lists the set bits of the mask.
    /// </summary>
    private static void RunDiagnostics(byte slot, ulong mask, ref FullDeviceReport report, Logger logger)
    {
        if (logger.Text.Contains(StringTable2.Get(2026719176)))
        {
            CodeLookup lookup = new CodeLookup();
            // The operator is prompted only when there is no serial and the part number is empty
            // or equals a particular placeholder value.
            if (report.Identity.SerialNumber == string.Empty)
            {
                if (report.Identity.PartNumber == string.Empty || report.Identity.PartNumber == StringTable2.Get(2026788020))
                {
                    // syncLock is held across the prompts, so slots that share it cannot ask for
                    // input at the same time. ReadSplitInput also fills ScanInput through its ref
                    // argument.
                    lock (syncLock)
                    {
                        string[] inputs = ReadSplitInput(slot, 28, StringTable2.Get(2026731731), ref report.Identity.ScanInput, logger);
                        string firstInput = inputs[0];
                        string secondInput = string.Empty;

                        report.Identity.ScannedSerial = firstInput;
                        report.Identity.SerialNumber = firstInput;

                        // When the first scanned value equals a particular StringTable2 value, a
                        // second prompt is made. Its answer is stored as ScannedCode unless it
                        // equals that same value.
                        if (firstInput == StringTable2.Get(2026731731))
                        {
                            secondInput = ReadInput(slot, 20, StringTable2.Get(2026731731), logger);

                            if (secondInput != StringTable2.Get(2026731731))
                            {
                                report.Identity.ScannedCode = secondInput;
                            }
                        }

                        if (report.Identity.ScanInput != StringTable2.Get(2026731731))
                        {
                            try
                            {
                                logger.LogInfo(slot, StringTable2.Get(2026788001));

                                int attempts = 0;
                                // Calls the lookup at most four times and stops as soon as it
                                // reports no retry. attempts holds the last loop index, so it
                                // counts the extra calls. It is 0 when the first call succeeded,
                                // and 3 after four calls, even if the fourth still asked to retry.
                                for (int attempt = 0; attempt < 4; attempt++)
                                {
                                    attempts = attempt;
                                    bool retry = false;
                                    lookup.ResolveWithFallback(slot, report.Identity.ScanInput, string.Empty, logger, out retry);

                                    if (!retry)
                                    {
                                        break;
                                    }
                                }

                                // The retry count is appended to Field039 only when at least one
                                // extra call was made.
                                if (attempts > 0)
                                {
                                    report.Identity.Field039 += string.Format(StringTable2.Get(2026787974), attempts);
                                }

                                report.Identity.PartNumber = lookup.Details.PartNumber;
                            }
                            catch (Exception ex)
                            {
                                lock (syncLock)
                                {
                                    logger.LogError(slot, StringTable2.Get(2026788064) + ex.Message);
                                }
                            }
                        }
                        else
                        {
                            try
                            {
                                logger.LogInfo(slot, StringTable2.Get(2026788063));

                                int attempts = 0;
                                for (int attempt = 0; attempt < 4; attempt++)
                                {
                                    attempts = attempt;
                                    bool retry = false;
                                    lookup.ResolveWithFallback(slot, report.Identity.ScanInput, report.Identity.ScannedCode, logger, out retry);

                                    if (!retry)
                                    {
                                        break;
                                    }
                                }

                                if (attempts > 0)
                                {
                                    report.Identity.Field039 += string.Format(StringTable2.Get(2026787974), attempts);
                                }

                                report.Identity.PartNumber = lookup.Details.PartNumber;
                                report.Identity.SerialNumber = lookup.Details.SerialNumber;
                            }
                            catch (Exception ex)
                            {
                                lock (syncLock)
                                {
                                    logger.LogError(slot, StringTable2.Get(2026788064) + ex.Message);
                                }
                            }
                        }
                    }
                }
            }

            // Unless the part number equals a particular value, the code is looked up by serial
            // and part number and the result is copied in through ApplyLookupDetails.
            if (report.Identity.PartNumber != StringTable2.Get(2026787889))
            {
                try
                {
                    logger.LogInfo(slot, StringTable2.Get(2026787880));

                    int attempts = 0;
                    for (int attempt = 0; attempt < 4; attempt++)
                    {
                        attempts = attempt;
                        bool retry = false;
                        lookup.ResolveCode(slot, report.Identity.SerialNumber, report.Identity.PartNumber, logger, out retry);

                        if (!retry)
                        {
                            break;
                        }
                    }

                    if (attempts > 0)
                    {
                        report.Identity.Field039 += string.Format(StringTable2.Get(2026787974), attempts);
                    }

                    ApplyLookupDetails(ref report, lookup);
                }
                catch (Exception ex)
                {
                    lock (syncLock)
                    {
                        logger.LogError(slot, StringTable2.Get(2026787867) + ex.Message);
                    }
                }
            }

            // When there is still no serial, the first candidate that passes IsValidSerialFormat
            // is used, in this order: lookup serial, primary id, secondary id. After that comes
            // the drive's non-empty fallback serial, and finally an operator prompt.
            if (report.Identity.SerialNumber == string.Empty)
            {
                if (IsValidSerialFormat(lookup.Details.SerialNumber))
                {
                    report.Identity.SerialNumber = lookup.Details.SerialNumber;
                }
                else if (IsValidSerialFormat(lookup.Details.PrimaryId))
                {
                    report.Identity.SerialNumber = lookup.Details.PrimaryId;
                }
                else if (IsValidSerialFormat(lookup.Details.SecondaryId))
                {
                    report.Identity.SerialNumber = lookup.Details.SecondaryId;
                }
                else if (report.Drive.FallbackSerial != string.Empty)
                {
                    report.Identity.SerialNumber = report.Drive.FallbackSerial;
                }
                else
                {
                    lock (syncLock)
                    {
                        string[] inputs = ReadSplitInput(slot, 28, StringTable2.Get(2026731731), ref report.Identity.ScanInput, logger);
                        string firstInput = inputs[0];
                        string secondInput = string.Empty;

                        report.Identity.ScannedSerial = firstInput;
                        report.Identity.SerialNumber = firstInput;

                        if (firstInput == StringTable2.Get(2026731731))
                        {
                            secondInput = ReadInput(slot, 20, StringTable2.Get(2026731731), logger);

                            if (secondInput != StringTable2.Get(2026731731))
                            {
                                report.Identity.ScannedCode = secondInput;
                            }
                        }
                    }
                }

                if (report.Identity.SerialNumber != string.Empty)
                {
                    try
                    {
                        logger.LogInfo(slot, StringTable2.Get(2026787880));

                        int attempts = 0;
                        for (int attempt = 0; attempt < 4; attempt++)
                        {
                            attempts = attempt;
                            bool retry = false;
                            lookup.ResolveCode(slot, report.Identity.SerialNumber, string.Empty, logger, out retry);

                            if (!retry)
                            {
                                break;
                            }
                        }

                        if (attempts > 0)
                        {
                            report.Identity.Field039 += string.Format(StringTable2.Get(2026787974), attempts);
                        }

                        // The second lookup, by serial alone, is copied in only when the
                        // controller name contains one marker or lacks another. Otherwise the name
                        // is logged and the report is left unchanged.
                        if (lookup.Details.ControllerName.Contains(StringTable2.Get(2026787964)) || !lookup.Details.ControllerName.Contains(StringTable2.Get(2026787942)))
                        {
                            ApplyLookupDetails(ref report, lookup);
                        }
                        else
                        {
                            logger.LogInfo(slot, StringTable2.Get(2026787944) + lookup.Details.ControllerName.ToString());
                        }
                    }
                    catch (Exception ex)
                    {
                        lock (syncLock)
                        {
                            logger.LogError(slot, StringTable2.Get(2026787867) + ex.Message);
                        }
                    }
                }
            }

            // Two substrings are removed from the scan input before it is checked against a
            // StringTable2 pattern. On a mismatch the operator is asked again. Only ScanInput is
            // updated, through ref, and the returned array is discarded.
            string scanned = report.Identity.ScanInput.Replace(StringTable2.Get(2026733114), string.Empty).Replace(StringTable2.Get(2026733138), string.Empty);
            Regex scanPattern = new Regex(StringTable2.Get(2026792221));
            if (!scanPattern.IsMatch(scanned))
            {
                lock (syncLock)
                {
                    logger.LogInfo(slot, StringTable2.Get(2026787906));
                    ReadSplitInput(slot, 28, StringTable2.Get(2026731731), ref report.Identity.ScanInput, logger);
                }
            }

            // Failure analysis runs when the drive requests it or Field044 contains a failure
            // marker. Otherwise, on the next branch, only the short detail is copied.
            if (report.Drive.AnalyzeFailure || report.Identity.Field044.Contains(StringTable2.Get(2026788915)))
            {
                try
                {
                    // If the report file has no value for this key under the lookup section, a
                    // marker is removed from the description first. The description is then
                    // appended to the section name, so the later write uses the extended name.
                    if (SystemUtils.ReadIniValue(lookup.Details.Section, StringTable2.Get(2026788266), report.Drive.ReportFilePath).Trim() == string.Empty)
                    {
                        if (lookup.Details.Description.Contains(StringTable2.Get(2026788231)))
                        {
                            lookup.Details.Description = lookup.Details.Description.Replace(StringTable2.Get(2026788231), string.Empty).Trim();
                        }

                        lookup.Details.Section = lookup.Details.Section + StringTable2.Get(2026718093) + lookup.Details.Description;
                    }

                    // A zero mask is filled from the drive's configuration mask through
                    // ReadConfigBitMask. This happens before ParseFileMappings, which uses the
                    // mask.
                    if (mask == 0)
                    {
                        ReadConfigBitMask(lookup, report, report.Drive.ConfigMask, ref mask);
                    }

                    // The section name is written into the report file before ParseFileMappings
                    // reads that same file.
                    SystemUtils.WriteIniValue(StringTable2.Get(2026788232), StringTable2.Get(2026788324), lookup.Details.Section, report.Drive.ReportFilePath);
                    lookup.ParseFileMappings(slot, mask, report.Drive.ReportFilePath, logger);

                    if (report.Drive.Health == ProductCode.Ps5008 && (report.Identity.Field038 == StringTable2.Get(2026791673) || report.Identity.Field038 == StringTable2.Get(2026729832) || report.Identity.Field038 == StringTable2.Get(2026728960)))
                    {
                        report.Identity.Field039 += StringTable2.Get(2026788309);
                    }
                    else
                    {
                        report.Identity.Field039 += StringTable2.Get(2026732398) + lookup.Summary;
                    }

                    // Lists each set bit from 0 to 63, each after a separator. In C# the shift
                    // binds tighter than &, so each step tests one bit. Example: mask 5 appends
                    // bits 0 and 2.
                    if (mask != 0)
                    {
                        string bitText = StringTable2.Get(2026788302);
                        for (int bit = 0; bit < 64; bit++)
                        {
                            if ((mask >> bit & 1) == 1)
                            {
                                bitText = bitText + StringTable2.Get(2026788146) + bit;
                            }
                        }
                        logger.LogInfo(slot, bitText);
                        report.Identity.Field039 += bitText;
                    }

                    // For these two products, the distinct codes, bits and offsets of all bit
                    // entries decide which text is appended. More than one code gives the first
                    // text. Otherwise exactly one bit, or more than one offset, gives the second
                    // text. Any other case gives the first text. With no entries, all counts are
                    // zero and the first text is used.
                    if (report.Drive.Health == ProductCode.Ps5012 || report.Drive.Health == ProductCode.Ps5016)
                    {
                        List<string> codes = new List<string>();
                        List<int> bits = new List<int>();
                        List<int> offsets = new List<int>();

                        foreach (CodeLookup.BitEntry bitEntry in lookup.Entries)
                        {
                            if (!codes.Contains(bitEntry.Code))
                            {
                                codes.Add(bitEntry.Code);
                            }

                            if (!bits.Contains(bitEntry.Bit))
                            {
                                bits.Add(bitEntry.Bit);
                            }

                            if (!offsets.Contains(bitEntry.BitOffset))
                            {
                                offsets.Add(bitEntry.BitOffset);
                            }
                        }

                        if (codes.Count > 1)
                        {
                            report.Identity.Field039 += StringTable2.Get(2026788132);
                        }
                        else if (bits.Count == 1)
                        {
                            report.Identity.Field039 += StringTable2.Get(2026788118);
                        }
                        else if (offsets.Count > 1)
                        {
                            report.Identity.Field039 += StringTable2.Get(2026788118);
                        }
                        else
                        {
                            report.Identity.Field039 += StringTable2.Get(2026788132);
                        }
                    }
                }
                catch (Exception ex)
                {
                    lock (syncLock)
                    {
                        logger.LogError(slot, StringTable2.Get(2026788098) + ex.Message);
                    }
                }

                // These fields are set after the try block, so they are filled even when the
                // analysis threw part way through.
                report.Identity.ComponentNames = lookup.Names.Replace(StringTable2.Get(2026693762), string.Empty).Replace(',', '.');
                report.Identity.ComponentDetail = lookup.Details.ComponentDetail;
            }
            else if (report.Drive.ShowDetail || report.Identity.Field044 == StringTable2.Get(2026791204))
            {
                report.Identity.ComponentDetail = lookup.Details.ShortDetail;
            }

            report.Identity.FlashType = lookup.Details.FlashType;

            // If the report's line name is in this comma-separated INI list, the operator is
            // prompted once for extra input. Any answer other than a particular StringTable2 value
            // is stored in ExtraInput.
            string[] lines = SystemUtils.ReadIniValue(StringTable2.Get(2026656541), StringTable2.Get(2026788193), GetIniPath()).Split(',');
            for (int line = 0; line < lines.Length; line++)
            {
                if (report.Identity.LineName == lines[line])
                {
                    lock (syncLock)
                    {
                        logger.LogInfo(slot, StringTable2.Get(2026788187));
                        string extraInput = ReadInput(slot, 50, StringTable2.Get(2026731731), logger);
                        if (extraInput != StringTable2.Get(2026731731))
                        {
                            report.Identity.ExtraInput = extraInput;
                        }
                    }

                    break;
                }
            }
        }
        else if (logger.Text.Contains(StringTable2.Get(2026719124)) && mask != 0 && report.Identity.Field044 == StringTable2.Get(2026788915))
        {
            // Builds a 13-entry array and writes it as the report file. Only Ps5008 fills the
            // first nine entries, so for other products every entry stays null. A fixed section
            // name is written to the file before it is parsed against the mask.
            CodeLookup fileLookup = new CodeLookup();
            try
            {
                string[] mappingLines = new string[13];
                if (report.Drive.Health == ProductCode.Ps5008)
                {
                    mappingLines[0] = StringTable2.Get(2026787494);
                    mappingLines[1] = StringTable2.Get(2026787487);
                    mappingLines[2] = StringTable2.Get(2026787574);
                    mappingLines[3] = StringTable2.Get(2026787578);
                    mappingLines[4] = StringTable2.Get(2026787548);
                    mappingLines[5] = StringTable2.Get(2026787387);
                    mappingLines[6] = StringTable2.Get(2026787341);
                    mappingLines[7] = StringTable2.Get(2026787412);
                    mappingLines[8] = StringTable2.Get(2026787774);
                }

                File.WriteAllLines(report.Drive.ReportFilePath, mappingLines);

                SystemUtils.WriteIniValue(StringTable2.Get(2026788232), StringTable2.Get(2026788324), StringTable2.Get(2026787737), report.Drive.ReportFilePath);
                fileLookup.ParseFileMappings(slot, mask, report.Drive.ReportFilePath, logger);

                report.Identity.Field039 += StringTable2.Get(2026732398) + fileLookup.Summary;

                // Counts the set bits of the mask. Example: mask 0x13 has bits 0, 1 and 4 set, so
                // 3 is appended.
                int bitCount = 0;
                for (int bit = 0; bit < 64; bit++)
                {
                    if ((mask >> bit & 1) == 1)
                    {
                        bitCount++;
                    }
                }
                report.Identity.Field039 += StringTable2.Get(2026787824) + bitCount.ToString();
            }
            catch (Exception ex)
            {
                lock (syncLock)
                {
                    logger.LogError(slot, StringTable2.Get(2026788098) + ex.Message);
                }
            }
        }
        else if (logger.Text.Contains(StringTable2.Get(2026706620)) && mask != 0 && report.Identity.Field044 == StringTable2.Get(2026788915))
        {
            string bitText = StringTable2.Get(2026788302);
            for (int bit = 0; bit < 64; bit++)
            {
                if ((mask >> bit & 1) == 1)
                {
                    bitText = bitText + StringTable2.Get(2026788146) + bit;
                }
            }
            logger.LogInfo(slot, bitText);
            report.Identity.Field039 += bitText;
        }
    }

    /// <summary>
    /// Copies the three ids from the lookup every time. Batch and lot are copied only for a scanned
    /// serial, and only when both are empty. The controller name is copied only when it is empty,
    /// and the drive health is then taken from its characters at indices 2 to 5. For example,
    /// "5012" there gives (ProductCode)5012.
    /// </summary>
    private static void ApplyLookupDetails(ref FullDeviceReport report, CodeLookup lookup)
    {
        report.Drive.PrimaryId = lookup.Details.PrimaryId;
        report.Drive.SecondaryId = lookup.Details.SecondaryId;
        report.Drive.TertiaryId = lookup.Details.TertiaryId;

        if (report.Identity.ScannedSerial != string.Empty)
        {
            if (report.Identity.BatchNumber == string.Empty && report.Identity.LotNumber == string.Empty)
            {
                report.Identity.BatchNumber = lookup.Details.BatchNumber;
                report.Identity.LotNumber = lookup.Details.LotNumber;
            }

            if (report.Identity.ControllerName == string.Empty)
            {
                report.Identity.ControllerName = lookup.Details.ControllerName;

                try
                {
                    // A name shorter than six characters, or non-numeric text at those positions,
                    // throws. The exception is ignored and Health keeps its previous value.
                    report.Drive.Health = (ProductCode)Convert.ToInt32(report.Identity.ControllerName.Substring(2, 4));
                }
                catch (Exception)
                {
                }
            }
        }

        // The date code is filled only when empty, so an existing value is kept.
        if (report.Identity.DateCode == string.Empty)
        {
            report.Identity.DateCode = lookup.Details.DateCode;
        }

        // The two flags are only ever set to true here, never cleared, so a flag set by an earlier
        // call stays set.
        if (lookup.Details.Flags.Contains(StringTable2.Get(2026707367)))
        {
            report.Drive.HasSpecialFlag = true;
        }

        if (lookup.Details.Notes.Contains(StringTable2.Get(2026791576)))
        {
            report.Drive.HasNoteFlag = true;
        }
    }
}
