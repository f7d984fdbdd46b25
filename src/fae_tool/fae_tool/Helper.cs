using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Diagnostics;
using System.Net.NetworkInformation;
using System.Security.Cryptography;

sealed class SystemUtils
{
    [DllImport("kernel32", CharSet = CharSet.Auto, SetLastError = true)]
    public static extern Int64 WritePrivateProfileString(string lpAplicationName, string lpKeyName, string lpstrString, string lpFikeName);
    [DllImport("kernel32", CharSet = CharSet.Auto, SetLastError = true)]
    public static extern int GetPrivateProfileString(string lpAplicationName, string lpKeyName, string lpDefault, StringBuilder lpReturnedString, int nSize, string lpFilMae);

    // Placeholder: set the licence file key before deployment.
    static byte[] DesKey = new byte[64];

    /// <summary>
    /// Returns the first Ethernet-type adapter in enumeration order, whatever its state, or empty
    /// when there is none.
    /// </summary>
    public static string GetEthernetMacAddress()
    {
        NetworkInterface[] nis = NetworkInterface.GetAllNetworkInterfaces();
        foreach (NetworkInterface ni in nis)
        {
            if (ni.NetworkInterfaceType == NetworkInterfaceType.Ethernet)
            {
                return ni.GetPhysicalAddress().ToString();
            }
        }
        return String.Empty;
    }
    
    public static string[] GetEthernetMacAddresses()
    {
        var MacAddress = new List<string>();
        NetworkInterface[] nis = NetworkInterface.GetAllNetworkInterfaces();
        foreach (NetworkInterface ni in nis)
        {
            if (ni.NetworkInterfaceType == NetworkInterfaceType.Ethernet)
            {
                MacAddress.Add(ni.GetPhysicalAddress().ToString());
            }
        }
        return MacAddress.ToArray();
    }

