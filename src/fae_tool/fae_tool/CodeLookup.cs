/*
 * Turns a device serial or key into a chip identifier, then turns set bits in flag words into pin
 * codes and names. ResolveCode and ResolveWithFallback fetch a page over HTTPS, follow a link
 * embedded in it, and parse the semicolon-separated reply into the shared Details record.
 * DecodeFlags and ParseFileMappings read Details.Text06, Text09, Text18 and Text19, so a resolve
 * call should come first when those fields matter. Bits map to pins through sections of an INI
 * file, or through built-in tables in DecodeFlags when the INI section lists no groups. Results
 * come back as return values and through the public Codes, Names, Summary, Entries and LastResult
 * fields.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Runtime.InteropServices;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.RegularExpressions;

internal sealed class CodeLookup
{
  /// <summary>
  /// Both delegates are created lazily on first use and then reused. They are installed into the
  /// process-wide ServicePointManager, so whichever resolve method ran last decides certificate
  /// checking for every later web request in the process.
  /// </summary>
  private static RemoteCertificateValidationCallback certificateCallback;
  private static RemoteCertificateValidationCallback fallbackCertificateCallback;
  /// <summary>
  /// Filled field by field by ResolveCode and ResolveWithFallback. No method here clears it, so a
  /// field keeps its value from an earlier call when a later reply lacks that record.
  /// </summary>
  public StringRecord Details = new StringRecord();
  /// <summary>
  /// DecodeFlags stores its grouped summary text here, not its returned code string;
  /// ParseFileMappings stores its formatted code list.
  /// </summary>
  public string Codes = string.Empty;
  public string Names = string.Empty;
  public string Summary = string.Empty;
  /// <summary>
  /// Only ResolveWithFallback's serial path writes this, with the cleaned downloaded text and no
  /// parsing.
  /// </summary>
  public string LastResult = string.Empty;
  /// <summary>
  /// ParseFileMappings replaces this list with one entry per set flag bit, but only after its INI
  /// count has parsed.
  /// </summary>
  public List<CodeLookup.BitEntry> Entries = new List<CodeLookup.BitEntry>();

  /// <summary>
  /// Win32 INI readers; this ties the class to Windows. ReadIniValue wraps the string form with a
  /// fixed-size buffer.
  /// </summary>
  [DllImport("kernel32", EntryPoint = "GetPrivateProfileString", CharSet = CharSet.Auto)]
  private static extern int GetPrivateProfileString(string section, string key, string defaultValue, StringBuilder returnedValue, int size, string filePath);

  [DllImport("kernel32", EntryPoint = "GetPrivateProfileInt", CharSet = CharSet.Auto)]
  private static extern int GetPrivateProfileInt(string section, string key, int defaultValue, string filePath);

  [DllImport("kernel32", EntryPoint = "OutputDebugString", CharSet = CharSet.Auto)]
  public static extern void OutputDebugString(string message);

  /// <summary>
  /// Chooses the lookup from the inputs: a non-empty key wins; otherwise a serial is used only if
  /// it has exactly 13 characters and starts with '5'. The downloaded reply is split into records
  /// that fill Details. The result is Details.Text06, possibly with a suffix added. Because Details
  /// is not reset, Text06 can come from an earlier call when this reply has no matching record.
  /// failed is set only by the download helpers.
  /// </summary>
  public string ResolveCode(
    byte source,
    string serial,
    string key,
    Logger log,
    out bool failed)
  {
    if (CodeLookup.certificateCallback == null)
      CodeLookup.certificateCallback = new RemoteCertificateValidationCallback(CodeLookup.ValidateServerCertificate);
    // This setting is global. Setting it on every call undoes any callback installed by
    // ResolveWithFallback.
    ServicePointManager.ServerCertificateValidationCallback = CodeLookup.certificateCallback;
    // Forces TLS 1.2 for all later ServicePointManager connections in the process, not just this
    // one.
    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
    string response = string.Empty;
    string url = string.Empty;
    failed = false;
    if (key != string.Empty)
    {
      url = key;
      // Strips a fixed two-character prefix if present, so a 10-character key with that prefix is
      // sent as its last 8 characters.
      if (url.Length >= 2 && url.Substring(0, 2) == StringTable2.fan(2026731700))
        url = url.Substring(2, url.Length - 2);
      response = this.DownloadByKey(source, url, log, out failed);
    }
    else if (serial != string.Empty && serial[0] == '5' && serial.Length == 13)
    {
      // Example: a 13-character serial starting with '5' takes this path; a 12-character one, or
      // one starting with '4', falls to the logging branch below.
      response = this.DownloadBySerial(source, serial, log, out failed);
    }
    else
    {
      // Neither input is usable. failed stays false, so callers see an empty result that is not
      // flagged as a download failure.
      log.Log(source, StringTable2.fan(2026818803) + serial);
      return string.Empty;
    }
    // The same pattern is stripped from every reply in this class before parsing. If nothing is
    // left, the method returns empty, Details is unchanged and failed keeps the helper's value.
    string input = Regex.Replace(response, StringTable2.fan(2026818772), string.Empty);
    if (input == string.Empty)
      return string.Empty;
    // Each ';'-separated record is matched by a fixed-length prefix. The else-if chain means the
    // first prefix that matches wins, so the order of the tests matters whenever one prefix begins
    // another.
    string[] parts = input.Split(';');
    for (int index = 0; index < parts.Length; ++index)
    {
      string part = parts[index];
      if (!string.IsNullOrWhiteSpace(part))
      {
        // Either of two prefixes feeds the same value into both Text02 and Text05. The value
        // starts at index 3, one character past the 2-character prefix.
        if (part.Length >= 2 && (part.Substring(0, 2) == StringTable2.fan(2026818777) || part.Substring(0, 2) == StringTable2.fan(2026818754)))
        {
          this.Details.Text02 = part.Substring(3);
          this.Details.Text05 = part.Substring(3);
          // input is reused here only as a log buffer. The records were already split out, so
          // overwriting it does not affect the loop.
          input = string.Format(StringTable2.fan(2026818763), this.Details.Text05);
          log.Log(source, input);
        }
        else if (part.Length >= 2 && (part.Substring(0, 2) == StringTable2.fan(2026693295) || part.Substring(0, 2) == StringTable2.fan(2026818605)))
        {
          // Same layout as the branch above, but the value goes to Text03 and Text05. Whichever of
          // these records comes later in the reply sets Text05.
          this.Details.Text03 = part.Substring(3);
          this.Details.Text05 = part.Substring(3);
          input = string.Format(StringTable2.fan(2026818763), this.Details.Text05);
          log.Log(source, input);
        }
        else if (part.Length >= 2 && part.Substring(0, 2) == StringTable2.fan(2026818582))
        {
          this.Details.Text04 = part.Substring(3);
          input = string.Format(StringTable2.fan(2026818591), this.Details.Text04);
          log.Log(source, input);
        }
        else if (part.Length >= 3 && part.Substring(0, 3) == StringTable2.fan(2026818684))
        {
          // Text06 is the value this method returns and the section name that DecodeFlags and
          // ParseFileMappings fall back to.
          this.Details.Text06 = part.Substring(4);
          input = string.Format(StringTable2.fan(2026818662), this.Details.Text06);
          log.Log(source, input);
        }
        else if (part.Length >= 12 && part.Substring(0, 12) == StringTable2.fan(2026818649))
        {
          this.Details.Text07 = part.Substring(13);
          input = string.Format(StringTable2.fan(2026818996), this.Details.Text07);
          log.Log(source, input);
        }
        else if (part.Length >= 18 && part.Substring(0, 18) == StringTable2.fan(2026818960))
        {
          this.Details.Text08 = part.Substring(19);
          input = string.Format(StringTable2.fan(2026818953), this.Details.Text08);
          log.Log(source, input);
        }
        else if (part.Length >= 12 && part.Substring(0, 12) == StringTable2.fan(2026819037))
        {
          // Text09 is read later. The suffix step below uses its first character, and DecodeFlags
          // both combines it with the section name and parses it as an integer.
          this.Details.Text09 = part.Substring(13);
          input = string.Format(StringTable2.fan(2026819016), this.Details.Text09);
          log.Log(source, input);
        }
        else if (part.Length >= 6 && part.Substring(0, 6) == StringTable2.fan(2026818839))
        {
          this.Details.Text10 = part.Substring(7);
          input = string.Format(StringTable2.fan(2026818820), this.Details.Text10);
          log.Log(source, input);
        }
        else if (part.Length >= 6 && part.Substring(0, 6) == StringTable2.fan(2026818938))
        {
          this.Details.Text11 = part.Substring(7);
          input = string.Format(StringTable2.fan(2026818927), this.Details.Text11);
          log.Log(source, input);
        }
        else if (part.Length >= 13 && part.Substring(0, 13) == StringTable2.fan(2026818893))
        {
          this.Details.Text12 = part.Substring(14);
          input = string.Format(StringTable2.fan(2026818233), this.Details.Text12);
          log.Log(source, input);
        }
        else if (part.Length >= 7 && part.Substring(0, 7) == StringTable2.fan(2026818182))
        {
          this.Details.Text13 = part.Substring(8);
          input = string.Format(StringTable2.fan(2026818292), this.Details.Text13);
          log.Log(source, input);
        }
        else if (part.Length >= 6 && part.Substring(0, 6) == StringTable2.fan(2026818283))
        {
          this.Details.Text14 = part.Substring(7);
          input = string.Format(StringTable2.fan(2026818264), this.Details.Text14);
          log.Log(source, input);
        }
        else if (part.Length >= 6 && part.Substring(0, 6) == StringTable2.fan(2026818110))
        {
          this.Details.Text15 = part.Substring(7);
          input = string.Format(StringTable2.fan(2026818083), this.Details.Text15);
          log.Log(source, input);
        }
        else if (part.Length >= 11 && part.Substring(0, 11) == StringTable2.fan(2026818049))
        {
          this.Details.Text16 = part.Substring(12);
          input = string.Format(StringTable2.fan(2026818163), this.Details.Text16);
          log.Log(source, input);
        }
        else if (part.Length >= 13 && part.Substring(0, 13) == StringTable2.fan(2026818142))
        {
          this.Details.Text17 = part.Substring(14);
          input = string.Format(StringTable2.fan(2026818122), this.Details.Text17);
          log.Log(source, input);
        }
        else if (part.Length >= 6 && part.Substring(0, 6) == StringTable2.fan(2026818455))
        {
          // Text18 and Text19 drive the useDetails path of DecodeFlags. Text18 is a
          // comma-separated pin list, and Text19 must parse as an integer bit count.
          this.Details.Text18 = part.Substring(7);
          input = string.Format(StringTable2.fan(2026818436), this.Details.Text18);
          log.Log(source, input);
        }
        else if (part.Length >= 8 && part.Substring(0, 8) == StringTable2.fan(2026818554))
        {
          this.Details.Text19 = part.Substring(9);
          input = string.Format(StringTable2.fan(2026818537), this.Details.Text19);
          log.Log(source, input);
        }
        else if (part.Length >= 3 && part.Substring(0, 3) == StringTable2.fan(2026820886))
        {
          this.Details.Text20 = part.Substring(4);
          input = string.Format(StringTable2.fan(2026818505), this.Details.Text20);
          log.Log(source, input);
        }
        else if (part.Length >= 6 && part.Substring(0, 6) == StringTable2.fan(2026818348))
        {
          // Unlike most branches above, this value starts right after the prefix with no character
          // skipped, as it also does for Text23 to Text26 below.
          this.Details.Text21 = part.Substring(6);
          input = string.Format(StringTable2.fan(2026818321), this.Details.Text21);
          log.Log(source, input);
        }
        else if (part.Length >= 15 && part.Substring(0, 15) == StringTable2.fan(2026818422))
        {
          // This record also writes Text21, so when both it and the 6-character record appear, the
          // later one in the reply decides the value.
          this.Details.Text21 = part.Substring(15);
          input = string.Format(StringTable2.fan(2026818412), this.Details.Text21);
          log.Log(source, input);
        }
        else if (part.Length >= 7 && part.Substring(0, 7) == StringTable2.fan(2026818378))
        {
          this.Details.Text23 = part.Substring(7);
          input = string.Format(StringTable2.fan(2026817720), this.Details.Text23);
          log.Log(source, input);
        }
        else if (part.Length >= 6 && part.Substring(0, 6) == StringTable2.fan(2026817694))
        {
          this.Details.Text24 = part.Substring(6);
          input = string.Format(StringTable2.fan(2026817667), this.Details.Text24);
          log.Log(source, input);
        }
        else if (part.Length >= 13 && part.Substring(0, 13) == StringTable2.fan(2026817760))
        {
          this.Details.Text25 = part.Substring(13);
          input = string.Format(StringTable2.fan(2026817756), this.Details.Text25);
          log.Log(source, input);
        }
        else if (part.Length >= 14 && part.Substring(0, 14) == StringTable2.fan(2026817592))
        {
          this.Details.Text26 = part.Substring(14);
          input = string.Format(StringTable2.fan(2026817557), this.Details.Text26);
          log.Log(source, input);
        }
      }
    }
    // Only for three specific Text06 values, and only when Text09 is non-empty, is Text06
    // rewritten to include the first character of Text09. DecodeFlags builds its retry section
    // name from the same format string, but with the whole of Text09.
    if (this.Details.Text06 == StringTable2.fan(2026817650) || this.Details.Text06 == StringTable2.fan(2026817641) || this.Details.Text06 == StringTable2.fan(2026817600))
    {
      if (this.Details.Text09 != string.Empty)
        this.Details.Text06 = string.Format(StringTable2.fan(2026817983), this.Details.Text06, this.Details.Text09[0]);
    }
    return this.Details.Text06;
  }

  /// <summary>
  /// Returns string.Empty on every path; its results go into fields. A serial starting with '5', of
  /// any length, stores the cleaned reply in LastResult. Otherwise a single fixed serial value
  /// together with a non-empty key fills Details.Text05 and Text28. Any other input is logged and
  /// ignored.
  /// </summary>
  public string ResolveWithFallback(
    byte source,
    string serial,
    string key,
    Logger log,
    out bool failed)
  {
    if (CodeLookup.fallbackCertificateCallback == null)
      CodeLookup.fallbackCertificateCallback = new RemoteCertificateValidationCallback(CodeLookup.ValidateFallbackCertificate);
    // Replaces the process-wide callback that ResolveCode installs. Later requests use this one
    // until ResolveCode runs again.
    ServicePointManager.ServerCertificateValidationCallback = CodeLookup.fallbackCertificateCallback;
    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
    string input = string.Empty;
    failed = false;
    if (serial != string.Empty && serial[0] == '5')
    {
      input = this.DownloadSerialInfo(source, serial, log, out failed);
      input = Regex.Replace(input, StringTable2.fan(2026818772), string.Empty);
      this.LastResult = input;
      return string.Empty;
    }
    // Goes on only when serial equals one fixed value and a key is given. Everything else is
    // logged with the serial and returns with failed still false.
    if (!(serial == StringTable2.fan(2026731731)) || !(key != string.Empty))
    {
      log.Log(source, StringTable2.fan(2026817965) + serial);
      return string.Empty;
    }
    input = this.DownloadKeyInfo(source, key, log, out failed);
    input = Regex.Replace(input, StringTable2.fan(2026818772), string.Empty);
    if (input == string.Empty)
      return string.Empty;
    string[] parts = input.Split(';');
    for (int index = 0; index < parts.Length; ++index)
    {
      string part = parts[index];
      if (!string.IsNullOrWhiteSpace(part))
      {
        // Value starts at index 3, skipping the 2-character prefix and one more character. Text05
        // here overwrites any value left by ResolveCode.
        if (part.Length >= 2 && part.Substring(0, 2) == StringTable2.fan(2026723830))
        {
          this.Details.Text05 = part.Substring(3);
          input = string.Format(StringTable2.fan(2026817950), this.Details.Text05);
          log.Log(source, input);
        }
        else if (part.Length >= 7 && part.Substring(0, 7) == StringTable2.fan(2026817932))
        {
          this.Details.Text28 = part.Substring(8);
          input = string.Format(StringTable2.fan(2026818034), this.Details.Text28);
          log.Log(source, input);
        }
      }
    }
    return string.Empty;
  }

  /// <summary>
  /// Two-step fetch. First it downloads a page whose address is built from the serial, then it cuts
  /// a link out of that page and downloads the link's target. Outcomes: an empty or failed first
  /// step gives empty with failed true; missing markers give empty with failed false; a failed
  /// second step returns the first page's text with failed true.
  /// </summary>
  private string DownloadSerialInfo(byte source, string serial, Logger log, out bool failed)
  {
    string response = string.Empty;
    failed = false;
    string url = string.Format(StringTable2.fan(2026818029), StringTable2.fan(2026817825), StringTable2.fan(2026817822), StringTable2.fan(2026817822), serial);
    try
    {
      response = new WebClient().DownloadString(url);
    }
    catch (WebException ex)
    {
      // The exception is only logged. response stays empty, so the check below is what marks the
      // call as failed.
      log.Log(ex.ToString());
    }
    if (response == string.Empty)
    {
      log.Log(source, StringTable2.fan(2026817807));
      failed = true;
      return string.Empty;
    }
    // Markers are searched in order: start marker, then a begin marker at or after it, then an end
    // marker at least four characters past the begin match. If any is missing, the method returns
    // empty without setting failed.
    int start = response.IndexOf(StringTable2.fan(2026817876));
    int begin = start == -1 ? -1 : response.IndexOf(StringTable2.fan(2026817868), start);
    int end = begin == -1 ? -1 : response.IndexOf(StringTable2.fan(2026817203), begin + 4);
    if (start == -1 || begin == -1 || end == -1)
      return string.Empty;
    begin += 4;
    // Four characters after the begin match and two before the end match are dropped. Example:
    // begin at 100 and end at 130 make begin 104 and length 130-104-2 = 24, so the link is
    // characters 104 to 127.
    url = response.Substring(begin, end - begin - 2);
    try
    {
      byte[] bytes = new WebClient().DownloadData(url);
      // The bytes are decoded as UTF-8 whatever charset the server declares.
      response = Encoding.UTF8.GetString(bytes);
      log.Log(response);
    }
    catch (WebException ex)
    {
      log.Log(ex.ToString());
      failed = true;
    }
    return response;
  }

  /// <summary>
  /// Same two-step fetch and outcomes as DownloadSerialInfo, but the first address is built from
  /// the key with a different format.
  /// </summary>
  private string DownloadKeyInfo(byte source, string key, Logger log, out bool failed)
  {
    string response = string.Empty;
    failed = false;
    string url = string.Format(StringTable2.fan(2026817188), StringTable2.fan(2026817825), StringTable2.fan(2026817822), StringTable2.fan(2026817822), key);
    try
    {
      response = new WebClient().DownloadString(url);
    }
    catch (WebException ex)
    {
      log.Log(ex.ToString());
    }
    if (response == string.Empty)
    {
      log.Log(source, StringTable2.fan(2026817807));
      failed = true;
      return string.Empty;
    }
    int start = response.IndexOf(StringTable2.fan(2026817876));
    int begin = start == -1 ? -1 : response.IndexOf(StringTable2.fan(2026817868), start);
    int end = begin == -1 ? -1 : response.IndexOf(StringTable2.fan(2026817203), begin + 4);
    if (start == -1 || begin == -1 || end == -1)
      return string.Empty;
    begin += 4;
    url = response.Substring(begin, end - begin - 2);
    try
    {
      byte[] bytes = new WebClient().DownloadData(url);
      response = Encoding.UTF8.GetString(bytes);
      log.Log(response);
    }
    catch (WebException ex)
    {
      log.Log(ex.ToString());
      failed = true;
    }
    return response;
  }

  /// <summary>
  /// Same two-step fetch and outcomes as DownloadSerialInfo, using a third address format.
  /// ResolveCode calls it for 13-character serials.
  /// </summary>
  private string DownloadBySerial(byte source, string serial, Logger log, out bool failed)
  {
    string response = string.Empty;
    failed = false;
    string url = string.Format(StringTable2.fan(2026817277), StringTable2.fan(2026817825), StringTable2.fan(2026817822), StringTable2.fan(2026817822), serial);
    try
    {
      response = new WebClient().DownloadString(url);
    }
    catch (WebException ex)
    {
      log.Log(ex.ToString());
    }
    if (response == string.Empty)
    {
      log.Log(source, StringTable2.fan(2026817807));
      failed = true;
      return string.Empty;
    }
    int start = response.IndexOf(StringTable2.fan(2026817876));
    int begin = start == -1 ? -1 : response.IndexOf(StringTable2.fan(2026817868), start);
    int end = begin == -1 ? -1 : response.IndexOf(StringTable2.fan(2026817203), begin + 4);
    if (start == -1 || begin == -1 || end == -1)
      return string.Empty;
    begin += 4;
    url = response.Substring(begin, end - begin - 2);
    try
    {
      byte[] bytes = new WebClient().DownloadData(url);
      response = Encoding.UTF8.GetString(bytes);
      log.Log(response);
    }
    catch (WebException ex)
    {
      log.Log(ex.ToString());
      failed = true;
    }
    return response;
  }

  /// <summary>
  /// Same two-step fetch, used by ResolveCode for keys, with two differences: failed is set when
  /// the first download throws rather than when the reply is empty, and all logging carries source.
  /// An empty reply that did not throw returns empty with failed false.
  /// </summary>
  private string DownloadByKey(byte source, string key, Logger log, out bool failed)
  {
    string response = string.Empty;
    failed = false;
    string url = string.Format(StringTable2.fan(2026817078), StringTable2.fan(2026817825), StringTable2.fan(2026817822), StringTable2.fan(2026817822), key);
    try
    {
      response = new WebClient().DownloadString(url);
    }
    catch (WebException ex)
    {
      log.Log(source, ex.ToString());
      failed = true;
    }
    if (response == string.Empty)
    {
      log.Log(source, StringTable2.fan(2026817807));
      return string.Empty;
    }
    int start = response.IndexOf(StringTable2.fan(2026817876));
    int begin = start == -1 ? -1 : response.IndexOf(StringTable2.fan(2026817868), start);
    int end = begin == -1 ? -1 : response.IndexOf(StringTable2.fan(2026817203), begin + 4);
    if (start == -1 || begin == -1 || end == -1)
      return string.Empty;
    begin += 4;
    url = response.Substring(begin, end - begin - 2);
    try
    {
      byte[] bytes = new WebClient().DownloadData(url);
      response = Encoding.UTF8.GetString(bytes);
      log.Log(source, response);
    }
    catch (WebException ex)
    {
      log.Log(source, ex.ToString());
      failed = true;
    }
    return response;
  }

  /// <summary>
  /// Marks usedPins[pins[row]] for each row of bits that lists the given bit anywhere. Example with
  /// table 1: bit 13 is in row 2, so pin pins1[2] = 9 is marked. pins must not have more entries
  /// than bits has rows, and each pin must be below 256.
  /// </summary>
  private static void MarkPins(uint[] usedPins, int[] pins, int[,] bits, int bit)
  {
    for (int row = 0; row < pins.Length; ++row)
    {
      for (int column = 0; column < bits.GetLength(1); ++column)
      {
        if (bits[row, column] == bit)
          usedPins[pins[row]] = 1U;
      }
    }
  }

  /// <summary>
  /// Collects the set of pins implied by the flags, returns them as one concatenated code string,
  /// stores a grouped copy in Codes and the matching group names in Names. The mapping comes from
  /// an INI file found on disk. A section that lists groups is used through Details (useDetails) or
  /// through the flag bits; otherwise built-in tables chosen by chip name are used. Early returns
  /// on a missing file or a bad number leave Codes and Names unchanged.
  /// </summary>
  public string DecodeFlags(byte source, uint lowFlags, uint highFlags, bool useDetails, Logger log)
  {
    // Built-in tables: row i of bitsN lists the flag bits that mark pin pinsN[i]. Tables share a
    // layout but differ in which bits go to which row.
    int[] pins1 = { 5, 6, 9, 10 };
    int[,] bits1 = { { 0, 1, 8, 9, 16, 17, 24, 25 }, { 2, 3, 10, 11, 18, 19, 26, 27 }, { 5, 4, 13, 12, 21, 20, 29, 28 }, { 7, 6, 15, 14, 23, 22, 31, 30 } };
    int[] pins2 = { 5, 6, 7, 8, 9, 10, 11, 12 };
    int[,] bits2 = { { 0, 1, 8, 9 }, { 2, 3, 10, 11 }, { 4, 5, 12, 13 }, { 6, 7, 14, 15 }, { 17, 16, 25, 24 }, { 19, 18, 27, 26 }, { 21, 20, 29, 28 }, { 23, 22, 31, 30 } };
    int[] pins3 = { 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19, 20 };
    int[,] bits3 = { { 0, 8 }, { 1, 9 }, { 2, 10 }, { 3, 11 }, { 4, 12 }, { 5, 13 }, { 6, 14 }, { 7, 15 }, { 16, 24 }, { 17, 25 }, { 18, 26 }, { 19, 27 }, { 20, 28 }, { 21, 29 }, { 22, 30 }, { 23, 31 } };
    int[] pins4 = { 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19, 20 };
    int[,] bits4 = { { 0, 8 }, { 1, 9 }, { 2, 10 }, { 3, 11 }, { 4, 12 }, { 5, 13 }, { 6, 14 }, { 7, 15 }, { 16, 24 }, { 17, 25 }, { 18, 26 }, { 19, 27 }, { 20, 28 }, { 21, 29 }, { 22, 30 }, { 23, 31 } };
    int[] pins5 = { 5, 6, 7, 8, 9, 10, 11, 12 };
    int[,] bits5 = { { 0, 8 }, { 1, 9 }, { 2, 10 }, { 3, 11 }, { 4, 12 }, { 5, 13 }, { 6, 14 }, { 7, 15 } };
    int[] pins6 = { 5, 6, 7, 8 };
    int[,] bits6 = { { 0, 1, 8, 9, 16, 17, 24, 25 }, { 2, 3, 10, 11, 18, 19, 26, 27 }, { 5, 4, 13, 12, 21, 20, 29, 28 }, { 7, 6, 15, 14, 23, 22, 31, 30 } };
    int[] pins7 = { 5, 6, 7, 8 };
    int[,] bits7 = { { 0, 1, 8, 9 }, { 2, 3, 10, 11 }, { 4, 5, 12, 13 }, { 6, 7, 14, 15 } };
    int[] pins8 = { 5, 6, 7, 8 };
    int[,] bits8 = { { 0, 4 }, { 1, 5 }, { 2, 6 }, { 3, 7 } };
    int[] pins9 = { 5, 6 };
    int[,] bits9 = { { 0, 2, 4, 6, 8, 10, 12, 14 }, { 1, 3, 5, 7, 9, 11, 13, 15 } };
    int[] pins10 = { 5, 6 };
    int[,] bits10 = { { 0, 2, 8, 10, 16, 18, 24, 26 }, { 1, 3, 9, 11, 17, 19, 25, 27 } };
    int[] pins11 = { 5, 6, 7, 8 };
    int[,] bits11 = { { 0, 1, 8, 9, 16, 17, 24, 25 }, { 2, 3, 10, 11, 18, 19, 26, 27 }, { 5, 4, 13, 12, 21, 20, 29, 28 }, { 7, 6, 15, 14, 23, 22, 31, 30 } };
    int[] pins12 = { 5, 6, 7, 8 };
    int[,] bits12 = { { 0, 1, 8, 9, 16, 17, 24, 25 }, { 2, 3, 10, 11, 18, 19, 26, 27 }, { 5, 4, 13, 12, 21, 20, 29, 28 }, { 7, 6, 15, 14, 23, 22, 31, 30 } };
    int[] pins13 = { 5, 6, 7, 8 };
    int[,] bits13 = { { 0, 1, 8, 9 }, { 2, 3, 10, 11 }, { 4, 5, 12, 13 }, { 6, 7, 14, 15 } };
    int[] pins14 = { 5, 6, 7, 8 };
    int[,] bits14 = { { 1, 0, 9, 8 }, { 3, 2, 11, 10 }, { 5, 4, 13, 12 }, { 7, 6, 15, 14 } };
    int[] pins15 = { 5, 6, 7, 8, 9, 10, 11, 12 };
    int[,] bits15 = { { 0, 8 }, { 1, 9 }, { 2, 10 }, { 3, 11 }, { 4, 12 }, { 5, 13 }, { 6, 14 }, { 7, 15 } };
    int[] pins16 = { 5, 7, 6, 8 };
    int[,] bits16 = { { 0, 2, 1, 3, 8, 10, 9, 11 }, { 4, 6, 5, 7, 12, 14, 13, 15 }, { 16, 18, 17, 19, 24, 26, 25, 27 }, { 20, 22, 21, 23, 28, 30, 29, 31 } };
    int[] pins17 = { 5, 6 };
    int[,] bits17 = { { 0, 1, 2, 3, 4, 5, 6, 7 }, { 8, 9, 10, 11, 12, 13, 14, 15 } };
    int[] pins18 = { 5, 6 };
    int[,] bits18 = { { 0, 1, 2, 3, 8, 9, 10, 11 }, { 4, 5, 6, 7, 12, 13, 14, 15 } };
    int[] pins19 = { 5, 6, 7, 8 };
    int[,] bits19 = { { 0, 2, 4, 6 }, { 8, 10, 12, 14 }, { 1, 3, 5, 7 }, { 9, 11, 13, 15 } };
    int[] pins20 = { 5, 6, 7, 8 };
    int[,] bits20 = { { 0, 1, 2, 3 }, { 8, 9, 10, 11 }, { 4, 5, 6, 7 }, { 12, 13, 14, 15 } };
    int[] pins21 = { 5, 6, 7, 8, 51, 61, 71, 81 };
    int[,] bits21 = { { 0, 2 }, { 8, 10 }, { 1, 3 }, { 9, 11 }, { 4, 6 }, { 12, 14 }, { 5, 7 }, { 13, 15 } };
    int[] pins22 = { 5, 6, 7, 8 };
    int[,] bits22 = { { 0, 2, 4, 6 }, { 1, 3, 5, 7 }, { 8, 10, 12, 14 }, { 9, 11, 13, 15 } };
    int[] pins23 = { 5, 6 };
    int[,] bits23 = { { 0, 2, 4, 6, 8, 10, 12, 14 }, { 1, 3, 5, 7, 9, 11, 13, 15 } };
    int[] pins24 = { 5, 6, 7, 8 };
    int[,] bits24 = { { 0, 1, 2, 3 }, { 4, 5, 6, 7 }, { 8, 9, 10, 11 }, { 12, 13, 14, 15 } };
    // chipNames and chipGroups are parallel, with 47 entries each. chipGroups[i] picks which
    // numbered pins/bits pair applies to chipNames[i]. Entries 9, 21 and 22 use the same name
    // string, with groups 5, 15 and 16.
    string[] chipNames = new string[47]
    {
      StringTable2.fan(2026817140), StringTable2.fan(2026817122), StringTable2.fan(2026817112), StringTable2.fan(2026817462),
      StringTable2.fan(2026817452), StringTable2.fan(2026817434), StringTable2.fan(2026817520), StringTable2.fan(2026817518),
      StringTable2.fan(2026817476), StringTable2.fan(2026817330), StringTable2.fan(2026817320), StringTable2.fan(2026817286),
      StringTable2.fan(2026817404), StringTable2.fan(2026817386), StringTable2.fan(2026817344), StringTable2.fan(2026816702),
      StringTable2.fan(2026816660), StringTable2.fan(2026816642), StringTable2.fan(2026816760), StringTable2.fan(2026816726),
      StringTable2.fan(2026816716), StringTable2.fan(2026817330), StringTable2.fan(2026817330), StringTable2.fan(2026816571),
      StringTable2.fan(2026816530), StringTable2.fan(2026816521), StringTable2.fan(2026816608), StringTable2.fan(2026816607),
      StringTable2.fan(2026816950), StringTable2.fan(2026816941), StringTable2.fan(2026816902), StringTable2.fan(2026817023),
      StringTable2.fan(2026816976), StringTable2.fan(2026816969), StringTable2.fan(2026816800), StringTable2.fan(2026816799),
      StringTable2.fan(2026816886), StringTable2.fan(2026816877), StringTable2.fan(2026816836), StringTable2.fan(2026816179),
      StringTable2.fan(2026816170), StringTable2.fan(2026816129), StringTable2.fan(2026816250), StringTable2.fan(2026816211),
      StringTable2.fan(2026816202), StringTable2.fan(2026816033), StringTable2.fan(2026816024)
    };
    int[] chipGroups = new int[47] { 1, 1, 2, 2, 2, 2, 3, 4, 4, 5, 6, 7, 8, 9, 10, 11, 12, 12, 13, 14, 2, 15, 16, 16, 3, 17, 18, 18, 19, 17, 20, 19, 21, 19, 18, 19, 19, 22, 18, 23, 24, 19, 21, 22, 17, 24, 18 };
    string section = string.Empty;
    string text = string.Empty;
    string summary = string.Empty;
    string names = string.Empty;
    string codes = string.Empty;
    // Its parity places a separator before the 1st, 3rd, 5th... name added, grouping names in
    // pairs.
    uint nameCount = 0;
    // One slot per pin number; 1 means the pin is used. Any pin number of 256 or more from the INI
    // would be out of range.
    uint[] usedPins = new uint[256];
    // Set only in the built-in table path, for high-word bits of groups 18, 19 and 21. When set,
    // the fixed text replaces the code list.
    bool useFixedText = false;
    int groupCount = 0;
    string pinList = string.Empty;
    string bitList = string.Empty;
    string value = string.Empty;
    string message;
    string folderName = StringTable2.fan(2026816119);
    string fileName = StringTable2.fan(2026816099);
    // Searches below a first root, then a second one, for a file whose path contains fileName
    // inside a directory whose path contains folderName. If both searches fail, the method returns
    // empty.
    string iniPath = this.FindFile(StringTable2.fan(2026816093), folderName, fileName, new Action<string>(this.IgnoreProgress));
    log.Log(iniPath);
    if (iniPath == string.Empty)
    {
      iniPath = this.FindFile(StringTable2.fan(2026816071), folderName, fileName, new Action<string>(this.IgnoreProgress));
      if (iniPath == string.Empty)
      {
        value = string.Format(StringTable2.fan(2026816073), fileName, folderName);
        log.Log(value);
        return string.Empty;
      }
    }
    log.Log(source, StringTable2.fan(2026816497));
    // The chip section name is read from a fixed INI entry. When it is blank, Details.Text06 from
    // ResolveCode is used instead.
    section = CodeLookup.ReadIniValue(StringTable2.fan(2026788232), StringTable2.fan(2026788324), iniPath, string.Empty).Trim();
    if (section == string.Empty && this.Details.Text06 != string.Empty)
      section = this.Details.Text06;
    log.Log(section);
    text = section;
    // GetPrivateProfileInt yields the default 0 when the key is absent. Zero both triggers the
    // retry below and, if the retry also gives zero, selects the built-in table path.
    groupCount = CodeLookup.GetPrivateProfileInt(text, StringTable2.fan(2026788266), 0, iniPath);
    log.Log(groupCount.ToString());
    if (groupCount == 0)
    {
      // Retry with the section name combined with all of Text09. Example: if the plain section has
      // no count but the combined name does, the combined name becomes the section for everything
      // below.
      text = string.Format(StringTable2.fan(2026817983), section, this.Details.Text09);
      groupCount = CodeLookup.GetPrivateProfileInt(text, StringTable2.fan(2026788266), 0, iniPath);
      if (groupCount != 0)
        section = text;
    }
    if (groupCount != 0)
    {
      log.Log(source, StringTable2.fan(2026816470));
      message = string.Format(StringTable2.fan(2026816308), section);
      log.Log(message);
      message = string.Format(StringTable2.fan(2026816312), groupCount);
      log.Log(message);
      text = CodeLookup.ReadIniValue(section, StringTable2.fan(2026816273), iniPath, string.Empty);
      pinList = string.Format(StringTable2.fan(2026737492), text);
      pinList = pinList.Trim();
      message = string.Format(StringTable2.fan(2026816259), pinList);
      log.Log(message);
      // Logging only: reads numbered keys starting at 1 until one is blank, writing each bit list
      // to the log.
      for (int index = 0; ; ++index)
      {
        text = string.Format(StringTable2.fan(2026816377), index + 1);
        value = CodeLookup.ReadIniValue(section, text, iniPath, string.Empty);
        bitList = string.Format(StringTable2.fan(2026737492), value);
        bitList = bitList.Trim();
        if (bitList == string.Empty)
          break;
        message = string.Format(StringTable2.fan(2026816342), text, bitList);
        log.Log(message);
      }
      value = CodeLookup.ReadIniValue(section, StringTable2.fan(2026725223), iniPath, string.Empty);
      text = string.Format(StringTable2.fan(2026737492), value);
      text = text.Trim();
      message = string.Format(StringTable2.fan(2026816324), text);
      log.Log(message);
      // With useDetails, pins come from Details rather than from the flag bits. Text09, Text18 and
      // Text19 must all be set; if any is blank, nothing is marked and empty strings are returned
      // and stored.
      if (useDetails)
      {
        if (this.Details.Text09 != string.Empty && this.Details.Text18 != string.Empty && this.Details.Text19 != string.Empty)
        {
          // Text09 must be an integer; a non-numeric value logs and aborts. The parsed number
          // overwrites groupCount, and the loop below is bounded by the Text18 list instead.
          if (!int.TryParse(this.Details.Text09, out groupCount))
          {
            message = string.Format(StringTable2.fan(2026815671), this.Details.Text09);
            log.Log(message);
            return string.Empty;
          }
          // Walks the comma-separated pins in Text18. The INI name list must have at least as many
          // entries, or groupNames[group] throws. The INI keys are re-read on every pass.
          for (int group = 0; ; ++group)
          {
            string[] detailPins = this.Details.Text18.Split(',');
            value = CodeLookup.ReadIniValue(section, StringTable2.fan(2026725223), iniPath, string.Empty);
            text = string.Format(StringTable2.fan(2026737492), value);
            text = text.Trim();
            string[] groupNames = text.Split(',');
            if (group >= detailPins.Length)
              break;
            // Removes a fixed substring from the pin text before it is compared with the INI pin
            // list.
            string pin = detailPins[group].Replace(StringTable2.fan(2026636110), string.Empty);
            string groupName = groupNames[group];
            value = CodeLookup.ReadIniValue(section, StringTable2.fan(2026816273), iniPath, string.Empty);
            pinList = string.Format(StringTable2.fan(2026737492), value);
            pinList = pinList.Trim();
            string[] iniPins = pinList.Split(',');
            // The position of the matching INI pin chooses the numbered bit-list key. Index 0
            // reads key 1, index 1 reads key 2, and so on.
            for (int index = 0; index < iniPins.Length; ++index)
            {
              if (pin == iniPins[index])
              {
                text = string.Format(StringTable2.fan(2026816377), index + 1);
                value = CodeLookup.ReadIniValue(section, text, iniPath, string.Empty);
                bitList = string.Format(StringTable2.fan(2026737492), value);
                bitList = bitList.Trim();
                int bitCount;
                if (!int.TryParse(this.Details.Text19, out bitCount))
                {
                  message = string.Format(StringTable2.fan(2026815671), this.Details.Text19);
                  log.Log(message);
                  return string.Empty;
                }
                string[] bits = bitList.Split(',');
                // Only the first Text19 bits of the list are checked. Example: Text19 "2" with
                // list "3,11,19" checks bits 3 and 11 only.
                for (int position = 0; position < bitCount && position < bits.Length; ++position)
                {
                  int bit;
                  if (!int.TryParse(bits[position], out bit))
                  {
                    message = string.Format(StringTable2.fan(2026815671), bits[position]);
                    log.Log(message);
                    return string.Empty;
                  }
                  // In this path a pin is marked when its bit is clear in lowFlags, and bits of 32
                  // or more are skipped. Example: lowFlags 0x8 leaves bit 3 unmarked but marks the
                  // pin for bit 11.
                  if (bit < 32 && ((lowFlags >> bit) & 1U) == 0U)
                  {
                    int pinNumber;
                    if (!int.TryParse(pin, out pinNumber))
                    {
                      message = string.Format(StringTable2.fan(2026815671), pin);
                      log.Log(message);
                      return string.Empty;
                    }
                    usedPins[pinNumber] = 1U;
                    // Duplicates are found by substring search, so a name contained in one already
                    // added is skipped as well.
                    if (names.IndexOf(groupName) == -1)
                    {
                      if ((nameCount & 1U) == 0U)
                        names += StringTable2.fan(2026693762);
                      names += groupName;
                      names += StringTable2.fan(2026732340);
                      ++nameCount;
                    }
                  }
                }
              }
            }
          }
          if (useFixedText)
          {
            summary = codes = StringTable2.fan(2026815646);
          }
          else
          {
            // codes is a plain concatenation in ascending pin order. summary adds a separator
            // before the 1st, 4th, 7th... code. Example: pins 5, 6, 7, 9 give separator, 5, 6, 7,
            // separator, 9.
            int pinNumber = 0;
            int count = 0;
            for (; pinNumber < 256; ++pinNumber)
            {
              if (usedPins[pinNumber] == 1U)
              {
                if (count % 3 == 0)
                  summary += StringTable2.fan(2026693762);
                string code = string.Format(StringTable2.fan(2026815618), pinNumber);
                codes += code;
                summary += code;
                ++count;
              }
            }
          }
        }
      }
      else
      {
        // Flag-driven path: for each set low bit, every group's bit list is scanned, and a match
        // marks the pin at the same index in the pin list. Any entry that is not an integer aborts
        // the whole call, including an empty or missing group key, which splits to one empty
        // entry. The INI is re-read for every bit and group.
        for (int bit = 0; bit < 32; ++bit)
        {
          if (((lowFlags >> bit) & 1U) == 1U)
          {
            for (int group = 0; group < groupCount; ++group)
            {
              value = CodeLookup.ReadIniValue(section, StringTable2.fan(2026816273), iniPath, string.Empty);
              pinList = string.Format(StringTable2.fan(2026737492), value);
              value = CodeLookup.ReadIniValue(section, StringTable2.fan(2026725223), iniPath, string.Empty);
              text = string.Format(StringTable2.fan(2026737492), value);
              // The INI name list must have at least groupCount entries, or this index throws.
              string groupName = text.Split(',')[group];
              text = string.Format(StringTable2.fan(2026816377), group + 1);
              value = CodeLookup.ReadIniValue(section, text, iniPath, string.Empty);
              bitList = string.Format(StringTable2.fan(2026737492), value);
              foreach (string entry in bitList.Split(','))
              {
                int mappedBit;
                if (!int.TryParse(entry, out mappedBit))
                {
                  message = string.Format(StringTable2.fan(2026815671), entry);
                  log.Log(message);
                  return string.Empty;
                }
                if (mappedBit == bit)
                {
                  string[] pins = pinList.Split(',');
                  if (group < pins.Length)
                  {
                    text = pins[group];
                    int pinNumber;
                    if (!int.TryParse(text, out pinNumber))
                    {
                      message = string.Format(StringTable2.fan(2026815671), text);
                      log.Log(message);
                      return string.Empty;
                    }
                    usedPins[pinNumber] = 1U;
                    if (names.IndexOf(groupName) == -1)
                    {
                      if ((nameCount & 1U) == 0U)
                        names += StringTable2.fan(2026693762);
                      names += groupName;
                      names += StringTable2.fan(2026732340);
                      ++nameCount;
                    }
                  }
                }
              }
            }
          }
        }
        // High-word bits are compared against INI entries 32 to 63. Example: highFlags 0x1 looks
        // for 32 in each group's list.
        for (int bit = 32; bit < 64; ++bit)
        {
          if (((highFlags >> (bit - 32)) & 1U) == 1U)
          {
            for (int group = 0; group < groupCount; ++group)
            {
              value = CodeLookup.ReadIniValue(section, StringTable2.fan(2026816273), iniPath, string.Empty);
              pinList = string.Format(StringTable2.fan(2026737492), value);
              value = CodeLookup.ReadIniValue(section, StringTable2.fan(2026725223), iniPath, string.Empty);
              text = string.Format(StringTable2.fan(2026737492), value);
              string groupName = text.Split(',')[group];
              text = string.Format(StringTable2.fan(2026816377), group + 1);
              value = CodeLookup.ReadIniValue(section, text, iniPath, string.Empty);
              bitList = string.Format(StringTable2.fan(2026737492), value);
              foreach (string entry in bitList.Split(','))
              {
                int mappedBit;
                if (!int.TryParse(entry, out mappedBit))
                {
                  message = string.Format(StringTable2.fan(2026815671), entry);
                  log.Log(message);
                  return string.Empty;
                }
                if (mappedBit == bit)
                {
                  string[] pins = pinList.Split(',');
                  if (group < pins.Length)
                  {
                    text = pins[group];
                    int pinNumber;
                    if (!int.TryParse(text, out pinNumber))
                    {
                      message = string.Format(StringTable2.fan(2026815671), text);
                      log.Log(message);
                      return string.Empty;
                    }
                    usedPins[pinNumber] = 1U;
                    if (names.IndexOf(groupName) == -1)
                    {
                      if ((nameCount & 1U) == 0U)
                        names += StringTable2.fan(2026693762);
                      names += groupName;
                      names += StringTable2.fan(2026732340);
                      ++nameCount;
                    }
                  }
                }
              }
            }
          }
        }
        if (useFixedText)
        {
          summary = codes = StringTable2.fan(2026815646);
        }
        else
        {
          int pinNumber = 0;
          int count = 0;
          for (; pinNumber < 256; ++pinNumber)
          {
            if (usedPins[pinNumber] == 1U)
            {
              if (count % 3 == 0)
                summary += StringTable2.fan(2026693762);
              string code = string.Format(StringTable2.fan(2026815618), pinNumber);
              codes += code;
              summary += code;
              ++count;
            }
          }
        }
      }
    }
    else if (section != string.Empty && (lowFlags != 0U || highFlags != 0U))
    {
      // No INI groups: the section is compared with every built-in chip name. The loop does not
      // stop at the first match, so a name listed more than once applies each of its tables.
      for (int chip = 0; chip < 47; ++chip)
      {
        if (chipNames[chip] == section)
        {
          // Low-word bits index the tables directly, so only bits present in the chosen table mark
          // pins.
          for (int bit = 0; bit < 32; ++bit)
          {
            if (((lowFlags >> bit) & 1U) == 1U)
            {
              switch (chipGroups[chip])
              {
                case 1: CodeLookup.MarkPins(usedPins, pins1, bits1, bit); break;
                case 2: CodeLookup.MarkPins(usedPins, pins2, bits2, bit); break;
                case 3: CodeLookup.MarkPins(usedPins, pins3, bits3, bit); break;
                case 4: CodeLookup.MarkPins(usedPins, pins4, bits4, bit); break;
                case 5: CodeLookup.MarkPins(usedPins, pins5, bits5, bit); break;
                case 6: CodeLookup.MarkPins(usedPins, pins6, bits6, bit); break;
                case 7: CodeLookup.MarkPins(usedPins, pins7, bits7, bit); break;
                case 8: CodeLookup.MarkPins(usedPins, pins8, bits8, bit); break;
                case 9: CodeLookup.MarkPins(usedPins, pins9, bits9, bit); break;
                case 10: CodeLookup.MarkPins(usedPins, pins10, bits10, bit); break;
                case 11: CodeLookup.MarkPins(usedPins, pins11, bits11, bit); break;
                case 12: CodeLookup.MarkPins(usedPins, pins12, bits12, bit); break;
                case 13: CodeLookup.MarkPins(usedPins, pins13, bits13, bit); break;
                case 14: CodeLookup.MarkPins(usedPins, pins14, bits14, bit); break;
                case 15: CodeLookup.MarkPins(usedPins, pins15, bits15, bit); break;
                case 16: CodeLookup.MarkPins(usedPins, pins16, bits16, bit); break;
                case 17: CodeLookup.MarkPins(usedPins, pins17, bits17, bit); break;
                case 18: CodeLookup.MarkPins(usedPins, pins18, bits18, bit); break;
                case 19: CodeLookup.MarkPins(usedPins, pins19, bits19, bit); break;
                case 20: CodeLookup.MarkPins(usedPins, pins20, bits20, bit); break;
                case 21: CodeLookup.MarkPins(usedPins, pins21, bits21, bit); break;
                case 22: CodeLookup.MarkPins(usedPins, pins22, bits22, bit); break;
                case 23: CodeLookup.MarkPins(usedPins, pins23, bits23, bit); break;
                case 24: CodeLookup.MarkPins(usedPins, pins24, bits24, bit); break;
              }
            }
          }
          // For groups 17 and 20 a high-word bit is shifted down by 24. Example: bit 32 becomes 8,
          // which is in row 1 of both tables and marks pin 6. Groups 18, 19 and 21 switch to the
          // fixed text; other groups ignore the high word.
          for (int bit = 32; bit < 64; ++bit)
          {
            if (((highFlags >> (bit - 32)) & 1U) == 1U)
            {
              switch (chipGroups[chip])
              {
                case 17:
                  CodeLookup.MarkPins(usedPins, pins17, bits17, bit - 24);
                  break;
                case 18:
                  useFixedText = true;
                  break;
                case 19:
                  useFixedText = true;
                  break;
                case 20:
                  CodeLookup.MarkPins(usedPins, pins20, bits20, bit - 24);
                  break;
                case 21:
                  useFixedText = true;
                  break;
              }
            }
          }
        }
      }
      // When a high-word bit selected fixed text, it replaces both the code string and the
      // summary.
      if (useFixedText)
      {
        summary = codes = StringTable2.fan(2026815646);
      }
      else
      {
        int pinNumber = 0;
        int count = 0;
        for (; pinNumber < 256; ++pinNumber)
        {
          if (usedPins[pinNumber] == 1U)
          {
            if (count % 3 == 0)
              summary += StringTable2.fan(2026693762);
            string code = string.Format(StringTable2.fan(2026815618), pinNumber);
            codes += code;
            summary += code;
            ++count;
          }
        }
      }
    }
    // Codes receives the grouped summary while the caller gets the ungrouped codes. If section was
    // blank or both flag words were zero, all three are stored and returned empty.
    CodeLookup.OutputDebugString(summary);
    this.Codes = summary;
    this.Names = names;
    return codes;
  }

  /// <summary>
  /// Values longer than the buffer are cut off, so at most 254 characters come back. A missing key
  /// returns defaultValue.
  /// </summary>
  public static string ReadIniValue(string section, string key, string filePath, string defaultValue)
  {
    StringBuilder buffer = new StringBuilder(255);
    CodeLookup.GetPrivateProfileString(section, key, defaultValue, buffer, buffer.Capacity, filePath);
    return buffer.ToString();
  }

  /// <summary>
  /// Does nothing; DecodeFlags passes it as FindFile's progress callback.
  /// </summary>
  private void IgnoreProgress(string message)
  {
  }

  /// <summary>
  /// Depth first: each subdirectory is searched fully before its own files are checked, so the
  /// deepest match wins. Both checks are substring tests on the full path, so an ancestor folder's
  /// name also satisfies folderPart. Files directly in the top root are never checked. An exception
  /// inside a subdirectory skips that subdirectory, but one from listing the top root reaches the
  /// caller.
  /// </summary>
  private string FindFile(string root, string folderPart, string filePart, Action<string> progress)
  {
    string result = string.Empty;
    foreach (string directory in Directory.GetDirectories(root))
    {
      try
      {
        result = this.FindFile(directory, folderPart, filePart, progress);
        if (result != string.Empty)
          return result;
        if (directory.Contains(folderPart))
        {
          foreach (string file in Directory.GetFiles(directory, StringTable2.fan(2026815734)))
          {
            if (file.Contains(filePart))
            {
              result = file;
              return result;
            }
          }
        }
      }
      catch
      {
      }
    }
    return result;
  }

  /// <summary>
  /// Builds one BitEntry for each set bit of the 64-bit flags. Each bit is labeled with the code
  /// and value from the same position of the section's code and value lists, chosen by which
  /// numbered key lists the bit. Returns and stores the distinct codes, and stores the distinct
  /// values and a per-bit summary. A missing file or a non-integer count returns empty and leaves
  /// all fields unchanged.
  /// </summary>
  public string ParseFileMappings(byte source, ulong flags, string filePath, Logger log)
  {
    string codeText = string.Empty;
    string valueText = string.Empty;
    string summary = string.Empty;
    if (!File.Exists(filePath))
      return string.Empty;
    log.Log(source, filePath);
    string section = SystemUtils.ReadIniValue(StringTable2.fan(2026788232), StringTable2.fan(2026788324), filePath);
    // The fallback is the chip name from ResolveCode, the same one DecodeFlags uses.
    if (section == string.Empty)
      section = this.Details.Text06;
    string countText = SystemUtils.ReadIniValue(section, StringTable2.fan(2026788266), filePath);
    string[] codeParts = SystemUtils.ReadIniValue(section, StringTable2.fan(2026816273), filePath).Split(',');
    string[] valueParts = SystemUtils.ReadIniValue(section, StringTable2.fan(2026725223), filePath).Split(',');
    int count = 0;
    if (!int.TryParse(countText, out count))
    {
      log.Log(source, StringTable2.fan(2026815737) + countText);
      return string.Empty;
    }
    this.Entries = new List<CodeLookup.BitEntry>();
    List<string> codeList = new List<string>();
    List<string> valueList = new List<string>();
    for (int bit = 0; bit < 64; ++bit)
    {
      if (((flags >> bit) & 1UL) == 1UL)
      {
        CodeLookup.BitEntry entry = new CodeLookup.BitEntry();
        entry.Bit = bit;
        // Example: bit 13 gives ByteIndex 1 and BitOffset 5.
        entry.ByteIndex = bit / 8;
        entry.BitOffset = bit % 8;
        entry.Code = string.Empty;
        entry.Value = string.Empty;
        for (int index = 0; index < count; ++index)
        {
          string key = StringTable2.fan(2026778816) + (index + 1).ToString();
          string bitsText = SystemUtils.ReadIniValue(section, key, filePath);
          // Matches whole comma-separated tokens exactly, so " 13" with a space does not match bit
          // 13. If several keys list the bit, the last one sets Code and Value.
          if (bitsText.Split(',').Contains(bit.ToString()))
          {
            if (codeParts.Length > index)
            {
              entry.Code = codeParts[index];
              // codeList and valueList keep first-seen order without duplicates, so two bits
              // sharing a code add it once.
              if (!codeList.Contains(codeParts[index]))
                codeList.Add(codeParts[index]);
            }
            if (valueParts.Length > index)
            {
              entry.Value = valueParts[index];
              if (!valueList.Contains(valueParts[index]))
                valueList.Add(valueParts[index]);
            }
          }
        }
        this.Entries.Add(entry);
      }
    }
    for (int index = 0; index < this.Entries.Count; ++index)
    {
      log.Log(source, string.Format(StringTable2.fan(2026815710), this.Entries[index].ByteIndex, this.Entries[index].BitOffset, this.Entries[index].Code, this.Entries[index].Value));
      summary += string.Format(StringTable2.fan(2026815531), this.Entries[index].Bit, this.Entries[index].Code);
    }
    // The first code uses one format and each later code is folded into the previous text with a
    // second format.
    for (int index = 0; index < codeList.Count; ++index)
    {
      if (index == 0)
        codeText = string.Format(StringTable2.fan(2026815494), codeList[index]);
      else
        codeText = string.Format(StringTable2.fan(2026815497), codeText, codeList[index]);
    }
    // Values are joined with the same separator DecodeFlags puts after each name.
    for (int index = 0; index < valueList.Count; ++index)
    {
      if (index == 0)
        valueText = valueList[index];
      else
        valueText = valueText + StringTable2.fan(2026732340) + valueList[index];
    }
    this.Codes = codeText;
    this.Names = valueText;
    this.Summary = summary;
    return codeText;
  }

  /// <summary>
  /// Accepts the server certificate only when the platform reported no chain, name or availability
  /// errors.
  /// </summary>
  private static bool ValidateServerCertificate(
    object sender,
    X509Certificate certificate,
    X509Chain chain,
    SslPolicyErrors sslPolicyErrors)
  {
    return sslPolicyErrors == SslPolicyErrors.None;
  }

  /// <summary>
  /// Same rule as ValidateServerCertificate; installed by ResolveWithFallback.
  /// </summary>
  private static bool ValidateFallbackCertificate(
    object sender,
    X509Certificate certificate,
    X509Chain chain,
    SslPolicyErrors sslPolicyErrors)
  {
    return sslPolicyErrors == SslPolicyErrors.None;
  }

  /// <summary>
  /// One set flag bit from ParseFileMappings. Bit is 0 to 63, ByteIndex = Bit / 8 and BitOffset =
  /// Bit % 8. Code and Value stay empty when no INI key lists the bit.
  /// </summary>
  public struct BitEntry
  {
    public int Bit;
    public int ByteIndex;
    public int BitOffset;
    public string Code;
    public string Value;
  }
}
