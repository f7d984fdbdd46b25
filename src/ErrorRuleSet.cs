/*
 * Holds a table of error rules and a list of matched results, and picks one error to report. Rules
 * come in either as comma-separated text, read column by column against a header row, or from a
 * DES-encrypted binary file that SaveSerialized writes and LoadSerialized reads back. The Match
 * methods take their hits from the rule table. CollectThresholdErrors and CheckRangeErrors instead
 * build new records from fixed limits, and every method appends to the shared result list.
 * TakeTopError then returns the result with the smallest Priority value. Rules must be loaded
 * before matching, and results build up until LoadFromText or ParseRules runs again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Cryptography;
using fae_tool;

/// <summary>
/// The Match methods put into the result list the same objects that sit in the rule table, so
/// changes made in MatchAssertNumber and TakeTopError show in both lists. Neither list is guarded
/// by a lock.
/// </summary>
internal sealed class ErrorRuleSet
{
    /// <summary>
    /// The rule table: filled by ParseRules or LoadSerialized and scanned in list order, which is
    /// file row order, by every Match method. Earlier rows therefore win whenever several rules
    /// qualify.
    /// </summary>
    List<RMA_Error_Data> m_RMA_Error_DB_Under_Check = new List<RMA_Error_Data>();
    /// <summary>
    /// The result list. Several methods may add to it during one check, and duplicates are allowed:
    /// calling the same Match method twice adds the same record twice. Within this class it is
    /// cleared only by the constructor, LoadFromText and ParseRules; LoadSerialized leaves it as it
    /// is.
    /// </summary>
    List<RMA_Error_Data> m_RMA_Error_DB = new List<RMA_Error_Data>();


    /// <summary>
    /// Both lists start empty, so every Match method returns false until rules are loaded by
    /// LoadFromText, ParseRules or LoadSerialized.
    /// </summary>
    public ErrorRuleSet()
    {
        m_RMA_Error_DB_Under_Check.Clear();
        m_RMA_Error_DB.Clear();
    }

   

    /// <summary>
    /// Encrypts a buffer with DES, using the provider's default CBC mode and PKCS7 padding. The
    /// output is the input rounded up to the next multiple of 8 bytes, and a whole extra block is
    /// added when the input is already aligned: 20 bytes become 24, and 16 bytes also become 24.
    /// The caller's array is not modified, because the parameter is only reassigned to the new
    /// ciphertext array.
    /// </summary>
    byte[] byte_CryptData(byte[] _InputBuffer)
    {
        DESCryptoServiceProvider DES = new DESCryptoServiceProvider();
        // The key and IV are ASCII bytes of two string-table entries. DES needs exactly 8 bytes
        // for each, so the setters throw if either string encodes to any other length.
        // byte_DecryptData reads the same two IDs, so changing one method without the other makes
        // saved files unreadable.
        DES.Key = Encoding.ASCII.GetBytes(StringTable2.fan(2026795868));
        DES.IV = Encoding.ASCII.GetBytes(StringTable2.fan(2026795843));

        using (MemoryStream memStream = new MemoryStream())
        {
            // In write mode the encryptor takes plaintext and leaves the ciphertext in memStream.
            using (CryptoStream crStream = new CryptoStream(memStream, DES.CreateEncryptor(), CryptoStreamMode.Write))
            {
                crStream.Write(_InputBuffer, 0, _InputBuffer.Length);
                // Writes the final padded block. Without this call, the last block would still be
                // held inside the CryptoStream when ToArray reads the buffer on the next line.
                crStream.FlushFinalBlock();
                _InputBuffer = memStream.ToArray();
            }
        }

        return _InputBuffer;
    }



    /// <summary>
    /// Reverses byte_CryptData with the same key, IV and default mode. The ciphertext length must
    /// be a multiple of 8. If it is not, or if the padding found after decryption is invalid (the
    /// usual result of a wrong key), FlushFinalBlock throws CryptographicException. LoadSerialized
    /// catches that exception and reports failure.
    /// </summary>
    byte[] byte_DecryptData(byte[] _InputBuffer)
    {
        DESCryptoServiceProvider DES = new DESCryptoServiceProvider();
        // These string-table IDs must stay identical to the ones in byte_CryptData, or decryption
        // of saved files fails.
        DES.Key = Encoding.ASCII.GetBytes(StringTable2.fan(2026795868));
        DES.IV = Encoding.ASCII.GetBytes(StringTable2.fan(2026795843));

        using (MemoryStream memStream = new MemoryStream())
        {
            // In write mode the decryptor takes ciphertext and leaves plaintext in memStream.
            using (CryptoStream crStream = new CryptoStream(memStream, DES.CreateDecryptor(), CryptoStreamMode.Write))
            {
                crStream.Write(_InputBuffer, 0, _InputBuffer.Length);
                // Checks and strips the padding here, so the returned array holds exactly the
                // bytes that were originally encrypted.
                crStream.FlushFinalBlock();
                _InputBuffer = memStream.ToArray();
            }
        }

        return _InputBuffer;
    }
    /// <summary>
    /// Reads the whole file as one string and passes it to ParseRules, which sets the message on
    /// all of its own paths. Both lists are cleared first, so any failure leaves no rules loaded
    /// and no earlier results. An exception from reading or parsing becomes a false return. One
    /// example is a null _form when a row has a non-empty scope cell.
    /// </summary>
    public bool LoadFromText(string _CheckList_FilePath, out string _ErrorMessage, Logger _form)
    {
        m_RMA_Error_DB_Under_Check.Clear();
        m_RMA_Error_DB.Clear();
        // File.Exists also returns false for a null or empty path, so such paths take this branch
        // instead of throwing.
        if (File.Exists(_CheckList_FilePath) == false)
        {
            _ErrorMessage = StringTable2.fan(2026795186);
            return false;
        }


        try
        {
            return ParseRules(File.ReadAllText(_CheckList_FilePath), out _ErrorMessage, _form);
        }
        catch (Exception _e)
        {
            // Only the exception's Message is appended to the prefix here. The serialized load and
            // save methods return the full ToString text instead.
            _ErrorMessage = StringTable2.fan(2026795160) + _e.Message;
            return false;
        }

    }

    /// <summary>
    /// Reads back what SaveSerialized writes, removing the two layers in reverse order. An outer
    /// BinaryFormatter stream holds one byte array. That array is decrypted with byte_DecryptData,
    /// and the plaintext is deserialized as the rule list. On success the rule table is replaced
    /// outright and the result list is kept. On any failure the rule table keeps its previous
    /// contents, because the assignment is the last step that can throw.
    /// </summary>
    public bool LoadSerialized(string _DGF_DB, out string _ErrorMessage)
    {
        byte[] aryDecryBytes;
        try
        {
            // Opens the string-table path that SaveSerialized also writes. If no saved file
            // exists, FileMode.Open throws FileNotFoundException, which the catch below turns into
            // a false return.
            using (FileStream fs = new FileStream(StringTable2.fan(2026795254), FileMode.Open))
            {
                BinaryFormatter readBinFormatter = new BinaryFormatter();
                // The cast throws InvalidCastException if the outer object is not a byte array,
                // and that exception is handled like any other failure.
                aryDecryBytes = (byte[])readBinFormatter.Deserialize(fs);

                aryDecryBytes = byte_DecryptData(aryDecryBytes);


                using (MemoryStream ms = new MemoryStream())
                {
                    IFormatter formatter = new BinaryFormatter();

                    ms.Write(aryDecryBytes, 0, aryDecryBytes.Length);
                    // Rewinds the stream after writing. Otherwise Deserialize would start reading
                    // at the end and find no data.
                    ms.Seek(0, SeekOrigin.Begin);
                    m_RMA_Error_DB_Under_Check = (List<RMA_Error_Data>)formatter.Deserialize(ms);
                }
            }
            _ErrorMessage = string.Empty;
            return true;
        }
        catch (Exception _e)
        {
            // The full ToString text, stack trace included, is passed back so the caller can show
            // where loading failed.
            _ErrorMessage = _e.ToString();
            return false;
        }

    }

   

    /// <summary>
    /// Parses comma-separated rule text. The first row names the columns, and each later row
    /// becomes one record whose fields are chosen by the position at which each known header
    /// appeared. Column order in the file is therefore free, and unrecognised columns are ignored.
    /// The call fails if there are fewer than two rows, if a required header is absent, or if no
    /// row survives the scope filter. In each failure case the rule table is left empty, because
    /// both lists are cleared first.
    /// </summary>
    public bool ParseRules(string _InputData, out string _ErrorMessage, Logger _form)
    {
        m_RMA_Error_DB_Under_Check.Clear();
        m_RMA_Error_DB.Clear();
        // Every occurrence of one string-table token is removed from the whole text before rows
        // are split on '\n'. Cells are later split on plain commas with no quoting, so a value
        // containing a comma shifts every later cell of that row one column to the right.
        string _InputData_trimed = _InputData.Replace(StringTable2.fan(2026731716), string.Empty);
        int col_idx;

        string[] arySplitData;
        string[] aryRow = _InputData_trimed.Split('\n');

        // A header plus at least one more row is required. A header line ending in a newline
        // already splits into two rows and passes this check. Its empty second row is then parsed
        // like any other row and becomes a record built from at most one empty cell.
        if (aryRow.Count() < 2)
        {
            _ErrorMessage = StringTable2.fan(2026795240);
            return false;
        }

        // Every column position starts at -1, meaning not found. No real column index is negative,
        // so a field whose header is absent is never filled in the row loop below.
        int idx_ASSERT_NUMBER = -1, idx_ASSERT_IDX_FW_FIX_VERSION = -1, idx_ASSERT_KNOWN_FW_VERSION = -1, idx_ASSERT_IDX_FW_FIX_VERSION_MEET_CNT = -1;

        int idx_WRITE_PROTECT=-1, idx_WRITE_PROTEC_KNOWN_FW_VERSION=-1;

        int idx_LATER_BAD_BLOCK=-1, idx_ASSERT_LATER_BAD_BLOCK=-1;

        int idx_ERROR_CODE=-1 , idx_ROOT_CAUSE=-1 , idx_MESSAGE=-1 , idx_ISSUE=-1 , idx_PRIORITY =-1 , idx_ERROR_COLOR=-1, idx_REQUIRE_SCOPE=-1;

        int idx_CE_LOST = -1;



        string[] asSplitData = aryRow[0].Split(',');
        // Each header cell is trimmed and upper-cased before comparison. Most string-table tokens
        // are compared exactly as stored, so they match only if they are already in upper case.
        // The two tokens compared with an extra ToUpper match whatever their stored case.
        for (int header_idx = 0; header_idx < asSplitData.Length; header_idx++)
        {
            string _SplitData = asSplitData[header_idx];
            // The first two tests are separate ifs, and the else-if chain begins with the third. A
            // cell matching one of the first two tokens is still compared against the rest of the
            // chain. If a header name appears twice, the later column wins, because the stored
            // index is simply overwritten.
            if (_SplitData.Trim().ToUpper() == StringTable2.fan(2026795056))
                idx_ASSERT_NUMBER = header_idx;
            if (_SplitData.Trim().ToUpper() == StringTable2.fan(2026795042))
                idx_ASSERT_IDX_FW_FIX_VERSION = header_idx;
            if (_SplitData.Trim().ToUpper() == StringTable2.fan(2026795039))
                idx_ASSERT_IDX_FW_FIX_VERSION_MEET_CNT = header_idx;
            else if (_SplitData.Trim().ToUpper() == StringTable2.fan(2026795135))
                idx_ASSERT_KNOWN_FW_VERSION = header_idx;
            else if (_SplitData.Trim().ToUpper() == StringTable2.fan(2026795079))
                idx_WRITE_PROTECT = header_idx;
            else if (_SplitData.Trim().ToUpper() == StringTable2.fan(2026795443).ToUpper())
                idx_WRITE_PROTEC_KNOWN_FW_VERSION = header_idx;
            else if (_SplitData.Trim().ToUpper() == StringTable2.fan(2026795394))
                idx_CE_LOST = header_idx;
            else if (_SplitData.Trim().ToUpper() == StringTable2.fan(2026795504).ToUpper())
                idx_ASSERT_LATER_BAD_BLOCK = header_idx;
            else if (_SplitData.Trim().ToUpper() == StringTable2.fan(2026795473))
                idx_LATER_BAD_BLOCK = header_idx;
            else if (_SplitData.Trim().ToUpper() == StringTable2.fan(2026795471))
                idx_ERROR_CODE = header_idx;
            else if (_SplitData.Trim().ToUpper() == StringTable2.fan(2026795320))
                idx_ROOT_CAUSE = header_idx;
            else if (_SplitData.Trim().ToUpper() == StringTable2.fan(2026795305))
                idx_MESSAGE = header_idx;
            else if (_SplitData.Trim().ToUpper() == StringTable2.fan(2026795295))
                idx_ISSUE = header_idx;
            else if (_SplitData.Trim().ToUpper() == StringTable2.fan(2026795267))
                idx_PRIORITY = header_idx;
            else if (_SplitData.Trim().ToUpper() == StringTable2.fan(2026795378))
                idx_ERROR_COLOR = header_idx;
            else if (_SplitData.Trim().ToUpper() == StringTable2.fan(2026795366))
                idx_REQUIRE_SCOPE = header_idx;

          
          
        }



        // Only these seven columns are required. Every other recognised column is optional and
        // leaves its record field at the value a new record starts with.
        if (idx_ASSERT_NUMBER == -1 || idx_WRITE_PROTECT == -1 || idx_CE_LOST == -1 || idx_ERROR_CODE == -1 || idx_MESSAGE == -1 || idx_PRIORITY == -1 || idx_ERROR_COLOR == -1)
        {
            // Lists every missing column at once, by appending one token for each absent header. A
            // file missing both the priority and the colour columns reports both in one message.
            _ErrorMessage = StringTable2.fan(2026795349);
            if (idx_ASSERT_NUMBER == -1) _ErrorMessage += StringTable2.fan(2026794685);
            if (idx_WRITE_PROTECT == -1) _ErrorMessage += StringTable2.fan(2026794646);
            if (idx_CE_LOST == -1) _ErrorMessage += StringTable2.fan(2026794639);
            if (idx_ERROR_CODE == -1) _ErrorMessage += StringTable2.fan(2026794746);
            if (idx_MESSAGE == -1) _ErrorMessage += StringTable2.fan(2026794704);
            if (idx_PRIORITY == -1) _ErrorMessage += StringTable2.fan(2026794700);
            if (idx_ERROR_COLOR == -1) _ErrorMessage += StringTable2.fan(2026794553);
            return false;
        }



        string[] aryRow_Data;
        // Declared outside the row loop, so it must be reset after each skipped row. The reset
        // below stops one skipped row from dropping every row after it.
        bool bool_should_skip_this_row = false;

        for (int _row_idx = 1; _row_idx < aryRow.Count(); _row_idx++)
        {
            // A fresh record for each row, so no value carries over between rows. A field whose
            // column is absent, or whose cell fails to parse, keeps the value the constructor gave
            // it.
            RMA_Error_Data _Record = new RMA_Error_Data();

            aryRow_Data = aryRow[_row_idx].Split(',');

            // Cells are visited left to right and each one is tested against the known positions.
            // A row shorter than the header leaves its trailing fields unset. Cells past the last
            // header column never equal any stored position, so they are ignored.
            for (col_idx = 0; col_idx < aryRow_Data.Count(); col_idx++)
            {

                // Cells are not trimmed, but UInt16.TryParse accepts surrounding white space, so "
                // 12" still gives 12.
                if (col_idx == idx_ASSERT_NUMBER)
                {
                    UInt16 _Result = 0;
                    // A value from 0 to 65535 becomes the assert number. Otherwise, if the
                    // upper-cased cell equals either of two tokens, the rule is flagged as a
                    // wildcard, which MatchAssertNumber's third pass uses. Anything else, such as
                    // "70000" or a blank cell, sets neither field.
                    if (UInt16.TryParse(aryRow_Data[col_idx], out _Result))
                    {
                        _Record.AssertNumber = _Result;
                    }
                    else if (aryRow_Data[col_idx].ToUpper() == StringTable2.fan(2026794539) || aryRow_Data[col_idx].ToUpper() == StringTable2.fan(2026794527))
                    {
                        _Record.AssertUnknown = true;
                    }
                }
                else if (col_idx == idx_ASSERT_IDX_FW_FIX_VERSION)
                {
                    // Version strings are cut to at most 12 characters: "ABCDEFGHIJKLMN" (14
                    // characters) is stored as "ABCDEFGHIJKL". Shorter values, including an empty
                    // cell, are stored unchanged.
                    if (aryRow_Data[col_idx].Count() > 12)
                        _Record.AssertFWFixVersion = aryRow_Data[col_idx].Substring(0, 12);
                    else
                        _Record.AssertFWFixVersion = aryRow_Data[col_idx];
                }
                else if (col_idx == idx_ASSERT_IDX_FW_FIX_VERSION_MEET_CNT)
                {
                    // This count sets how many leading characters MatchAssertNumber compares, and
                    // it is passed on to LabelExporter.IsOlderThanFix. A non-numeric cell or a
                    // value outside 0 to 255 leaves the field unset.
                    byte _Result = 0;
                    if (byte.TryParse(aryRow_Data[col_idx], out _Result))
                    {
                        _Record.AssertFWFixVersionMeetCnt = _Result;
                    }
                }
                else if (col_idx == idx_ASSERT_KNOWN_FW_VERSION)
                {
                    if (aryRow_Data[col_idx].Count() > 12)
                        _Record.AssertKnownFWVersion = aryRow_Data[col_idx].Substring(0, 12);
                    else
                        _Record.AssertKnownFWVersion = aryRow_Data[col_idx];
                }
                else if (col_idx == idx_WRITE_PROTECT)
                {
                    // Follows the same scheme as the assert column. A byte value sets the count to
                    // match, and either of the same two tokens marks the rule for
                    // MatchWriteProtect's fallback pass.
                    byte _Result = 0;
                    if (byte.TryParse(aryRow_Data[col_idx], out _Result))
                    {
                        _Record.WriteProtect = _Result;
                    }
                    else if (aryRow_Data[col_idx].ToUpper() == StringTable2.fan(2026794539) || aryRow_Data[col_idx].ToUpper() == StringTable2.fan(2026794527))
                    {
                        _Record.WriteProtectUnknown = true;
                    }
                }
                else if (col_idx == idx_WRITE_PROTEC_KNOWN_FW_VERSION)
                {
                    // Truncated to 12 characters like the other version columns. Within this
                    // class, no method reads this field after parsing.
                    if (aryRow_Data[col_idx].Count() > 12)
                        _Record.WriteProtecKnownFWVersion = aryRow_Data[col_idx].Substring(0, 12);
                    else
                        _Record.WriteProtecKnownFWVersion = aryRow_Data[col_idx];
                }
                else if (col_idx == idx_CE_LOST)
                {
                    // Any non-empty cell, even "0" or a single space, marks the rule for
                    // MatchCELost. Only an empty cell leaves the flag false.
                    _Record.CELost = aryRow_Data[col_idx] != string.Empty;
                }
                else if (col_idx == idx_ASSERT_LATER_BAD_BLOCK)
                {
                    // Uses the same non-empty test: any content at all puts the rule into
                    // MatchAssertAndLaterBadBlock.
                    _Record.IsCheckAssertAndLaterBadBlock = aryRow_Data[col_idx] != string.Empty;
                }
                else if (col_idx == idx_LATER_BAD_BLOCK)
                {
                    UInt16 _Result;
                    // The check is switched on only when the cell parses, so a blank or
                    // non-numeric cell keeps the rule out of MatchLaterBadBlock. For "3",
                    // IsCheckLaterBadBlock becomes true and LaterBadBlock becomes 3, so any count
                    // above 3 matches.
                    if (UInt16.TryParse(aryRow_Data[col_idx], out _Result))
                    {
                        _Record.IsCheckLaterBadBlock = true;
                        _Record.LaterBadBlock = _Result;
                    }
                }
                else if (col_idx == idx_ERROR_CODE)
                {
                    // Text columns are stored exactly as written, with no trimming. Leading spaces
                    // after a comma become part of the value.
                    _Record.ErrorCode = aryRow_Data[col_idx];
                }
                else if (col_idx == idx_ROOT_CAUSE)
                {
                    _Record.RootCause = aryRow_Data[col_idx];
                }
                else if (col_idx == idx_MESSAGE)
                {
                    _Record.Message = aryRow_Data[col_idx];
                }
                else if (col_idx == idx_ISSUE)
                {
                    _Record.Issue = aryRow_Data[col_idx];
                }
                else if (col_idx == idx_PRIORITY)
                {
                    byte _Result;
                    // Smaller numbers win in TakeTopError. A non-numeric cell or a value above 255
                    // leaves Priority at whatever a new record holds.
                    if (byte.TryParse(aryRow_Data[col_idx], out _Result))
                    {
                        _Record.Priority = _Result;
                    }
                }
                else if (col_idx == idx_ERROR_COLOR)
                {
                    // Stored verbatim and passed through untouched to whatever reads the chosen
                    // record.
                    _Record.ErrorColor = aryRow_Data[col_idx];
                    
                }
                else if (col_idx == idx_REQUIRE_SCOPE)
                {
                    // A non-empty scope cell keeps the row only when the logger's Text contains
                    // that cell as an ordinal, case-sensitive substring. For the cell "AB", Text
                    // "XABY" keeps the row and "xaby" drops it. An empty cell keeps the row for
                    // every logger. The break leaves later cells unread, which makes no difference
                    // because the record is discarded.
                    if (aryRow_Data[col_idx] != string.Empty && !_form.Text.Contains(aryRow_Data[col_idx]))
                    {
                        bool_should_skip_this_row = true;
                        break;
                    }
                }
            }

            // Clears the flag for the next row. The skipped record is dropped and nothing else
            // refers to it.
            if (bool_should_skip_this_row)
                bool_should_skip_this_row = false;
            else
                m_RMA_Error_DB_Under_Check.Add(_Record);
        }

        // Reached when every data row was dropped by the scope column. The rule table is then
        // empty as well.
        if (m_RMA_Error_DB_Under_Check.Count == 0)
        {
            _ErrorMessage = StringTable2.fan(2026794509);
            return false;
        }

        _ErrorMessage = string.Empty;
        return true;

    }

    /// <summary>
    /// Writes the current rule table, not the results, to the fixed string-table path that
    /// LoadSerialized reads. The list is serialized to memory, encrypted, and the resulting byte
    /// array is serialized again into the file. Every record type must be serializable by
    /// BinaryFormatter; otherwise Serialize throws, and the method returns false with the exception
    /// text.
    /// </summary>
    public bool SaveSerialized(string _DB_Backup_FilePath, out string _ErrorMessage)
    {

        try
        {
            using (MemoryStream ms = new MemoryStream())
            {
                IFormatter formatter = new BinaryFormatter();

                formatter.Serialize(ms, m_RMA_Error_DB_Under_Check);
                ms.Seek(0, SeekOrigin.Begin);
                // Uses the same string-table path as LoadSerialized. FileMode.Create replaces any
                // earlier file at that path.
                using (FileStream fs = new FileStream(StringTable2.fan(2026795254), FileMode.Create))
                {
                    BinaryFormatter formatter1 = new BinaryFormatter();
                    // The ciphertext is written as one byte[] object, so LoadSerialized can read
                    // it back with a single Deserialize call and a cast.
                    formatter1.Serialize(fs, byte_CryptData(ms.ToArray()));
                }
            }
            _ErrorMessage = string.Empty;
            return true;
        }
        catch (Exception _e)
        {
            _ErrorMessage = _e.ToString();
            return false;
        }
    }

    /// <summary>
    /// Looks for a rule matching an assert number in three passes and stops at the first hit, which
    /// it adds to the result list. Pass one accepts rules with a known version whose leading
    /// characters match the device version. Pass two accepts rules carrying a fix version for which
    /// LabelExporter.IsOlderThanFix returns true, or rules carrying neither version. Pass three
    /// accepts the first wildcard rule.
    /// </summary>
    public bool MatchAssertNumber(UInt16 _AssertNumber, string _AssertFWVersion)
    {
        // Zero counts as no assert, so it returns false before any pass, including the wildcard
        // pass.
        if (_AssertNumber == 0)
            return false;

        foreach (RMA_Error_Data _RMA_Error_DB_Under_Check_Member in m_RMA_Error_DB_Under_Check)
        {
            if (_RMA_Error_DB_Under_Check_Member.AssertNumber == _AssertNumber && _RMA_Error_DB_Under_Check_Member.AssertKnownFWVersion != string.Empty)
            {
                bool _should_break = true;
                // With a count of 0 the loop body never runs and _should_break stays true, so any
                // rule with this number and a non-empty known version matches. With a count of 3,
                // "ABC123" against "ABX999" differs at the third character and the rule is passed
                // over. Both strings need at least that many characters, or the indexer throws
                // IndexOutOfRangeException.
                for (int eachByteRecordInSequence = 0; eachByteRecordInSequence < _RMA_Error_DB_Under_Check_Member.AssertFWFixVersionMeetCnt; eachByteRecordInSequence++)
                {
                    _should_break &= (_AssertFWVersion[eachByteRecordInSequence] == _RMA_Error_DB_Under_Check_Member.AssertKnownFWVersion[eachByteRecordInSequence]);
                }

                if (_should_break)
                {
                    m_RMA_Error_DB.Add(_RMA_Error_DB_Under_Check_Member);
                    return true;
                }
            }

        }

        foreach (RMA_Error_Data _RMA_Error_DB_Under_Check_Member in m_RMA_Error_DB_Under_Check)
        {
            if (_RMA_Error_DB_Under_Check_Member.AssertNumber == _AssertNumber)
            {

                // If IsOlderThanFix returns false, the rule is skipped with continue, so a later
                // rule with the same number can still match. A rule with a known version but no
                // fix version fails both branches here and is never taken in this pass.
                if (_RMA_Error_DB_Under_Check_Member.AssertFWFixVersion != string.Empty)
                {
                    if (LabelExporter.IsOlderThanFix(_AssertFWVersion, _RMA_Error_DB_Under_Check_Member.AssertFWFixVersion, _RMA_Error_DB_Under_Check_Member.AssertFWFixVersionMeetCnt) == false)
                        continue;
                    else
                    {
                        m_RMA_Error_DB.Add(_RMA_Error_DB_Under_Check_Member);
                        return true;
                    }

                }
                else if (_RMA_Error_DB_Under_Check_Member.AssertFWFixVersion == string.Empty && _RMA_Error_DB_Under_Check_Member.AssertKnownFWVersion == string.Empty )
                {
                    m_RMA_Error_DB.Add(_RMA_Error_DB_Under_Check_Member);
                    return true;
                }
            }
        }

        // Third pass: takes the first wildcard rule and edits that object in the rule table
        // itself. Every occurrence of a token in its Message becomes the decimal number, and its
        // AssertNumber is overwritten. After one such match the token is gone from that rule's
        // message. A later call with another number still takes the rule here, but its text keeps
        // the first number.
        if (_AssertNumber != 0)
        {
            foreach (RMA_Error_Data _RMA_Error_DB_Under_Check_Member in m_RMA_Error_DB_Under_Check)
            {
                if (_RMA_Error_DB_Under_Check_Member.AssertUnknown)
                {
                    _RMA_Error_DB_Under_Check_Member.Message = _RMA_Error_DB_Under_Check_Member.Message.Replace(StringTable2.fan(2026794583), _AssertNumber.ToString());
                    _RMA_Error_DB_Under_Check_Member.AssertNumber = _AssertNumber;
                    m_RMA_Error_DB.Add(_RMA_Error_DB_Under_Check_Member);
                    return true;
                }
            }
        }

        return false;
        
    }


    /// <summary>
    /// Runs two passes over the rule table. The first takes the earliest rule whose WriteProtect
    /// equals the count exactly. The second takes the earliest rule flagged as unknown write
    /// protect. A count of 0 returns false before either pass, so a rule whose WriteProtect is 0 is
    /// never taken.
    /// </summary>
    public bool MatchWriteProtect(byte _WriteProtectCnt, string _AssertFWVersion)
    {
        if (_WriteProtectCnt == 0)
            return false;

        foreach (RMA_Error_Data _RMA_Error_DB_Under_Check_Member in m_RMA_Error_DB_Under_Check)
        {
            if (_RMA_Error_DB_Under_Check_Member.WriteProtect == _WriteProtectCnt)
            {
                m_RMA_Error_DB.Add(_RMA_Error_DB_Under_Check_Member);
                return true;
            }
        }

        if (_WriteProtectCnt != 0)
        {
            foreach (RMA_Error_Data _RMA_Error_DB_Under_Check_Member in m_RMA_Error_DB_Under_Check)
            {
                if (_RMA_Error_DB_Under_Check_Member.WriteProtectUnknown)
                {
                    m_RMA_Error_DB.Add(_RMA_Error_DB_Under_Check_Member);
                    return true;
                }
            }
        }


        return false;

    }

    /// <summary>
    /// Takes no reading, so whether the condition applies is decided before the call. It adds the
    /// earliest rule flagged CELost and returns false when no rule carries the flag.
    /// </summary>
    public bool MatchCELost()
    {
        foreach (RMA_Error_Data _RMA_Error_DB_Under_Check_Member in m_RMA_Error_DB_Under_Check)
        {
            if (_RMA_Error_DB_Under_Check_Member.CELost)
            {
                m_RMA_Error_DB.Add(_RMA_Error_DB_Under_Check_Member);
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Requires a nonzero assert number and at least one nonzero entry among the first 64 of
    /// _LaterBadBlock. It then takes the earliest rule flagged in the assert-and-later-bad-block
    /// column. The assert number is not compared with any rule's AssertNumber; it only has to be
    /// nonzero.
    /// </summary>
    public bool MatchAssertAndLaterBadBlock(UInt16 _AssertNumber, UInt64[] _LaterBadBlock)
    {
        if (_AssertNumber == 0)
            return false;

        bool _areBadBlockUsed = false;

        // The scan stops at the first nonzero entry. If the array has fewer than 64 elements and
        // all of them are zero, the scan runs past the end and throws IndexOutOfRangeException.
        for (int idx = 0; idx < 64; idx++)
        {
            if (_LaterBadBlock[idx] > 0)
            {
                _areBadBlockUsed = true;
                break;
            }
        }

        if (_areBadBlockUsed == false)
            return false;

        foreach (RMA_Error_Data _RMA_Error_DB_Under_Check_Member in m_RMA_Error_DB_Under_Check)
        {
            if (_RMA_Error_DB_Under_Check_Member.IsCheckAssertAndLaterBadBlock)
            {
                m_RMA_Error_DB.Add(_RMA_Error_DB_Under_Check_Member);
                return true;
            }
        }

        return false;

       
    }

    /// <summary>
    /// Goes through the rules with a parsed threshold in file order and scans the first 64 entries
    /// of each for one strictly above LaterBadBlock. With a threshold of 3, an entry of 4 matches
    /// and an entry of 3 does not. The first rule that any entry exceeds is added, so a lower
    /// threshold on a later row is never reached.
    /// </summary>
    public bool MatchLaterBadBlock(UInt64[] _LaterBadBlock)
    {
        foreach (RMA_Error_Data _RMA_Error_DB_Under_Check_Member in m_RMA_Error_DB_Under_Check)
        {
            if (_RMA_Error_DB_Under_Check_Member.IsCheckLaterBadBlock)
            {
                for (int idx = 0; idx < 64; idx++)
                {
                    if(_LaterBadBlock[idx] > _RMA_Error_DB_Under_Check_Member.LaterBadBlock)
                    {
                        m_RMA_Error_DB.Add(_RMA_Error_DB_Under_Check_Member);
                        return true;
                    }
                }
            }
        }

        return false;
       


    }

    /// <summary>
    /// Compares controller counters with fixed limits and builds a new record for each limit that
    /// is exceeded. Only the candidate with the smallest priority is added to the result list. The
    /// others stay in a local list and are discarded. Loaded rules play no part here, and if no
    /// limit is exceeded nothing is added.
    /// </summary>
    public bool CollectThresholdErrors(ControllerStatus _CounterVales, UInt32 _Timing)
    {
       List<RMA_Error_Data> _local_RMA_DB = new List<RMA_Error_Data>();
        RMA_Error_Data _RMA_from_FW_Counter;

        // Limits are strict: a counter of 5 creates a candidate and 4 does not. The checks from
        // here through Word14 share one error code and colour, and all rank at priority 11.
        if (_CounterVales.Word01 > 4)
        {
            _RMA_from_FW_Counter = new RMA_Error_Data();
            _RMA_from_FW_Counter.ErrorCode = StringTable2.fan(2026794584);
            _RMA_from_FW_Counter.ErrorColor =StringTable2.fan(2026687601);
            _RMA_from_FW_Counter.Message = string.Format(StringTable2.fan(2026794572),_CounterVales.Word01);
            _RMA_from_FW_Counter.Priority = 11;
            _local_RMA_DB.Add(_RMA_from_FW_Counter);
        }
        if (_CounterVales.Word02 > 4)
        {
            _RMA_from_FW_Counter = new RMA_Error_Data();
            _RMA_from_FW_Counter.ErrorCode = StringTable2.fan(2026794584);
            _RMA_from_FW_Counter.ErrorColor =StringTable2.fan(2026687601);
            _RMA_from_FW_Counter.Message = string.Format(StringTable2.fan(2026794924),_CounterVales.Word02);
            _RMA_from_FW_Counter.Priority = 11;
            _local_RMA_DB.Add(_RMA_from_FW_Counter);
        }
        if (_CounterVales.Word04 > 4)
        {
            _RMA_from_FW_Counter = new RMA_Error_Data();
            _RMA_from_FW_Counter.ErrorCode = StringTable2.fan(2026794584);
            _RMA_from_FW_Counter.ErrorColor =StringTable2.fan(2026687601);
            _RMA_from_FW_Counter.Message = string.Format(StringTable2.fan(2026794892),_CounterVales.Word04);
            _RMA_from_FW_Counter.Priority = 11;
            _local_RMA_DB.Add(_RMA_from_FW_Counter);
        }
        if (_CounterVales.Word05 > 4)
        {
            _RMA_from_FW_Counter = new RMA_Error_Data();
            _RMA_from_FW_Counter.ErrorCode = StringTable2.fan(2026794584);
            _RMA_from_FW_Counter.ErrorColor =StringTable2.fan(2026687601);
            _RMA_from_FW_Counter.Message = string.Format(StringTable2.fan(2026794984),_CounterVales.Word05);
            _RMA_from_FW_Counter.Priority = 11;
            _local_RMA_DB.Add(_RMA_from_FW_Counter);
        }
        if (_CounterVales.Word06 > 4)
        {
            _RMA_from_FW_Counter = new RMA_Error_Data();
            _RMA_from_FW_Counter.ErrorCode = StringTable2.fan(2026794584);
            _RMA_from_FW_Counter.ErrorColor =StringTable2.fan(2026687601);
            _RMA_from_FW_Counter.Message = string.Format(StringTable2.fan(2026794800),_CounterVales.Word06);
            _RMA_from_FW_Counter.Priority = 11;
            _local_RMA_DB.Add(_RMA_from_FW_Counter);
        }
        if (_CounterVales.Word07 > 4)
        {
            _RMA_from_FW_Counter = new RMA_Error_Data();
            _RMA_from_FW_Counter.ErrorCode = StringTable2.fan(2026794584);
            _RMA_from_FW_Counter.ErrorColor =StringTable2.fan(2026687601);
            _RMA_from_FW_Counter.Message = string.Format(StringTable2.fan(2026794782),_CounterVales.Word07);
            _RMA_from_FW_Counter.Priority = 11;
            _local_RMA_DB.Add(_RMA_from_FW_Counter);
        }
        if (_CounterVales.Word08 > 4)
        {
            _RMA_from_FW_Counter = new RMA_Error_Data();
            _RMA_from_FW_Counter.ErrorCode = StringTable2.fan(2026794584);
            _RMA_from_FW_Counter.ErrorColor =StringTable2.fan(2026687601);
            _RMA_from_FW_Counter.Message = string.Format(StringTable2.fan(2026794853),_CounterVales.Word08);
            _RMA_from_FW_Counter.Priority = 11;
            _local_RMA_DB.Add(_RMA_from_FW_Counter);
        }
        if (_CounterVales.Word09 > 4)
        {
            _RMA_from_FW_Counter = new RMA_Error_Data();
            _RMA_from_FW_Counter.ErrorCode = StringTable2.fan(2026794584);
            _RMA_from_FW_Counter.ErrorColor =StringTable2.fan(2026687601);
            _RMA_from_FW_Counter.Message = string.Format(StringTable2.fan(2026794828),_CounterVales.Word09);
            _RMA_from_FW_Counter.Priority = 11;
            _local_RMA_DB.Add(_RMA_from_FW_Counter);
        }

        if (_CounterVales.Word11 > 4)
        {
            _RMA_from_FW_Counter = new RMA_Error_Data();
            _RMA_from_FW_Counter.ErrorCode = StringTable2.fan(2026794584);
            _RMA_from_FW_Counter.ErrorColor =StringTable2.fan(2026687601);
            _RMA_from_FW_Counter.Message = string.Format(StringTable2.fan(2026794155),_CounterVales.Word11);
            _RMA_from_FW_Counter.Priority = 11;
            _local_RMA_DB.Add(_RMA_from_FW_Counter);
        }

        if (_CounterVales.Word13 > 4)
        {
            _RMA_from_FW_Counter = new RMA_Error_Data();
            _RMA_from_FW_Counter.ErrorCode = StringTable2.fan(2026794584);
            _RMA_from_FW_Counter.ErrorColor =StringTable2.fan(2026687601);
            _RMA_from_FW_Counter.Message = string.Format(StringTable2.fan(2026794122),_CounterVales.Word13);
            _RMA_from_FW_Counter.Priority = 11;
            _local_RMA_DB.Add(_RMA_from_FW_Counter);
        }

        if (_CounterVales.Word14 > 4)
        {
            _RMA_from_FW_Counter = new RMA_Error_Data();
            _RMA_from_FW_Counter.ErrorCode = StringTable2.fan(2026794584);
            _RMA_from_FW_Counter.ErrorColor =StringTable2.fan(2026687601);
            _RMA_from_FW_Counter.Message = string.Format(StringTable2.fan(2026794217),_CounterVales.Word14);
            _RMA_from_FW_Counter.Priority = 11;
            _local_RMA_DB.Add(_RMA_from_FW_Counter);
        }
       
        // Limit 32 at priority 16: a value of 33 triggers and 32 does not. Because a higher number
        // ranks lower, these candidates lose to any priority-11 candidate above.
        if (_CounterVales.Word15 > 32)
        {
            _RMA_from_FW_Counter = new RMA_Error_Data();
            _RMA_from_FW_Counter.ErrorCode = StringTable2.fan(2026794190);
            _RMA_from_FW_Counter.ErrorColor =StringTable2.fan(2026687601);
            _RMA_from_FW_Counter.Message = string.Format(StringTable2.fan(2026794035),_CounterVales.Word15);
            _RMA_from_FW_Counter.Priority = 16;
            _local_RMA_DB.Add(_RMA_from_FW_Counter);
        }
        if (_CounterVales.Word16 > 32)
        {
            _RMA_from_FW_Counter = new RMA_Error_Data();
            _RMA_from_FW_Counter.ErrorCode = StringTable2.fan(2026794190);
            _RMA_from_FW_Counter.ErrorColor =StringTable2.fan(2026687601);
            _RMA_from_FW_Counter.Message = string.Format(StringTable2.fan(2026794002),_CounterVales.Word16);
            _RMA_from_FW_Counter.Priority = 16;
            _local_RMA_DB.Add(_RMA_from_FW_Counter);
        }
        // Counters above 1000 use their own code and colour. Priority 16 ties with Word15 and
        // Word16, and on a tie the candidate added first wins, so those two would be chosen ahead
        // of these.
        if (_CounterVales.Word17 > 1000)
        {
            _RMA_from_FW_Counter = new RMA_Error_Data();
            _RMA_from_FW_Counter.ErrorCode = StringTable2.fan(2026794097);
            _RMA_from_FW_Counter.ErrorColor =StringTable2.fan(2026794085);
            _RMA_from_FW_Counter.Message = string.Format(StringTable2.fan(2026794089),_CounterVales.Word17);
            _RMA_from_FW_Counter.Priority = 16;
            _local_RMA_DB.Add(_RMA_from_FW_Counter);
        }
        if (_CounterVales.Word18 > 1000)
        {
            _RMA_from_FW_Counter = new RMA_Error_Data();
            _RMA_from_FW_Counter.ErrorCode = StringTable2.fan(2026794097);
            _RMA_from_FW_Counter.ErrorColor =StringTable2.fan(2026794085);
            _RMA_from_FW_Counter.Message = string.Format(StringTable2.fan(2026794056),_CounterVales.Word18);
            _RMA_from_FW_Counter.Priority = 16;
            _local_RMA_DB.Add(_RMA_from_FW_Counter);
        }
        if (_CounterVales.Word19 > 1000)
        {
            _RMA_from_FW_Counter = new RMA_Error_Data();
            _RMA_from_FW_Counter.ErrorCode = StringTable2.fan(2026794097);
            _RMA_from_FW_Counter.ErrorColor =StringTable2.fan(2026794085);
            _RMA_from_FW_Counter.Message = string.Format(StringTable2.fan(2026794415),_CounterVales.Word19);
            _RMA_from_FW_Counter.Priority = 16;
            _local_RMA_DB.Add(_RMA_from_FW_Counter);
        }

        

        // Limit 4 at priority 11 with a different error code. These tie with the Word01 group and
        // win only if no earlier priority-11 candidate exists.
        if (_CounterVales.Word20 > 4)
        {
            _RMA_from_FW_Counter = new RMA_Error_Data();
            _RMA_from_FW_Counter.ErrorCode = StringTable2.fan(2026794382);
            _RMA_from_FW_Counter.ErrorColor =StringTable2.fan(2026687601);
            _RMA_from_FW_Counter.Message = string.Format(StringTable2.fan(2026794482),_CounterVales.Word20);
            _RMA_from_FW_Counter.Priority = 11;
            _local_RMA_DB.Add(_RMA_from_FW_Counter);
        }
        if (_CounterVales.Word21 > 4)
        {
            _RMA_from_FW_Counter = new RMA_Error_Data();
            _RMA_from_FW_Counter.ErrorCode = StringTable2.fan(2026794382);
            _RMA_from_FW_Counter.ErrorColor =StringTable2.fan(2026687601);
            _RMA_from_FW_Counter.Message = string.Format(StringTable2.fan(2026794462),_CounterVales.Word21);
            _RMA_from_FW_Counter.Priority = 11;
            _local_RMA_DB.Add(_RMA_from_FW_Counter);
        }
        if (_CounterVales.Word22 > 4)
        {
            _RMA_from_FW_Counter = new RMA_Error_Data();
            _RMA_from_FW_Counter.ErrorCode = StringTable2.fan(2026794382);
            _RMA_from_FW_Counter.ErrorColor =StringTable2.fan(2026687601);
            _RMA_from_FW_Counter.Message = string.Format(StringTable2.fan(2026794297),_CounterVales.Word22);
            _RMA_from_FW_Counter.Priority = 11;
            _local_RMA_DB.Add(_RMA_from_FW_Counter);
        }

       
        // Priority 17 is the lowest rank assigned in this method, so this candidate is chosen only
        // when it is the sole one, or ties only with later priority-17 candidates.
        if (_CounterVales.Word23 > 1000)
        {
            _RMA_from_FW_Counter = new RMA_Error_Data();
            _RMA_from_FW_Counter.ErrorCode = StringTable2.fan(2026794244);
            _RMA_from_FW_Counter.ErrorColor =StringTable2.fan(2026687601);
            _RMA_from_FW_Counter.Message = string.Format(StringTable2.fan(2026794248),_CounterVales.Word23);
            _RMA_from_FW_Counter.Priority = 17;
            _local_RMA_DB.Add(_RMA_from_FW_Counter);
        }
        
        // Word24 and Word25 reuse the first group's code, limit and priority 11.
        if (_CounterVales.Word24 > 4)
        {
            _RMA_from_FW_Counter = new RMA_Error_Data();
            _RMA_from_FW_Counter.ErrorCode = StringTable2.fan(2026794584);
            _RMA_from_FW_Counter.ErrorColor =StringTable2.fan(2026687601);
            _RMA_from_FW_Counter.Message = string.Format(StringTable2.fan(2026794351),_CounterVales.Word24);
            _RMA_from_FW_Counter.Priority = 11;
            _local_RMA_DB.Add(_RMA_from_FW_Counter);
        }
        if (_CounterVales.Word25 > 4)
        {
            _RMA_from_FW_Counter = new RMA_Error_Data();
            _RMA_from_FW_Counter.ErrorCode = StringTable2.fan(2026794584);
            _RMA_from_FW_Counter.ErrorColor =StringTable2.fan(2026687601);
            _RMA_from_FW_Counter.Message = string.Format(StringTable2.fan(2026794305),_CounterVales.Word25);
            _RMA_from_FW_Counter.Priority = 11;
            _local_RMA_DB.Add(_RMA_from_FW_Counter);
        }

        // Limit 32 at priority 16. Word28 and Word29 below carry their own code, and Word30 and
        // Word31 go back to Word26's code.
        if (_CounterVales.Word26 > 32)
        {
            _RMA_from_FW_Counter = new RMA_Error_Data();
            _RMA_from_FW_Counter.ErrorCode = StringTable2.fan(2026794190);
            _RMA_from_FW_Counter.ErrorColor =StringTable2.fan(2026687601);
            _RMA_from_FW_Counter.Message = string.Format(StringTable2.fan(2026793659),_CounterVales.Word26);
            _RMA_from_FW_Counter.Priority = 16;
            _local_RMA_DB.Add(_RMA_from_FW_Counter);
        }

        if (_CounterVales.Word28 > 32)
        {
            _RMA_from_FW_Counter = new RMA_Error_Data();
            _RMA_from_FW_Counter.ErrorCode = StringTable2.fan(2026793630);
            _RMA_from_FW_Counter.ErrorColor =StringTable2.fan(2026687601);
            _RMA_from_FW_Counter.Message = string.Format(StringTable2.fan(2026793602),_CounterVales.Word28);
            _RMA_from_FW_Counter.Priority = 16;
            _local_RMA_DB.Add(_RMA_from_FW_Counter);
        }

        if (_CounterVales.Word29 > 32)
        {
            _RMA_from_FW_Counter = new RMA_Error_Data();
            _RMA_from_FW_Counter.ErrorCode = StringTable2.fan(2026793630);
            _RMA_from_FW_Counter.ErrorColor =StringTable2.fan(2026687601);
            _RMA_from_FW_Counter.Message = string.Format(StringTable2.fan(2026793696),_CounterVales.Word29);
            _RMA_from_FW_Counter.Priority = 16;
            _local_RMA_DB.Add(_RMA_from_FW_Counter);
        }
        if (_CounterVales.Word30 > 32)
        {
            _RMA_from_FW_Counter = new RMA_Error_Data();
            _RMA_from_FW_Counter.ErrorCode = StringTable2.fan(2026794190);
            _RMA_from_FW_Counter.ErrorColor =StringTable2.fan(2026687601);
            _RMA_from_FW_Counter.Message = string.Format(StringTable2.fan(2026793670),_CounterVales.Word30);
            _RMA_from_FW_Counter.Priority = 16;
            _local_RMA_DB.Add(_RMA_from_FW_Counter);
        }
        if (_CounterVales.Word31 > 32)
        {
            _RMA_from_FW_Counter = new RMA_Error_Data();
            _RMA_from_FW_Counter.ErrorCode = StringTable2.fan(2026794190);
            _RMA_from_FW_Counter.ErrorColor =StringTable2.fan(2026687601);
            _RMA_from_FW_Counter.Message = string.Format(StringTable2.fan(2026793508),_CounterVales.Word31);
            _RMA_from_FW_Counter.Priority = 16;
            _local_RMA_DB.Add(_RMA_from_FW_Counter);
        }

        // Limit 1000 at priority 17, with the same code as Word23.
        if (_CounterVales.Word32 > 1000)
        {
            _RMA_from_FW_Counter = new RMA_Error_Data();
            _RMA_from_FW_Counter.ErrorCode = StringTable2.fan(2026794244);
            _RMA_from_FW_Counter.ErrorColor =StringTable2.fan(2026687601);
            _RMA_from_FW_Counter.Message = string.Format(StringTable2.fan(2026793498),_CounterVales.Word32);
            _RMA_from_FW_Counter.Priority = 17;
            _local_RMA_DB.Add(_RMA_from_FW_Counter);
        }
        if (_CounterVales.Word33 > 1000)
        {
            _RMA_from_FW_Counter = new RMA_Error_Data();
            _RMA_from_FW_Counter.ErrorCode = StringTable2.fan(2026794244);
            _RMA_from_FW_Counter.ErrorColor =StringTable2.fan(2026687601);
            _RMA_from_FW_Counter.Message = string.Format(StringTable2.fan(2026793581),_CounterVales.Word33);
            _RMA_from_FW_Counter.Priority = 17;
            _local_RMA_DB.Add(_RMA_from_FW_Counter);
        }
        if (_CounterVales.Word34 > 1000)
        {
            _RMA_from_FW_Counter = new RMA_Error_Data();
            _RMA_from_FW_Counter.ErrorCode = StringTable2.fan(2026794244);
            _RMA_from_FW_Counter.ErrorColor =StringTable2.fan(2026687601);
            _RMA_from_FW_Counter.Message = string.Format(StringTable2.fan(2026793904),_CounterVales.Word34);
            _RMA_from_FW_Counter.Priority = 17;
            _local_RMA_DB.Add(_RMA_from_FW_Counter);
        }
        if (_CounterVales.Word35 > 1000)
        {
            _RMA_from_FW_Counter = new RMA_Error_Data();
            _RMA_from_FW_Counter.ErrorCode = StringTable2.fan(2026794244);
            _RMA_from_FW_Counter.ErrorColor =StringTable2.fan(2026687601);
            _RMA_from_FW_Counter.Message = string.Format(StringTable2.fan(2026793875),_CounterVales.Word35);
            _RMA_from_FW_Counter.Priority = 17;
            _local_RMA_DB.Add(_RMA_from_FW_Counter);
        }


        // Limit 4 at priority 11 with the first group's code.
        if (_CounterVales.Word36 > 4)
        {
            _RMA_from_FW_Counter = new RMA_Error_Data();
            _RMA_from_FW_Counter.ErrorCode = StringTable2.fan(2026794584);
            _RMA_from_FW_Counter.ErrorColor =StringTable2.fan(2026687601);
            _RMA_from_FW_Counter.Message = string.Format(StringTable2.fan(2026793982),_CounterVales.Word36);
            _RMA_from_FW_Counter.Priority = 11;
            _local_RMA_DB.Add(_RMA_from_FW_Counter);
        }

        if (_CounterVales.Word37 > 4)
        {
            _RMA_from_FW_Counter = new RMA_Error_Data();
            _RMA_from_FW_Counter.ErrorCode = StringTable2.fan(2026794584);
            _RMA_from_FW_Counter.ErrorColor =StringTable2.fan(2026687601);
            _RMA_from_FW_Counter.Message = string.Format(StringTable2.fan(2026793947),_CounterVales.Word37);
            _RMA_from_FW_Counter.Priority = 11;
            _local_RMA_DB.Add(_RMA_from_FW_Counter);
        }
        // Limit 8 at priority 12, so a hit here beats every priority-16 or 17 candidate but loses
        // to any priority-11 one.
        if (_CounterVales.Word38 > 8)
        {
            _RMA_from_FW_Counter = new RMA_Error_Data();
            _RMA_from_FW_Counter.ErrorCode = StringTable2.fan(2026794382);
            _RMA_from_FW_Counter.ErrorColor =StringTable2.fan(2026687601);
            _RMA_from_FW_Counter.Message = string.Format(StringTable2.fan(2026793767),_CounterVales.Word38);
            _RMA_from_FW_Counter.Priority = 12;
            _local_RMA_DB.Add(_RMA_from_FW_Counter);
        }
        if (_CounterVales.Word39 > 8)
        {
            _RMA_from_FW_Counter = new RMA_Error_Data();
            _RMA_from_FW_Counter.ErrorCode = StringTable2.fan(2026794382);
            _RMA_from_FW_Counter.ErrorColor =StringTable2.fan(2026687601);
            _RMA_from_FW_Counter.Message = string.Format(StringTable2.fan(2026793730),_CounterVales.Word39);
            _RMA_from_FW_Counter.Priority = 12;
            _local_RMA_DB.Add(_RMA_from_FW_Counter);
        }
        // Limit 32 at priority 16.
        if (_CounterVales.Word40 > 32)
        {
            _RMA_from_FW_Counter = new RMA_Error_Data();
            _RMA_from_FW_Counter.ErrorCode = StringTable2.fan(2026794190);
            _RMA_from_FW_Counter.ErrorColor =StringTable2.fan(2026687601);
            _RMA_from_FW_Counter.Message = string.Format(StringTable2.fan(2026793837),_CounterVales.Word40);
            _RMA_from_FW_Counter.Priority = 16;
            _local_RMA_DB.Add(_RMA_from_FW_Counter);
        }
        if (_CounterVales.Word41 > 32)
        {
            _RMA_from_FW_Counter = new RMA_Error_Data();
            _RMA_from_FW_Counter.ErrorCode = StringTable2.fan(2026794190);
            _RMA_from_FW_Counter.ErrorColor =StringTable2.fan(2026687601);
            _RMA_from_FW_Counter.Message = string.Format(StringTable2.fan(2026793802),_CounterVales.Word41);
            _RMA_from_FW_Counter.Priority = 16;
            _local_RMA_DB.Add(_RMA_from_FW_Counter);
        }

       


        // Checks every element of Padding, not a fixed count. Each element above 8 adds its own
        // priority-12 candidate, with its zero-based index as the first format argument. For
        // Padding {0, 9, 12}, indexes 1 and 2 add candidates, and index 1 is the one kept if
        // priority 12 is the best present.
        for (int eachUART = 0; eachUART < _CounterVales.Padding.Length; eachUART++)
        {
            if (_CounterVales.Padding[eachUART] > 8)
            {
                _RMA_from_FW_Counter = new RMA_Error_Data();
                _RMA_from_FW_Counter.ErrorCode = StringTable2.fan(2026794382);
                _RMA_from_FW_Counter.ErrorColor =StringTable2.fan(2026687601);
                _RMA_from_FW_Counter.Message = string.Format(StringTable2.fan(2026793111), eachUART , _CounterVales.Padding[eachUART]);
                _RMA_from_FW_Counter.Priority = 12;
                _local_RMA_DB.Add(_RMA_from_FW_Counter);
            }
        }


        // A zero divisor becomes 1 before the ratio checks, so each ratio below divides by at
        // least 1 and, when the value was zero, equals the counter itself. The assignment is made
        // on _CounterVales.
        if (_CounterVales.Word42 == 0)
            _CounterVales.Word42 = 1;


        // Fires on either a high ratio to Word42 or a high absolute count. With Word42 = 5, Word43
        // = 55 gives a ratio of 11 and fires even though 55 is under 100. With Word42 = 20, Word43
        // = 101 fires on the absolute limit alone.
        if (_CounterVales.Word43 / _CounterVales.Word42 > 10 || _CounterVales.Word43 > 100)
        {
            _RMA_from_FW_Counter = new RMA_Error_Data();
            _RMA_from_FW_Counter.ErrorCode = StringTable2.fan(2026793214);
            _RMA_from_FW_Counter.ErrorColor =StringTable2.fan(2026687601);
            _RMA_from_FW_Counter.Message = string.Format(StringTable2.fan(2026793187),_CounterVales.Word43,_CounterVales.Word42);
            _RMA_from_FW_Counter.Priority = 14;
            _local_RMA_DB.Add(_RMA_from_FW_Counter);
        }
        // Ratio limit 5 and absolute limit 50, as in the checks that follow. With Word42 = 4,
        // Word44 = 24 gives a ratio of 6 and fires.
        if (_CounterVales.Word44 / _CounterVales.Word42 > 5 || _CounterVales.Word44 > 50)
        {
            _RMA_from_FW_Counter = new RMA_Error_Data();
            _RMA_from_FW_Counter.ErrorCode = StringTable2.fan(2026793214);
            _RMA_from_FW_Counter.ErrorColor =StringTable2.fan(2026687601);
            _RMA_from_FW_Counter.Message = string.Format(StringTable2.fan(2026793082),_CounterVales.Word44,_CounterVales.Word42);
            _RMA_from_FW_Counter.Priority = 14;
            _local_RMA_DB.Add(_RMA_from_FW_Counter);
        }
        if (_CounterVales.Word45 / _CounterVales.Word42 > 5 || _CounterVales.Word45 > 50)
        {
            _RMA_from_FW_Counter = new RMA_Error_Data();
            _RMA_from_FW_Counter.ErrorCode = StringTable2.fan(2026793214);
            _RMA_from_FW_Counter.ErrorColor =StringTable2.fan(2026687601);
            _RMA_from_FW_Counter.Message = string.Format(StringTable2.fan(2026793357),_CounterVales.Word45,_CounterVales.Word42);
            _RMA_from_FW_Counter.Priority = 14;
            _local_RMA_DB.Add(_RMA_from_FW_Counter);
        }
        if (_CounterVales.Word46 / _CounterVales.Word42 > 5 || _CounterVales.Word46 > 50)
        {
            _RMA_from_FW_Counter = new RMA_Error_Data();
            _RMA_from_FW_Counter.ErrorCode = StringTable2.fan(2026793214);
            _RMA_from_FW_Counter.ErrorColor =StringTable2.fan(2026687601);
            _RMA_from_FW_Counter.Message = string.Format(StringTable2.fan(2026793262),_CounterVales.Word46,_CounterVales.Word42);
            _RMA_from_FW_Counter.Priority = 14;
            _local_RMA_DB.Add(_RMA_from_FW_Counter);
        }
        // Ranks at 6, the smallest priority this method assigns, so whenever this check fires its
        // candidate is the one added.
        if (_CounterVales.Word47  / _CounterVales.Word42 > 5 || _CounterVales.Word47  > 50)
        {
            _RMA_from_FW_Counter = new RMA_Error_Data();
            _RMA_from_FW_Counter.ErrorCode = StringTable2.fan(2026793214);
            _RMA_from_FW_Counter.ErrorColor =StringTable2.fan(2026687601);
            _RMA_from_FW_Counter.Message = string.Format(StringTable2.fan(2026792597),_CounterVales.Word47 ,_CounterVales.Word42);
            _RMA_from_FW_Counter.Priority = 6;
            _local_RMA_DB.Add(_RMA_from_FW_Counter);
        }

        if (_CounterVales.Word48 / _CounterVales.Word42 > 5 || _CounterVales.Word48 > 50)
        {
            _RMA_from_FW_Counter = new RMA_Error_Data();
            _RMA_from_FW_Counter.ErrorCode = StringTable2.fan(2026793214);
            _RMA_from_FW_Counter.ErrorColor = StringTable2.fan(2026687601);
            _RMA_from_FW_Counter.Message = string.Format(StringTable2.fan(2026792498),_CounterVales.Word48,_CounterVales.Word42);
            _RMA_from_FW_Counter.Priority = 14;
            _local_RMA_DB.Add(_RMA_from_FW_Counter);
        }
        // Uses looser limits for DoubleWord: a ratio above 50 or a count above 1000.
        if (_CounterVales.DoubleWord / _CounterVales.Word42 > 50 || _CounterVales.DoubleWord  > 1000)
        {
            _RMA_from_FW_Counter = new RMA_Error_Data();
            _RMA_from_FW_Counter.ErrorCode = StringTable2.fan(2026793214);
            _RMA_from_FW_Counter.ErrorColor =StringTable2.fan(2026687601);
            _RMA_from_FW_Counter.Message = string.Format(StringTable2.fan(2026792885),_CounterVales.DoubleWord ,_CounterVales.Word42);
            _RMA_from_FW_Counter.Priority = 14;
            _local_RMA_DB.Add(_RMA_from_FW_Counter);
        }

        // Word49 and Word50 use limit 100 at priority 15.
        if (_CounterVales.Word49 > 100)
        {
            _RMA_from_FW_Counter = new RMA_Error_Data();
            _RMA_from_FW_Counter.ErrorCode = StringTable2.fan(2026792901);
            _RMA_from_FW_Counter.ErrorColor =StringTable2.fan(2026687601);
            _RMA_from_FW_Counter.Message = string.Format(StringTable2.fan(2026792905), _CounterVales.Word49);
            _RMA_from_FW_Counter.Priority = 15;
            _local_RMA_DB.Add(_RMA_from_FW_Counter);
        }

        if (_CounterVales.Word50 > 100)
        {
            _RMA_from_FW_Counter = new RMA_Error_Data();
            _RMA_from_FW_Counter.ErrorCode = StringTable2.fan(2026792901);
            _RMA_from_FW_Counter.ErrorColor =StringTable2.fan(2026687601);
            _RMA_from_FW_Counter.Message = string.Format(StringTable2.fan(2026792724),_CounterVales.Word50);
            _RMA_from_FW_Counter.Priority = 15;
            _local_RMA_DB.Add(_RMA_from_FW_Counter);
        }


        // Skipped entirely when _Timing equals 5018. Otherwise the limit is inclusive: 388 fires
        // and 387 does not. These four checks share one code and colour at priority 13.
        if (_Timing != 5018 && _CounterVales.Word51 >= 388)
        {
            _RMA_from_FW_Counter = new RMA_Error_Data();
            _RMA_from_FW_Counter.ErrorCode = StringTable2.fan(2026792804);
            _RMA_from_FW_Counter.ErrorColor =StringTable2.fan(2026794085);
            _RMA_from_FW_Counter.Message = string.Format(StringTable2.fan(2026792808),_CounterVales.Word51);
            _RMA_from_FW_Counter.Priority = 13;
            _local_RMA_DB.Add(_RMA_from_FW_Counter);
        }

        // A lower-bound check, inclusive: 233 fires.
        if (_CounterVales.Word52 <= 233)
        {
            _RMA_from_FW_Counter = new RMA_Error_Data();
            _RMA_from_FW_Counter.ErrorCode = StringTable2.fan(2026792804);
            _RMA_from_FW_Counter.ErrorColor =StringTable2.fan(2026794085);
            _RMA_from_FW_Counter.Message = string.Format(StringTable2.fan(2026792122),_CounterVales.Word52);
            _RMA_from_FW_Counter.Priority = 13;
            _local_RMA_DB.Add(_RMA_from_FW_Counter);
        }

        // A strict upper bound: 364 fires and 363 does not.
        if (_CounterVales.Word53 > 363)
        {
            _RMA_from_FW_Counter = new RMA_Error_Data();
            _RMA_from_FW_Counter.ErrorCode = StringTable2.fan(2026792804);
            _RMA_from_FW_Counter.ErrorColor =StringTable2.fan(2026794085);
            _RMA_from_FW_Counter.Message = string.Format(StringTable2.fan(2026792075),_CounterVales.Word53);
            _RMA_from_FW_Counter.Priority = 13;
            _local_RMA_DB.Add(_RMA_from_FW_Counter);
        }

        // A strict lower bound: 232 fires and 233 does not, unlike the inclusive check on Word52.
        if (_CounterVales.Word54 < 233)
        {
            _RMA_from_FW_Counter = new RMA_Error_Data();
            _RMA_from_FW_Counter.ErrorCode = StringTable2.fan(2026792804);
            _RMA_from_FW_Counter.ErrorColor =StringTable2.fan(2026794085);
            _RMA_from_FW_Counter.Message = string.Format(StringTable2.fan(2026792155),_CounterVales.Word54);
            _RMA_from_FW_Counter.Priority = 13;
            _local_RMA_DB.Add(_RMA_from_FW_Counter);
        }

        
        


        // Picks the smallest Priority. The strict less-than keeps the earliest candidate on ties,
        // so candidates with priorities 11, 16 and 11 in that order select the first 11. Starting
        // from 255 would exclude a priority-255 candidate, but every candidate here has a smaller
        // value.
        int _idx = -1;
        byte _priority = 255;
        for (int where = 0; where < _local_RMA_DB.Count(); where++)
        {
            if (_local_RMA_DB[where].Priority < _priority)
            {
                _priority = _local_RMA_DB[where].Priority;
                _idx = where;
            }
        }

        // Only the winner reaches the shared result list. An empty candidate list leaves _idx at
        // -1 and adds nothing.
        if (_idx >= 0)
            m_RMA_Error_DB.Add(_local_RMA_DB[_idx]);

      
        return false;
    }



    /// <summary>
    /// Runs the same style of counter checks as the overload above and likewise adds only its best
    /// candidate to the result list. The checks end with Word50: nothing here tests Word51 to
    /// Word54, and nothing depends on a timing value.
    /// </summary>
    public bool CollectThresholdErrors(SmartLogPage2 _SmartLog, ControllerStatus _CounterVales)
    {
        List<RMA_Error_Data> _local_RMA_DB = new List<RMA_Error_Data>();
        RMA_Error_Data _RMA_from_FW_Counter;

        // Uses strict limits of 4 at priority 11 for this group. A counter of 5 creates a
        // candidate.
        if (_CounterVales.Word01 > 4)
        {
            _RMA_from_FW_Counter = new RMA_Error_Data();
            _RMA_from_FW_Counter.ErrorCode = StringTable2.fan(2026794584);
            _RMA_from_FW_Counter.ErrorColor =StringTable2.fan(2026687601);
            _RMA_from_FW_Counter.Message = string.Format(StringTable2.fan(2026794572),_CounterVales.Word01);
            _RMA_from_FW_Counter.Priority = 11;
            _local_RMA_DB.Add(_RMA_from_FW_Counter);
        }
        if (_CounterVales.Word02 > 4)
        {
            _RMA_from_FW_Counter = new RMA_Error_Data();
            _RMA_from_FW_Counter.ErrorCode = StringTable2.fan(2026794584);
            _RMA_from_FW_Counter.ErrorColor =StringTable2.fan(2026687601);
            _RMA_from_FW_Counter.Message = string.Format(StringTable2.fan(2026794924),_CounterVales.Word02);
            _RMA_from_FW_Counter.Priority = 11;
            _local_RMA_DB.Add(_RMA_from_FW_Counter);
        }
        if (_CounterVales.Word04 > 4)
        {
            _RMA_from_FW_Counter = new RMA_Error_Data();
            _RMA_from_FW_Counter.ErrorCode = StringTable2.fan(2026794584);
            _RMA_from_FW_Counter.ErrorColor =StringTable2.fan(2026687601);
            _RMA_from_FW_Counter.Message = string.Format(StringTable2.fan(2026794892),_CounterVales.Word04);
            _RMA_from_FW_Counter.Priority = 11;
            _local_RMA_DB.Add(_RMA_from_FW_Counter);
        }
        if (_CounterVales.Word05 > 4)
        {
            _RMA_from_FW_Counter = new RMA_Error_Data();
            _RMA_from_FW_Counter.ErrorCode = StringTable2.fan(2026794584);
            _RMA_from_FW_Counter.ErrorColor =StringTable2.fan(2026687601);
            _RMA_from_FW_Counter.Message = string.Format(StringTable2.fan(2026794984),_CounterVales.Word05);
            _RMA_from_FW_Counter.Priority = 11;
            _local_RMA_DB.Add(_RMA_from_FW_Counter);
        }
        if (_CounterVales.Word06 > 4)
        {
            _RMA_from_FW_Counter = new RMA_Error_Data();
            _RMA_from_FW_Counter.ErrorCode = StringTable2.fan(2026794584);
            _RMA_from_FW_Counter.ErrorColor =StringTable2.fan(2026687601);
            _RMA_from_FW_Counter.Message = string.Format(StringTable2.fan(2026794800),_CounterVales.Word06);
            _RMA_from_FW_Counter.Priority = 11;
            _local_RMA_DB.Add(_RMA_from_FW_Counter);
        }
        if (_CounterVales.Word07 > 4)
        {
            _RMA_from_FW_Counter = new RMA_Error_Data();
            _RMA_from_FW_Counter.ErrorCode = StringTable2.fan(2026794584);
            _RMA_from_FW_Counter.ErrorColor =StringTable2.fan(2026687601);
            _RMA_from_FW_Counter.Message = string.Format(StringTable2.fan(2026794782),_CounterVales.Word07);
            _RMA_from_FW_Counter.Priority = 11;
            _local_RMA_DB.Add(_RMA_from_FW_Counter);
        }
        if (_CounterVales.Word08 > 4)
        {
            _RMA_from_FW_Counter = new RMA_Error_Data();
            _RMA_from_FW_Counter.ErrorCode = StringTable2.fan(2026794584);
            _RMA_from_FW_Counter.ErrorColor =StringTable2.fan(2026687601);
            _RMA_from_FW_Counter.Message = string.Format(StringTable2.fan(2026794853),_CounterVales.Word08);
            _RMA_from_FW_Counter.Priority = 11;
            _local_RMA_DB.Add(_RMA_from_FW_Counter);
        }
        if (_CounterVales.Word09 > 4)
        {
            _RMA_from_FW_Counter = new RMA_Error_Data();
            _RMA_from_FW_Counter.ErrorCode = StringTable2.fan(2026794584);
            _RMA_from_FW_Counter.ErrorColor =StringTable2.fan(2026687601);
            _RMA_from_FW_Counter.Message = string.Format(StringTable2.fan(2026794828),_CounterVales.Word09);
            _RMA_from_FW_Counter.Priority = 11;
            _local_RMA_DB.Add(_RMA_from_FW_Counter);
        }

        if (_CounterVales.Word11 > 4)
        {
            _RMA_from_FW_Counter = new RMA_Error_Data();
            _RMA_from_FW_Counter.ErrorCode = StringTable2.fan(2026794584);
            _RMA_from_FW_Counter.ErrorColor =StringTable2.fan(2026687601);
            _RMA_from_FW_Counter.Message = string.Format(StringTable2.fan(2026794155),_CounterVales.Word11);
            _RMA_from_FW_Counter.Priority = 11;
            _local_RMA_DB.Add(_RMA_from_FW_Counter);
        }

        if (_CounterVales.Word13 > 4)
        {
            _RMA_from_FW_Counter = new RMA_Error_Data();
            _RMA_from_FW_Counter.ErrorCode = StringTable2.fan(2026794584);
            _RMA_from_FW_Counter.ErrorColor =StringTable2.fan(2026687601);
            _RMA_from_FW_Counter.Message = string.Format(StringTable2.fan(2026794122),_CounterVales.Word13);
            _RMA_from_FW_Counter.Priority = 11;
            _local_RMA_DB.Add(_RMA_from_FW_Counter);
        }

        if (_CounterVales.Word14 > 4)
        {
            _RMA_from_FW_Counter = new RMA_Error_Data();
            _RMA_from_FW_Counter.ErrorCode = StringTable2.fan(2026794584);
            _RMA_from_FW_Counter.ErrorColor =StringTable2.fan(2026687601);
            _RMA_from_FW_Counter.Message = string.Format(StringTable2.fan(2026794217),_CounterVales.Word14);
            _RMA_from_FW_Counter.Priority = 11;
            _local_RMA_DB.Add(_RMA_from_FW_Counter);
        }
        // Limit 32 at priority 16: a value of 33 triggers and 32 does not.
        if (_CounterVales.Word15 > 32)
        {
            _RMA_from_FW_Counter = new RMA_Error_Data();
            _RMA_from_FW_Counter.ErrorCode = StringTable2.fan(2026794190);
            _RMA_from_FW_Counter.ErrorColor =StringTable2.fan(2026687601);
            _RMA_from_FW_Counter.Message = string.Format(StringTable2.fan(2026794035),_CounterVales.Word15);
            _RMA_from_FW_Counter.Priority = 16;
            _local_RMA_DB.Add(_RMA_from_FW_Counter);
        }
        if (_CounterVales.Word16 > 32)
        {
            _RMA_from_FW_Counter = new RMA_Error_Data();
            _RMA_from_FW_Counter.ErrorCode = StringTable2.fan(2026794190);
            _RMA_from_FW_Counter.ErrorColor =StringTable2.fan(2026687601);
            _RMA_from_FW_Counter.Message = string.Format(StringTable2.fan(2026794002),_CounterVales.Word16);
            _RMA_from_FW_Counter.Priority = 16;
            _local_RMA_DB.Add(_RMA_from_FW_Counter);
        }
        // Limit 1000 with its own code and colour at priority 16. On ties, earlier candidates such
        // as Word15 are kept.
        if (_CounterVales.Word17 > 1000)
        {
            _RMA_from_FW_Counter = new RMA_Error_Data();
            _RMA_from_FW_Counter.ErrorCode = StringTable2.fan(2026794097);
            _RMA_from_FW_Counter.ErrorColor =StringTable2.fan(2026794085);
            _RMA_from_FW_Counter.Message = string.Format(StringTable2.fan(2026794089),_CounterVales.Word17);
            _RMA_from_FW_Counter.Priority = 16;
            _local_RMA_DB.Add(_RMA_from_FW_Counter);
        }
        if (_CounterVales.Word18 > 1000)
        {
            _RMA_from_FW_Counter = new RMA_Error_Data();
            _RMA_from_FW_Counter.ErrorCode = StringTable2.fan(2026794097);
            _RMA_from_FW_Counter.ErrorColor =StringTable2.fan(2026794085);
            _RMA_from_FW_Counter.Message = string.Format(StringTable2.fan(2026794056),_CounterVales.Word18);
            _RMA_from_FW_Counter.Priority = 16;
            _local_RMA_DB.Add(_RMA_from_FW_Counter);
        }
        if (_CounterVales.Word19 > 1000)
        {
            _RMA_from_FW_Counter = new RMA_Error_Data();
            _RMA_from_FW_Counter.ErrorCode = StringTable2.fan(2026794097);
            _RMA_from_FW_Counter.ErrorColor =StringTable2.fan(2026794085);
            _RMA_from_FW_Counter.Message = string.Format(StringTable2.fan(2026794415),_CounterVales.Word19);
            _RMA_from_FW_Counter.Priority = 16;
            _local_RMA_DB.Add(_RMA_from_FW_Counter);
        }
        if (_CounterVales.Word20 > 4)
        {
            _RMA_from_FW_Counter = new RMA_Error_Data();
            _RMA_from_FW_Counter.ErrorCode = StringTable2.fan(2026794382);
            _RMA_from_FW_Counter.ErrorColor =StringTable2.fan(2026687601);
            _RMA_from_FW_Counter.Message = string.Format(StringTable2.fan(2026794482),_CounterVales.Word20);
            _RMA_from_FW_Counter.Priority = 11;
            _local_RMA_DB.Add(_RMA_from_FW_Counter);
        }
        if (_CounterVales.Word21 > 4)
        {
            _RMA_from_FW_Counter = new RMA_Error_Data();
            _RMA_from_FW_Counter.ErrorCode = StringTable2.fan(2026794382);
            _RMA_from_FW_Counter.ErrorColor =StringTable2.fan(2026687601);
            _RMA_from_FW_Counter.Message = string.Format(StringTable2.fan(2026794462),_CounterVales.Word21);
            _RMA_from_FW_Counter.Priority = 11;
            _local_RMA_DB.Add(_RMA_from_FW_Counter);
        }
        if (_CounterVales.Word22 > 4)
        {
            _RMA_from_FW_Counter = new RMA_Error_Data();
            _RMA_from_FW_Counter.ErrorCode = StringTable2.fan(2026794382);
            _RMA_from_FW_Counter.ErrorColor =StringTable2.fan(2026687601);
            _RMA_from_FW_Counter.Message = string.Format(StringTable2.fan(2026794297),_CounterVales.Word22);
            _RMA_from_FW_Counter.Priority = 11;
            _local_RMA_DB.Add(_RMA_from_FW_Counter);
        }
        // Priority 17 is the lowest rank used in this method.
        if (_CounterVales.Word23 > 1000)
        {
            _RMA_from_FW_Counter = new RMA_Error_Data();
            _RMA_from_FW_Counter.ErrorCode = StringTable2.fan(2026794244);
            _RMA_from_FW_Counter.ErrorColor =StringTable2.fan(2026687601);
            _RMA_from_FW_Counter.Message = string.Format(StringTable2.fan(2026794248),_CounterVales.Word23);
            _RMA_from_FW_Counter.Priority = 17;
            _local_RMA_DB.Add(_RMA_from_FW_Counter);
        }
        if (_CounterVales.Word24 > 4)
        {
            _RMA_from_FW_Counter = new RMA_Error_Data();
            _RMA_from_FW_Counter.ErrorCode = StringTable2.fan(2026794584);
            _RMA_from_FW_Counter.ErrorColor =StringTable2.fan(2026687601);
            _RMA_from_FW_Counter.Message = string.Format(StringTable2.fan(2026794351),_CounterVales.Word24);
            _RMA_from_FW_Counter.Priority = 11;
            _local_RMA_DB.Add(_RMA_from_FW_Counter);
        }
        if (_CounterVales.Word25 > 4)
        {
            _RMA_from_FW_Counter = new RMA_Error_Data();
            _RMA_from_FW_Counter.ErrorCode = StringTable2.fan(2026794584);
            _RMA_from_FW_Counter.ErrorColor =StringTable2.fan(2026687601);
            _RMA_from_FW_Counter.Message = string.Format(StringTable2.fan(2026794305),_CounterVales.Word25);
            _RMA_from_FW_Counter.Priority = 11;
            _local_RMA_DB.Add(_RMA_from_FW_Counter);
        }
        if (_CounterVales.Word26 > 32)
        {
            _RMA_from_FW_Counter = new RMA_Error_Data();
            _RMA_from_FW_Counter.ErrorCode = StringTable2.fan(2026794190);
            _RMA_from_FW_Counter.ErrorColor =StringTable2.fan(2026687601);
            _RMA_from_FW_Counter.Message = string.Format(StringTable2.fan(2026793659),_CounterVales.Word26);
            _RMA_from_FW_Counter.Priority = 16;
            _local_RMA_DB.Add(_RMA_from_FW_Counter);
        }
        if (_CounterVales.Word28 > 32)
        {
            _RMA_from_FW_Counter = new RMA_Error_Data();
            _RMA_from_FW_Counter.ErrorCode = StringTable2.fan(2026793630);
            _RMA_from_FW_Counter.ErrorColor =StringTable2.fan(2026687601);
            _RMA_from_FW_Counter.Message = string.Format(StringTable2.fan(2026793602),_CounterVales.Word28);
            _RMA_from_FW_Counter.Priority = 16;
            _local_RMA_DB.Add(_RMA_from_FW_Counter);
        }
        if (_CounterVales.Word29 > 32)
        {
            _RMA_from_FW_Counter = new RMA_Error_Data();
            _RMA_from_FW_Counter.ErrorCode = StringTable2.fan(2026793630);
            _RMA_from_FW_Counter.ErrorColor =StringTable2.fan(2026687601);
            _RMA_from_FW_Counter.Message = string.Format(StringTable2.fan(2026793696),_CounterVales.Word29);
            _RMA_from_FW_Counter.Priority = 16;
            _local_RMA_DB.Add(_RMA_from_FW_Counter);
        }
        if (_CounterVales.Word30 > 32)
        {
            _RMA_from_FW_Counter = new RMA_Error_Data();
            _RMA_from_FW_Counter.ErrorCode = StringTable2.fan(2026794190);
            _RMA_from_FW_Counter.ErrorColor =StringTable2.fan(2026687601);
            _RMA_from_FW_Counter.Message = string.Format(StringTable2.fan(2026793670),_CounterVales.Word30);
            _RMA_from_FW_Counter.Priority = 16;
            _local_RMA_DB.Add(_RMA_from_FW_Counter);
        }
        if (_CounterVales.Word31 > 32)
        {
            _RMA_from_FW_Counter = new RMA_Error_Data();
            _RMA_from_FW_Counter.ErrorCode = StringTable2.fan(2026794190);
            _RMA_from_FW_Counter.ErrorColor =StringTable2.fan(2026687601);
            _RMA_from_FW_Counter.Message = string.Format(StringTable2.fan(2026793508),_CounterVales.Word31);
            _RMA_from_FW_Counter.Priority = 16;
            _local_RMA_DB.Add(_RMA_from_FW_Counter);
        }
        if (_CounterVales.Word32 > 1000)
        {
            _RMA_from_FW_Counter = new RMA_Error_Data();
            _RMA_from_FW_Counter.ErrorCode = StringTable2.fan(2026794244);
            _RMA_from_FW_Counter.ErrorColor =StringTable2.fan(2026687601);
            _RMA_from_FW_Counter.Message = string.Format(StringTable2.fan(2026793498),_CounterVales.Word32);
            _RMA_from_FW_Counter.Priority = 17;
            _local_RMA_DB.Add(_RMA_from_FW_Counter);
        }
        if (_CounterVales.Word33 > 1000)
        {
            _RMA_from_FW_Counter = new RMA_Error_Data();
            _RMA_from_FW_Counter.ErrorCode = StringTable2.fan(2026794244);
            _RMA_from_FW_Counter.ErrorColor =StringTable2.fan(2026687601);
            _RMA_from_FW_Counter.Message = string.Format(StringTable2.fan(2026793581),_CounterVales.Word33);
            _RMA_from_FW_Counter.Priority = 17;
            _local_RMA_DB.Add(_RMA_from_FW_Counter);
        }
        if (_CounterVales.Word34 > 1000)
        {
            _RMA_from_FW_Counter = new RMA_Error_Data();
            _RMA_from_FW_Counter.ErrorCode = StringTable2.fan(2026794244);
            _RMA_from_FW_Counter.ErrorColor =StringTable2.fan(2026687601);
            _RMA_from_FW_Counter.Message = string.Format(StringTable2.fan(2026793904),_CounterVales.Word34);
            _RMA_from_FW_Counter.Priority = 17;
            _local_RMA_DB.Add(_RMA_from_FW_Counter);
        }
        if (_CounterVales.Word35 > 1000)
        {
            _RMA_from_FW_Counter = new RMA_Error_Data();
            _RMA_from_FW_Counter.ErrorCode = StringTable2.fan(2026794244);
            _RMA_from_FW_Counter.ErrorColor =StringTable2.fan(2026687601);
            _RMA_from_FW_Counter.Message = string.Format(StringTable2.fan(2026793875),_CounterVales.Word35);
            _RMA_from_FW_Counter.Priority = 17;
            _local_RMA_DB.Add(_RMA_from_FW_Counter);
        }


        if (_CounterVales.Word36 > 4)
        {
            _RMA_from_FW_Counter = new RMA_Error_Data();
            _RMA_from_FW_Counter.ErrorCode = StringTable2.fan(2026794584);
            _RMA_from_FW_Counter.ErrorColor =StringTable2.fan(2026687601);
            _RMA_from_FW_Counter.Message = string.Format(StringTable2.fan(2026793982),_CounterVales.Word36);
            _RMA_from_FW_Counter.Priority = 11;
            _local_RMA_DB.Add(_RMA_from_FW_Counter);
        }

        if (_CounterVales.Word37 > 4)
        {
            _RMA_from_FW_Counter = new RMA_Error_Data();
            _RMA_from_FW_Counter.ErrorCode = StringTable2.fan(2026794584);
            _RMA_from_FW_Counter.ErrorColor =StringTable2.fan(2026687601);
            _RMA_from_FW_Counter.Message = string.Format(StringTable2.fan(2026793947),_CounterVales.Word37);
            _RMA_from_FW_Counter.Priority = 14;
            _local_RMA_DB.Add(_RMA_from_FW_Counter);
        }
        // Limit 8 at priority 12.
        if (_CounterVales.Word38 > 8)
        {
            _RMA_from_FW_Counter = new RMA_Error_Data();
            _RMA_from_FW_Counter.ErrorCode = StringTable2.fan(2026794382);
            _RMA_from_FW_Counter.ErrorColor =StringTable2.fan(2026687601);
            _RMA_from_FW_Counter.Message = string.Format(StringTable2.fan(2026793767),_CounterVales.Word38);
            _RMA_from_FW_Counter.Priority = 12;
            _local_RMA_DB.Add(_RMA_from_FW_Counter);
        }
        if (_CounterVales.Word39 > 8)
        {
            _RMA_from_FW_Counter = new RMA_Error_Data();
            _RMA_from_FW_Counter.ErrorCode = StringTable2.fan(2026794382);
            _RMA_from_FW_Counter.ErrorColor =StringTable2.fan(2026687601);
            _RMA_from_FW_Counter.Message = string.Format(StringTable2.fan(2026793730),_CounterVales.Word39);
            _RMA_from_FW_Counter.Priority = 12;
            _local_RMA_DB.Add(_RMA_from_FW_Counter);
        }
        if (_CounterVales.Word40 > 32)
        {
            _RMA_from_FW_Counter = new RMA_Error_Data();
            _RMA_from_FW_Counter.ErrorCode = StringTable2.fan(2026794190);
            _RMA_from_FW_Counter.ErrorColor =StringTable2.fan(2026687601);
            _RMA_from_FW_Counter.Message = string.Format(StringTable2.fan(2026793837),_CounterVales.Word40);
            _RMA_from_FW_Counter.Priority = 16;
            _local_RMA_DB.Add(_RMA_from_FW_Counter);
        }
        if (_CounterVales.Word41 > 32)
        {
            _RMA_from_FW_Counter = new RMA_Error_Data();
            _RMA_from_FW_Counter.ErrorCode = StringTable2.fan(2026794190);
            _RMA_from_FW_Counter.ErrorColor =StringTable2.fan(2026687601);
            _RMA_from_FW_Counter.Message = string.Format(StringTable2.fan(2026793802),_CounterVales.Word41);
            _RMA_from_FW_Counter.Priority = 16;
            _local_RMA_DB.Add(_RMA_from_FW_Counter);
        }

        


        // Adds one priority-12 candidate for each Padding element above 8, with the element's
        // index as the first format argument.
        for (int eachUART = 0; eachUART < _CounterVales.Padding.Length; eachUART++)
        {
            if (_CounterVales.Padding[eachUART] > 8)
            {
                _RMA_from_FW_Counter = new RMA_Error_Data();
                _RMA_from_FW_Counter.ErrorCode = StringTable2.fan(2026794382);
                _RMA_from_FW_Counter.ErrorColor =StringTable2.fan(2026687601);
                _RMA_from_FW_Counter.Message = string.Format(StringTable2.fan(2026793111), eachUART , _CounterVales.Padding[eachUART]);
                _RMA_from_FW_Counter.Priority = 12;
                _local_RMA_DB.Add(_RMA_from_FW_Counter);
            }
        }


        // Replaces a zero divisor with 1, so each ratio check below divides by at least 1.
        if (_CounterVales.Word42 == 0)
            _CounterVales.Word42 = 1;


        // Fires on a ratio above 10 or an absolute count above 100. With Word42 = 5, Word43 = 55
        // fires on the ratio alone.
        if (_CounterVales.Word43 / _CounterVales.Word42 > 10 || _CounterVales.Word43 > 100)
        {
            _RMA_from_FW_Counter = new RMA_Error_Data();
            _RMA_from_FW_Counter.ErrorCode = StringTable2.fan(2026793214);
            _RMA_from_FW_Counter.ErrorColor =StringTable2.fan(2026687601);
            _RMA_from_FW_Counter.Message = string.Format(StringTable2.fan(2026793187),_CounterVales.Word43,_CounterVales.Word42);
            _RMA_from_FW_Counter.Priority = 14;
            _local_RMA_DB.Add(_RMA_from_FW_Counter);
        }
        // Ratio limit 5 and absolute limit 50, as in the remaining ratio checks. With Word42 = 4,
        // Word44 = 24 fires.
        if (_CounterVales.Word44 / _CounterVales.Word42 > 5 || _CounterVales.Word44 > 50)
        {
            _RMA_from_FW_Counter = new RMA_Error_Data();
            _RMA_from_FW_Counter.ErrorCode = StringTable2.fan(2026793214);
            _RMA_from_FW_Counter.ErrorColor =StringTable2.fan(2026687601);
            _RMA_from_FW_Counter.Message = string.Format(StringTable2.fan(2026793082),_CounterVales.Word44,_CounterVales.Word42);
            _RMA_from_FW_Counter.Priority = 14;
            _local_RMA_DB.Add(_RMA_from_FW_Counter);
        }
        if (_CounterVales.Word45 / _CounterVales.Word42 > 5 || _CounterVales.Word45 > 50)
        {
            _RMA_from_FW_Counter = new RMA_Error_Data();
            _RMA_from_FW_Counter.ErrorCode = StringTable2.fan(2026793214);
            _RMA_from_FW_Counter.ErrorColor =StringTable2.fan(2026687601);
            _RMA_from_FW_Counter.Message = string.Format(StringTable2.fan(2026793357),_CounterVales.Word45,_CounterVales.Word42);
            _RMA_from_FW_Counter.Priority = 14;
            _local_RMA_DB.Add(_RMA_from_FW_Counter);
        }
        if (_CounterVales.Word46 / _CounterVales.Word42 > 5 || _CounterVales.Word46 > 50)
        {
            _RMA_from_FW_Counter = new RMA_Error_Data();
            _RMA_from_FW_Counter.ErrorCode = StringTable2.fan(2026793214);
            _RMA_from_FW_Counter.ErrorColor =StringTable2.fan(2026687601);
            _RMA_from_FW_Counter.Message = string.Format(StringTable2.fan(2026793262),_CounterVales.Word46,_CounterVales.Word42);
            _RMA_from_FW_Counter.Priority = 14;
            _local_RMA_DB.Add(_RMA_from_FW_Counter);
        }
        if (_CounterVales.Word47  / _CounterVales.Word42 > 5 || _CounterVales.Word47  > 50)
        {
            _RMA_from_FW_Counter = new RMA_Error_Data();
            _RMA_from_FW_Counter.ErrorCode = StringTable2.fan(2026793214);
            _RMA_from_FW_Counter.ErrorColor =StringTable2.fan(2026687601);
            _RMA_from_FW_Counter.Message = string.Format(StringTable2.fan(2026792597),_CounterVales.Word47 ,_CounterVales.Word42);
            _RMA_from_FW_Counter.Priority = 14;
            _local_RMA_DB.Add(_RMA_from_FW_Counter);
        }
        if (_CounterVales.Word48 / _CounterVales.Word42 > 5 || _CounterVales.Word48 > 50)
        {
            _RMA_from_FW_Counter = new RMA_Error_Data();
            _RMA_from_FW_Counter.ErrorCode = StringTable2.fan(2026793214);
            _RMA_from_FW_Counter.ErrorColor = StringTable2.fan(2026687601);
            _RMA_from_FW_Counter.Message = string.Format(StringTable2.fan(2026792498),_CounterVales.Word48,_CounterVales.Word42);
            _RMA_from_FW_Counter.Priority = 14;
            _local_RMA_DB.Add(_RMA_from_FW_Counter);
        }
        if (_CounterVales.DoubleWord / _CounterVales.Word42 > 50 || _CounterVales.DoubleWord  > 1000)
        {
            _RMA_from_FW_Counter = new RMA_Error_Data();
            _RMA_from_FW_Counter.ErrorCode = StringTable2.fan(2026793214);
            _RMA_from_FW_Counter.ErrorColor =StringTable2.fan(2026687601);
            _RMA_from_FW_Counter.Message = string.Format(StringTable2.fan(2026792885),_CounterVales.DoubleWord ,_CounterVales.Word42);
            _RMA_from_FW_Counter.Priority = 14;
            _local_RMA_DB.Add(_RMA_from_FW_Counter);
        }


        // Limit 100 at priority 15.
        if (_CounterVales.Word49 > 100)
        {
            _RMA_from_FW_Counter = new RMA_Error_Data();
            _RMA_from_FW_Counter.ErrorCode = StringTable2.fan(2026792901);
            _RMA_from_FW_Counter.ErrorColor =StringTable2.fan(2026687601);
            _RMA_from_FW_Counter.Message = string.Format(StringTable2.fan(2026792905), _CounterVales.Word49);
            _RMA_from_FW_Counter.Priority = 15;
            _local_RMA_DB.Add(_RMA_from_FW_Counter);
        }

        if (_CounterVales.Word50 > 100)
        {
            _RMA_from_FW_Counter = new RMA_Error_Data();
            _RMA_from_FW_Counter.ErrorCode = StringTable2.fan(2026792901);
            _RMA_from_FW_Counter.ErrorColor =StringTable2.fan(2026687601);
            _RMA_from_FW_Counter.Message = string.Format(StringTable2.fan(2026792724),_CounterVales.Word50);
            _RMA_from_FW_Counter.Priority = 15;
            _local_RMA_DB.Add(_RMA_from_FW_Counter);
        }

        

        // Selects the candidate with the smallest priority, keeping the earliest one on ties.
        int _idx = -1;
        byte _priority = 255;
        for (int where = 0; where < _local_RMA_DB.Count(); where++)
        {
            if (_local_RMA_DB[where].Priority < _priority)
            {
                _priority = _local_RMA_DB[where].Priority;
                _idx = where;
            }
        }

        // Adds only the winning candidate; with no candidates nothing is added.
        if (_idx >= 0)
            m_RMA_Error_DB.Add(_local_RMA_DB[_idx]);

        return false;
    }

    /// <summary>
    /// Adds every hit straight to the result list, so both records can be added in one call.
    /// Priorities 1 and 2 rank above every candidate the threshold methods create, whose priorities
    /// start at 6. A hit here therefore wins in TakeTopError unless a rule record with priority 0
    /// or 1 is also present.
    /// </summary>
    public bool CheckRangeErrors(UInt16 _Temperature, UInt32 _Count, UInt32 _Timing)
    {
        bool _isMatched = false;
        RMA_Error_Data _RMA_from_FW_Counter;

        // Subtracts 273 in unsigned 16-bit arithmetic: 390 becomes 117. In the default unchecked
        // context, a reading below 273 wraps around instead of going negative. For example, 200
        // becomes 65463, which exceeds both limits below.
        _Temperature -= 273;

        // 117 does not exceed 120, so a reading of 390 adds nothing here. A reading of 394 (121)
        // does.
        if (_Temperature > 120)
        {
            _RMA_from_FW_Counter = new RMA_Error_Data();
            _RMA_from_FW_Counter.ErrorCode = StringTable2.fan(2026791979);
            _RMA_from_FW_Counter.ErrorColor =StringTable2.fan(2026687601);
            _RMA_from_FW_Counter.Message = string.Format(StringTable2.fan(2026791967),_Temperature);
            _RMA_from_FW_Counter.Priority = 1;
            m_RMA_Error_DB.Add(_RMA_from_FW_Counter);
            _isMatched = true;
        }

        // Requires all three conditions: _Timing is not 5018, the adjusted value is above 115 and
        // _Count is above 50. With a reading of 390 and a count of 60, this check fires while the
        // one above does not. The message receives the adjusted value, not the raw reading.
        if (_Timing != 5018 && _Temperature > 115 && _Count > 50)
        {
            _RMA_from_FW_Counter = new RMA_Error_Data();
            _RMA_from_FW_Counter.ErrorCode =StringTable2.fan(2026792007);
            _RMA_from_FW_Counter.ErrorColor =StringTable2.fan(2026687601);
            _RMA_from_FW_Counter.Message = string.Format(StringTable2.fan(2026792011),_Temperature,_Count);
            _RMA_from_FW_Counter.Priority = 2;
            m_RMA_Error_DB.Add(_RMA_from_FW_Counter);
            _isMatched = true;
        }

        return _isMatched;
    }

    /// <summary>
    /// Returns the result with the smallest Priority, the earliest one on ties, and leaves it in
    /// the list, so another call returns the same record. With no results, or only results at
    /// priority 255, it returns false and a fresh record. When a result exists, _SourceScopeData
    /// must not be null, because Contains is called on it.
    /// </summary>
    public bool TakeTopError(out RMA_Error_Data _CheckResult , string _SourceScopeData)
    {
        int _idx = -1;
        byte _priority = 255;
        for (int where = 0; where < m_RMA_Error_DB.Count(); where++)
        {
            if (m_RMA_Error_DB[where].Priority < _priority)
            {
                _priority = m_RMA_Error_DB[where].Priority;
                _idx = where;
            }
        }

        if (_idx >= 0)
        {
            _CheckResult = m_RMA_Error_DB[_idx];

            // Extends the message only when all three conditions hold: the scope data contains one
            // token, the error code equals another, and the fix version is non-empty. A fix
            // version containing a third token suppresses the extension.
            if(_SourceScopeData.Contains(StringTable2.fan(2026719176)) && _CheckResult.ErrorCode == StringTable2.fan(2026792414) && _CheckResult.AssertFWFixVersion != string.Empty)
            {
                if (!_CheckResult.AssertFWFixVersion.Contains(StringTable2.fan(2026792386)))
                {
                    // Edits the record object itself, which may also be the object held in the
                    // rule table. A later call that meets the same conditions therefore appends
                    // the text a second time.
                    _CheckResult.Message = _CheckResult.Message + string.Format(StringTable2.fan(2026792241), _CheckResult.AssertFWFixVersion);
                }
            }



            return true;
        }
        else
        {
            _CheckResult = new RMA_Error_Data();
            return false;
        }

    }
}