    public static void WriteIniValue(string Section, string Key, string IniKeyData, string ConfigFileName)
    {
        SystemUtils.WritePrivateProfileString(Section, Key, IniKeyData, Application.StartupPath + @"\" + ConfigFileName);
    }

    public static string ReadIniValue(string Section, string Key, string fileName)
    {
        // Values longer than 254 characters are truncated, and a missing key yields empty.
        StringBuilder buffer = new StringBuilder(255);
        SystemUtils.GetPrivateProfileString(Section, Key, String.Empty, buffer, 255, Application.StartupPath + @"\" + fileName);
        return buffer.ToString();
    }
    
    public static void WriteTextLine(string Path, string Msg)
    {
        if (!File.Exists(Path))
        {
            using (StreamWriter sw = File.CreateText(Path))
            {
                sw.WriteLine(Msg);
            }
        }
        else
        {
            using (StreamWriter sw = File.AppendText(Path))
            {
                sw.WriteLine(Msg);
            }
        }
    }

    /// <summary>
    /// Returns the trimmed text after '=' on the first line whose trimmed key equals findkeyValue,
    /// searched only after a bracketed line matching findkey. Returns empty when nothing is found.
    /// Both findkey and findkeyValue are used as regex patterns.
    /// </summary>
    public static string FindConfigValue(string Path, string findkey, string findkeyValue)
    {
        StringBuilder sb = new StringBuilder(255);
        
        string readLine;
        string[] breaks = null;

        bool find = false;
        bool found = false;

        StreamReader sr = new StreamReader(Path, Encoding.UTF8);
        while ((readLine = sr.ReadLine()) != null)
        {
            if (readLine == String.Empty) continue;
            if (Regex.Match(readLine, @"^#").Success) continue;
            // The header test only needs a bracket pair somewhere in the line plus a findkey match
            // anywhere in it, so "[Port]" matches findkey "Po" too.
            if (Regex.Match(readLine, @"\[[^]]*\]").Success && Regex.Match(readLine, findkey).Success)
            {
                // find is never reset, so lines in sections after the matched one are searched as
                // well.
                find = true;
            }
            if (find)
            {
                // Only the text between the first and second '=' is returned, e.g. "a=b=c" yields
                // "b".
                breaks = readLine.Split('=');

                if (breaks[0].Trim() != findkeyValue) continue;
                if (!Regex.Match(breaks[0].Trim(), findkeyValue).Success) continue;
                
                found = true;
                break;
            }
        }
        if (found) sb.Append(breaks[1].Trim());
        sr.Close();
        return sb.ToString();
    }

    public static bool RunCmdWithParameter(int ComNum, string strTarget)
    {
        // strTarget is typed into the cmd.exe session as a command line, so shell metacharacters
        // and line breaks are refused. A null target passes and sends the bare "write" command.
        if (strTarget != null && strTarget.IndexOfAny(new char[] { '&', '|', '<', '>', '^', '%', '"', '\r', '\n' }) >= 0) return false;

        Process cmd = new Process();
        try
        {
            cmd.StartInfo.FileName = "cmd.exe";
            cmd.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
            cmd.StartInfo.RedirectStandardError = true;
            cmd.StartInfo.RedirectStandardOutput = true;
            cmd.StartInfo.RedirectStandardInput = true;
            cmd.StartInfo.UseShellExecute = false;
            cmd.StartInfo.CreateNoWindow = true;
            cmd.Start();
            // Reading both pipes asynchronously keeps them drained so the child never blocks on a
            // full buffer. With no handler attached the lines are discarded.
            cmd.BeginOutputReadLine();
            cmd.BeginErrorReadLine();
            // Commands run in order in one session, so the COM port mode is set before any FCS.exe
            // call.
            cmd.StandardInput.WriteLine(@"mode COM" + ComNum.ToString());
            cmd.StandardInput.WriteLine("FCS.exe target");
            cmd.StandardInput.WriteLine("FCS.exe extagg");
            cmd.StandardInput.WriteLine("FCS.exe imink");
            cmd.StandardInput.WriteLine("FCS.exe version");
            cmd.StandardInput.WriteLine("FCS.exe write " + strTarget);
            // Without "exit" cmd.exe would wait for more input and the wait below would always
            // time out.
            cmd.StandardInput.WriteLine("exit");
            
            // true only means cmd.exe exited within 20 s. The results of the individual FCS.exe
            // commands are not checked.
            if (cmd.WaitForExit(20000) == false) return false;
            
            return true;
            
        }
        catch (Exception)
        {
            return false;
        }
    }

    public static bool RunCmdSimple(int ComNum)
    {
        Process cmd = new Process();
        try
        {
            cmd.StartInfo.FileName = "cmd.exe";
            cmd.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
            cmd.StartInfo.RedirectStandardError = true;
            cmd.StartInfo.RedirectStandardOutput = true;
            cmd.StartInfo.RedirectStandardInput = true;
            cmd.StartInfo.UseShellExecute = false;
            cmd.StartInfo.CreateNoWindow = true;
            cmd.Start();
            cmd.BeginOutputReadLine();
            cmd.BeginErrorReadLine();
            cmd.StandardInput.WriteLine(@"mode COM" + ComNum.ToString());
            cmd.StandardInput.WriteLine("FCS.exe target");
            cmd.StandardInput.WriteLine("exit");
            
            if(cmd.WaitForExit(20000) == false) return false;
            
            return true;
        }
        catch (Exception)
        {
            return false;
        }
    }

    public static bool RunCmdDefault()
    {
        Process cmd = new Process();
        try
        {
            cmd.StartInfo.FileName = "cmd.exe";
            cmd.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
            cmd.StartInfo.RedirectStandardError = true;
            cmd.StartInfo.RedirectStandardOutput = true;
            cmd.StartInfo.RedirectStandardInput = true;
            cmd.StartInfo.UseShellExecute = false;
            cmd.StartInfo.CreateNoWindow = true;
            cmd.Start();
            cmd.BeginOutputReadLine();
            cmd.BeginErrorReadLine();
            // No COM port mode is set before this command.
            cmd.StandardInput.WriteLine("FCS.exe dimming");
            cmd.StandardInput.WriteLine("exit");
            
            if(cmd.WaitForExit(10000) == false) return false;
            
            return true;
        }
        catch (Exception)
        {
            return false;
        }
    }

    public static bool RunCmdWithVariant(int ComNum)
    {
        Process cmd = new Process();
        try
        {
            cmd.StartInfo.FileName = "cmd.exe";
            cmd.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
            cmd.StartInfo.RedirectStandardError = true;
            cmd.StartInfo.RedirectStandardOutput = true;
            cmd.StartInfo.RedirectStandardInput = true;
            cmd.StartInfo.UseShellExecute = false;
            cmd.StartInfo.CreateNoWindow = true;
            cmd.Start();
            cmd.BeginOutputReadLine();
            cmd.BeginErrorReadLine();
            cmd.StandardInput.WriteLine(@"mode COM" + ComNum.ToString());
            cmd.StandardInput.WriteLine("FCS.exe infraredgamma");
            cmd.StandardInput.WriteLine("exit");
            
            if(cmd.WaitForExit(10000) == false) return false;
            
            return true;
        }
        catch (Exception)
        {
            return false;
        }
    }
    
    public static bool RunCmdWithMode(int ComNum)
    {
        Process cmd = new Process();
        try
        {
            cmd.StartInfo.FileName = "cmd.exe";
            cmd.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
            cmd.StartInfo.RedirectStandardError = true;
            cmd.StartInfo.RedirectStandardOutput = true;
            cmd.StartInfo.RedirectStandardInput = true;
            cmd.StartInfo.UseShellExecute = false;
            cmd.StartInfo.CreateNoWindow = true;
            cmd.Start();
            cmd.BeginOutputReadLine();
            cmd.BeginErrorReadLine();
            cmd.StandardInput.WriteLine(@"mode COM" + ComNum.ToString());
            cmd.StandardInput.WriteLine("FCS.exe CRC16CCITT");
            cmd.StandardInput.WriteLine("exit");
            
            if(cmd.WaitForExit(10000) == false) return false;
            
            return true;
        }
        catch (Exception)
        {
            return false;
        }
    }
    
    /// <summary>
    /// Invalid path characters are removed rather than rejected. A new directory returns its full
    /// path, an existing one returns the cleaned path as given, and a failure returns empty.
    /// </summary>
    public static string CreateSafeDirectory(string path)
    {
        string name;            
        string badChars = new string(System.IO.Path.GetInvalidPathChars());
        foreach (var badChar in badChars)
        {
            path = path.Replace(badChar.ToString(), string.Empty);
        }

        try
        {
            if (System.IO.Directory.Exists(path))
            {
                name = path;
            }
            else
            {
                var di = System.IO.Directory.CreateDirectory(path);
                name = di.FullName;                    
            }
        }
        catch (Exception)
        {
            name = string.Empty;
        }
        return name;
    }

    public static void ExportGridToCsv(DataGridView dgv, String filePath, Boolean isAddHeader)
    {
        try
        {
            // With no rows the file is not created or touched.
            if (dgv.RowCount > 0)
            {
                String str = String.Empty;
                StreamWriter sw = new StreamWriter(filePath, false);
                DataGridViewRow dr = new DataGridViewRow();
                for (int n = 0; n <= dgv.Columns.Count - 1; n++)
                {
                    if (n > 0)
                    {
                        sw.Write(",");
                    }
                    sw.Write(dgv.Columns[n].HeaderText);
                }
                sw.WriteLine();
                // Stops at Rows.Count - 2, so the last grid row is never written. Commas and CRLF
                // in cells become spaces so fields need no quoting.
                for (int i = 0; i <= dgv.Rows.Count - 2; i++)
                {
                    dr = dgv.Rows[i];
                    for (int m = 0; m <= dgv.Columns.Count - 1; m++)
                    {
                        if (m > 0)
                        {
                            sw.Write(",");
                        }
                        str = Convert.ToString(dr.Cells[m].Value);
                        str = str.Replace(',', ' ');
                        str = str.Replace(Environment.NewLine, " ");
                        sw.Write(str);
                    }
                  
                    sw.WriteLine();
                }
                sw.WriteLine();
                sw.Close();
            }
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message);
        }
    }

    public static void ExportGridToText(DataGridView dgv, String filePath, String strHeader, Boolean isAddHeader)
    {
        try
        {
            if (dgv.RowCount > 0)
            {
                String str = String.Empty;
                StreamWriter sw = new StreamWriter(filePath, false);

                if (strHeader != String.Empty)
                {
                    String strBar = "========================";
                    sw.WriteLine(strBar);

                    String strTab = String.Empty;
                    // Centres the header under a 24-character bar. A 10-character header gets
                    // (24-10)/2 = 7 spaces on each side, and one of 24 characters or more gets
                    // none.
                    for (int count = 0; count < (strBar.Length - strHeader.Length) / 2; count++)
                    {
                        strTab += " ";
                    }
                    sw.Write(strTab);
                    sw.Write(strHeader);
                    sw.Write(strTab);
                    sw.WriteLine();

                    sw.WriteLine(strBar);
                }
                
                List<int> columnWidths = new List<int>();
                //栏位长度调整
                int index;
                // Column width is the longest header or cell text plus 2, and this measure
                // includes the last row even though that row is not written.
                for (int i = 0; i < dgv.ColumnCount; i++)
                {
                    index = dgv.Columns[i].HeaderText.Length;
                    for (int j = 0; j < dgv.RowCount; j++)
                    {
                        if (dgv[i, j].Value != null)
                        {
                            index = Math.Max(index, dgv[i, j].Value.ToString().Length);
                        }
                    }
                    columnWidths.Add(index + 2);
                }

                DataGridViewRow dr = new DataGridViewRow();
                for (int n = 0; n <= dgv.Columns.Count - 1; n++)
                {
                    sw.Write(dgv.Columns[n].HeaderText);

                    int use = columnWidths[n] - dgv.Columns[n].HeaderText.Length;
                    for (int count = 0; count < use; count++)
                    {
                        sw.Write(" ");
                    }
                }
                sw.WriteLine();
                for (int i = 0; i <= dgv.Rows.Count - 2; i++)
                {
                    dr = dgv.Rows[i];
                    for (int m = 0; m <= dgv.Columns.Count - 1; m++)
                    {
                        str = Convert.ToString(dr.Cells[m].Value);
                        str = str.Replace(',', ' ');
                        str = str.Replace(Environment.NewLine, " ");
                        sw.Write(str);

                        {
                            int use = columnWidths[m] - Convert.ToString(dr.Cells[m].Value).Length;
                            for (int count = 0; count < use; count++)
                            {
                                sw.Write(" ");
                            }
                        }
                    }

                    sw.WriteLine();
                }
                sw.WriteLine();
                sw.Close();
            }
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message);
        }
    }

    /// <summary>
    /// Swaps each character pair in the range, e.g. "1234" becomes "2143". length must be even and
    /// offset+length must not exceed the array, or indexing throws. Non-ASCII bytes decode as '?'.
    /// </summary>
    public static string SwapHexPairs(byte[] byteArray, int offset, int length)
    {
        int i;
        string result = string.Empty;
        char[] bytesAscii = Encoding.ASCII.GetString(byteArray).ToCharArray();
        for (i = offset; i < offset + length; i += 2)
        {
            string charValue0 = new string(bytesAscii[i], 1);
            string charValue1 = new string(bytesAscii[i + 1], 1);
            result += charValue1 + charValue0;
        }
        return result;
    }

    /// <summary>
    /// Units are labelled before their numbers, and the leading number is whole days with no label.
    /// Example: 90061001 gives "1 h 01 m 01 s 01 ms 001", i.e. 1 day, 1 h, 1 m, 1 s, 1 ms.
    /// </summary>
    public static string FormatDuration(ulong ms)
    {
        ulong mysec = ms % 1000;
        ulong secs  = ms / 1000;

        string str = " ms " + mysec.ToString("D3");

        string result = str;

        mysec = secs % 60;
        secs = secs / 60;

        str = " s " + mysec.ToString("D2");
        result = str + result;

        mysec = secs % 60;
        secs = secs / 60;

        str = " m " + mysec.ToString("D2");
        result = str + result;

        mysec = secs % 24;
        secs = secs / 24;

        str = " h " + mysec.ToString("D2");
        result = str + result;

        str = secs.ToString();

        result = str + result;

        return result;
    }
    
    private static bool IsEven(int number)
    {
        return ((number & 1) == 0);
    }
    
    
    public static byte[] StringToBytes(string hexstring)
    {
        // Reads a two-character pair at each even index, e.g. "0A1B" gives {0x0A, 0x1B}. An odd
        // length throws on the final Substring, and a "0x" prefix is not accepted.
        return Enumerable.Range(0, hexstring.Length).Where(IsEven).Select(x => Convert.ToByte(hexstring.Substring(x, 2), 16)).ToArray();
    }
    
    public static string BytesToHexString(byte[] bytes)
    {
        var hex = new StringBuilder(bytes.Length * 2);
        foreach (byte b in bytes)
            hex.AppendFormat("{0:X2}", b);
        return hex.ToString();
    }

    /// <summary>
    /// Substring(2) always drops the first two characters, so a hex prefix only works at the start.
    /// "0x1F" gives 31 and "abc" gives 0, but bad hex such as "0xZZ" throws, and so does null.
    /// </summary>
    public static uint ParseUInt(string arg)
    {
        uint val;
        if (arg == String.Empty) val = 0;
        else if (arg.Contains("0x") || arg.Contains("0X"))
        {
            val = Convert.ToUInt32(arg.Substring(2, arg.Length - 2), 16);
        }
        else
        {
            try
            {
                val = Convert.ToUInt32(arg);
            }
            catch (Exception)
            {
                val = 0;
            }
        }
        return val;
    }

    public static ulong ParseULong(string arg)
    {
        ulong val;
        if (arg == String.Empty) val = 0;
        else if (arg.Contains("0x") || arg.Contains("0X"))
        {
            val = Convert.ToUInt64(arg.Substring(2, arg.Length - 2), 16);
        }
        else
        {
            try
            {
                val = Convert.ToUInt64(arg);
            }
            catch (Exception)
            {
                val = 0;
            }
        }
        return val;
    }

    static public uint ReverseUInt32Bytes(uint input)
    {
        // Relies on uint shifts discarding overflowed bits to isolate each byte, e.g. 0x11223344
        // becomes 0x44332211.
        return ((input >> 24) | (((input >> 16) << 24 >> 16)) | (((input << 16) >> 24) << 16) | (input << 24));
    }

    static public ushort ReverseUInt16Bytes(ushort input)
    {
        // The shift promotes to int, and the cast drops the upper bits, e.g. 0x1234 becomes
        // 0x3412.
        return ((ushort)((input >> 8) | (input << 8)));
    }
         
    public static T BytesToStruct<T> (byte[] bytes) where T: struct
    {
        // Pinning stops the GC moving the array during the copy. bytes must be at least
        // Marshal.SizeOf(T) long.
        GCHandle handle = GCHandle.Alloc(bytes, GCHandleType.Pinned);
        T stuff = (T)Marshal.PtrToStructure(handle.AddrOfPinnedObject(), typeof(T));
        handle.Free();
        return stuff;
    }

    public static byte[] StructToBytes<T>(T str)
    {
        var size = Marshal.SizeOf(str);
        var buffer = new byte[size];
        GCHandle handle = new GCHandle();
        try
        {
            handle = GCHandle.Alloc(buffer, GCHandleType.Pinned);
            // false because the buffer is freshly zeroed and holds no earlier structure to
            // release.
            Marshal.StructureToPtr(str, handle.AddrOfPinnedObject(), false);
        }
        finally
        {
            if (handle.IsAllocated)
                handle.Free();
        }
        return buffer;
    }

    public static bool WriteBytesToFile(string FileName, byte[] pValue)               // 寫入值到檔案
    {
        // 確認路徑是否存在, 不存在則建立
        try
        {
            // Failure to create the directory is ignored here, and the FileStream open below then
            // reports it.
            string FilePath = Path.GetDirectoryName(FileName);
            if (FilePath != string.Empty)
            {
                if (!Directory.Exists(FilePath)) Directory.CreateDirectory(FilePath);
            }
        }
        catch (Exception)
        {

        }
        

        try
        {
            // FileMode.Create truncates any existing file.
            using (var SaveFile = new FileStream(FileName, FileMode.Create, FileAccess.Write))
            {
                // 寫入檔案內容
                SaveFile.Write(pValue, 0, pValue.Length);

                // 寫入完成
                return true;
            }
        }
        catch (Exception ex)
        {
            // 寫入檔案失敗
            System.Console.WriteLine("{0}", ex);
            return false;
        }
    }

    public static bool WriteBytesToFileWithLength(string FileName, byte[] pValue, int length)               // 寫入值到檔案
    {
        try
        {
            string FilePath = Path.GetDirectoryName(FileName);
            if (!string.IsNullOrEmpty(FilePath) && !Directory.Exists(FilePath)) Directory.CreateDirectory(FilePath);
            using (var SaveFile = new FileStream(FileName, FileMode.Create, FileAccess.Write))
            {
                // 寫入檔案內容
                SaveFile.Write(pValue, 0, length);

                // 寫入完成
                return true;
            }
        }
        catch (Exception ex)
        {
            // 寫入檔案失敗
            System.Console.WriteLine("{0}", ex);
            return false;
        }
    }

    /// <summary>
    /// Each line is a 4-digit hex offset followed by up to 16 bytes as unseparated hex pairs, e.g.
    /// {0xAB, 0x01} gives "0000AB01".
    /// </summary>
    public static bool WriteHexDump(string FileName, byte[] pValue)
    {
        int k = 0;
        StringBuilder sb = new StringBuilder(100);
        try
        {
            using (var fs = new FileStream(FileName, FileMode.Create, FileAccess.Write))
            {
                StreamWriter sw = new StreamWriter(fs);
                foreach (var item in pValue)
                {
                    if (k % 16 == 0)
                        sb.AppendFormat("{0,4:X4}", k);

                    sb.AppendFormat("{0,2:X2}", item);
                    k++;
                    if (k % 16 == 0)
                    {
                        sw.WriteLine(sb.ToString());
                        sb.Clear();
                    }
                }
                // Writes the final partial line when the length is not a multiple of 16.
                if (sb.Length > 0)
                    sw.WriteLine(sb.ToString());
                sw.Close();
                return true;
            }
        }
        catch (Exception ex)
        {
            // 寫入檔案失敗

            System.Console.WriteLine("{0}", ex);
            return false;
        }
    }

    public static byte[] ArrayToBytes<T>(T[] source) where T : struct
    {
        GCHandle handle = GCHandle.Alloc(source, GCHandleType.Pinned);
        try
        {
            IntPtr pointer = handle.AddrOfPinnedObject();
            byte[] destination = new byte[source.Length * Marshal.SizeOf(typeof(T))];
            Marshal.Copy(pointer, destination, 0, destination.Length);
            return destination;
        }
        finally
        {
            if (handle.IsAllocated) handle.Free();
        }
    }

    public static T[] BytesToArray<T>(byte[] source) where T : struct
    {
        // Trailing bytes that do not fill a whole element are dropped, e.g. 10 bytes to int[]
        // gives 2 elements.
        T[] destination = new T[source.Length / Marshal.SizeOf(typeof(T))];
        GCHandle handle = GCHandle.Alloc(destination, GCHandleType.Pinned);
        try
        {
            IntPtr pointer = handle.AddrOfPinnedObject();
            Marshal.Copy(source, 0, pointer, destination.Length * Marshal.SizeOf(typeof(T)));
            return destination;
        }
        finally
        {
            if (handle.IsAllocated) handle.Free();
        }
    }

    static public string EncryptAes(string strIn, string strKey)
    {
        string cryptotext = string.Empty;
        try
        {
            AesCryptoServiceProvider provider = new AesCryptoServiceProvider();
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            SHA256CryptoServiceProvider sha = new SHA256CryptoServiceProvider();
            // SHA-256 yields 32 bytes (an AES-256 key) and MD5 yields 16 bytes (one AES block) for
            // the IV. Both come from strKey alone, so equal inputs always give equal output.
            byte[] key = sha.ComputeHash(Encoding.UTF8.GetBytes(strKey));
            byte[] iv = md5.ComputeHash(Encoding.UTF8.GetBytes(strKey));
            provider.Key = key;
            provider.IV = iv;

            byte[] dataByteArray = Encoding.UTF8.GetBytes(strIn);

            using (MemoryStream ms = new MemoryStream())
            {
                using (CryptoStream cs = new CryptoStream(ms, provider.CreateEncryptor(), System.Security.Cryptography.CryptoStreamMode.Write))
                {
                    cs.Write(dataByteArray, 0, dataByteArray.Length);
                    // FlushFinalBlock writes the padded last block, so ms holds the complete
                    // ciphertext before it is read.
                    cs.FlushFinalBlock();
                    cryptotext = Convert.ToBase64String(ms.ToArray());
                }
            }
            
            return cryptotext;
        }
        catch (Exception error)
        {
            // On any failure the user sees a message box and the caller gets an empty string.
            MessageBox.Show(error.Message);
            return cryptotext;
        }
    }

    static public string DecryptAes(string strIn, string strKey)
    {
        string decryptotext = string.Empty;
        try
        {
            AesCryptoServiceProvider provider = new AesCryptoServiceProvider();
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            SHA256CryptoServiceProvider sha = new SHA256CryptoServiceProvider();
            // Must derive key and IV exactly as EncryptAes does, or the padding check fails and
            // the call returns empty.
            byte[] key = sha.ComputeHash(Encoding.UTF8.GetBytes(strKey));
            byte[] iv = md5.ComputeHash(Encoding.UTF8.GetBytes(strKey));
            provider.Key = key;
            provider.IV = iv;

            byte[] dataByteArray = System.Convert.FromBase64String(strIn);

            using (MemoryStream ms = new MemoryStream())
            {
                using (CryptoStream cs = new CryptoStream(ms, provider.CreateDecryptor(), System.Security.Cryptography.CryptoStreamMode.Write))
                {
                    cs.Write(dataByteArray, 0, dataByteArray.Length);
                    cs.FlushFinalBlock();
                    
                    decryptotext = Encoding.UTF8.GetString(ms.ToArray());
                }
            }
            
            return decryptotext;
        }
        catch (Exception error)
        {
            MessageBox.Show(error.Message);
            return decryptotext;
        }
    }

    public static void CopyDirectory(string sourcePath, string destPath)
    {
        DirectoryInfo diSource = new DirectoryInfo(sourcePath);
        DirectoryInfo diTarget = new DirectoryInfo(destPath);
        CopyDirectoryContents(diSource, diTarget);
    }

    public static void CopyDirectoryContents(DirectoryInfo source, DirectoryInfo target)
    {
        // 检查目标目录是否存在，如果不存在则创建。
        if (Directory.Exists(target.FullName) == false)
        {
            Directory.CreateDirectory(target.FullName);
        }

        // 复制文件。
        foreach (FileInfo fi in source.GetFiles())
        {
            // Existing files at the target are overwritten. Subdirectories are copied recursively
            // below.
            fi.CopyTo(Path.Combine(target.FullName, fi.Name), true);
        }

        // 复制子目录 
        foreach (DirectoryInfo diSourceSubDir in source.GetDirectories())
        {
            DirectoryInfo nextTargetSubDir =
                target.CreateSubdirectory(diSourceSubDir.Name);
            CopyDirectoryContents(diSourceSubDir, nextTargetSubDir);
        }
    }

    /// <summary>
    /// Returns 1 when a line matches a local Ethernet MAC and passes its date and counter checks.
    /// Otherwise it returns 0 when the file is missing, -1 when it is empty, -2 for an unparsable
    /// date, -3 when the date has passed, -4 when the counter is used up, and -5 when no line
    /// matches. Paths here are relative to the working directory, not to Application.StartupPath.
    /// </summary>
    public static int ValidateLicense()
    {
        byte[] tmp = new byte[512];
        byte[] block = new byte[512];
        if (File.Exists("Authorianzation.auth") == false) return 0x0000;

        byte[] bytes = File.ReadAllBytes("Authorianzation.auth");
        if (bytes.Length == 0) return -1;

        byte[] fileBytes;
        // Pads to a whole number of 512-byte blocks with zeros, e.g. 700 bytes become 1024, so
        // every block call gets a full buffer.
        if (bytes.Length % 512 == 0)
            fileBytes = new byte[bytes.Length];
        else
            fileBytes = new byte[((bytes.Length / 512) + 1) * 512];

        Array.Clear(fileBytes, 0, fileBytes.Length);

        Array.Copy(bytes, fileBytes, bytes.Length);

        byte[] Date = new byte[fileBytes.Length];
        Array.Clear(Date, 0, Date.Length);

        var len = fileBytes.Length / 512;
        for(int i= 0; i < len;i++)
        {
            Array.Copy(fileBytes, i * 512, tmp, 0, 512);
            // Each 512-byte block is handled on its own and lands at the same offset in Date.
            DeviceIo.DesEnc(1, 0, tmp, block, DesKey, 64);
            Array.Copy(block, 0, Date, i * 512, 512);
        }
        
        string[] MacAddress = SystemUtils.GetEthernetMacAddresses();

        // Encoding.Default is the machine's ANSI code page, so how the text decodes depends on
        // system locale.
        string strPlain = Encoding.Default.GetString(Date);
        foreach (var line0 in strPlain.Split('\n'))  
        {
            // Each line is expected as "MAC,date,limit". Lines with fewer than three fields are
            // skipped, and any extra fields are ignored.
            string[] ui = line0.Trim().Split(',');

            if (ui.Length >= 3)
            {
                bool auth = false;
                for (int count = 0; count < MacAddress.Length; count++)
                {
                    // PhysicalAddress.ToString gives bare hex digits such as "001122AABBCC", so
                    // the file must use that form. Case does not matter.
                    if (ui[0].ToUpper() == MacAddress[count].ToUpper())
                    {
                        auth = true;
                        break;
                    }
                }

                if (auth)
                {
                    // A "-" date means no expiry. Otherwise the licence holds through the whole of
                    // that day, because only local calendar dates are compared.
                    if (ui[1] != "-")
                    {
                        DateTime dt;
                        if (DateTime.TryParse(ui[1], out dt) == false)
                            return -2;

                        DateTime time = DateTime.Now;
                        if (time.Date > dt.Date)
                            return -3;
                    }
                    // Only the hex prefix is stripped, and int.TryParse then reads the rest as
                    // decimal, so "0x10" means 10, not 16.
                    ui[2] = ui[2].Replace("0x", string.Empty);
                    ui[2] = ui[2].Replace("0X", string.Empty);
                    if (ui[2] == "-")
                        return 1;
                    else
                    {
                        int idex;
                        // A non-numeric limit skips this line and keeps searching, whereas a bad
                        // date fails at once with -2.
                        if (int.TryParse(ui[2], out idex) == false)
                            continue;

                        if (Directory.Exists("PLM") == false)
                            Directory.CreateDirectory("PLM");

                        // PLM\index.db holds a single byte counting successful runs. A missing or
                        // empty file gets 1 with no check. After that, each run needs stored <
                        // limit and then stores stored+1. With limit 3, runs store 1, 2 and 3, and
                        // the fourth run returns -4.
                        if(File.Exists(@"PLM\index.db"))
                        {
                            bytes = File.ReadAllBytes(@"PLM\index.db");
                            if (bytes.Length == 0)
                                File.WriteAllBytes(@"PLM\index.db", new byte[] { 0x01 });
                            else
                            {
                                if (bytes[0] >= idex)
                                    return -4;

                                File.WriteAllBytes(@"PLM\index.db", new byte[] { (byte)(bytes[0] + 1) });
                            }
                        }
                        else
                            File.WriteAllBytes(@"PLM\index.db", new byte[] { 0x01 });
                        
                        
                        return 1;
                    }
                }
            }
        }

        return -5;
    }



}
