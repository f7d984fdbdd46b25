using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using fae_tool;
using Xunit;

[CollectionDefinition("CurrentDirectory", DisableParallelization = true)]
public class CurrentDirectoryCollection
{
}

[Collection("CurrentDirectory")]
public class UtilityTests
{
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	private struct Sample
	{
		public byte A;
		public ushort B;
		public uint C;
	}

	private static string TempDir()
	{
		string dir = Path.Combine(Path.GetTempPath(), "fae_util_" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(dir);
		return dir;
	}

	[Fact]
	public void IniValueWrittenThenRead()
	{
		// the file name goes beside the exe (StartupPath); a rooted name is kept, so the test writes to a temp folder
		string dir = TempDir();
		string file = Path.Combine(dir, "Setting.ini");
		SystemUtils.WriteIniValue("SETTING", "Mode", "1", file);
		Assert.Equal("1", SystemUtils.ReadIniValue("SETTING", "Mode", file));
		Assert.Equal(new[] { "[SETTING]", "Mode=1" }, File.ReadAllLines(file));
		Directory.Delete(dir, true);
	}

	[Fact]
	public void IniFollowsWindowsRules()
	{
		string dir = TempDir();
		string file = Path.Combine(dir, "rules.ini");
		File.WriteAllText(file, "[Main]\r\n  Count = 5  \r\n[Other]\r\nCount=7\r\n");
		// a rooted path after the StartupPath prefix is used as it stands; '\' reads as '/'
		Assert.Equal("5", SystemUtils.ReadIniValue("main", "COUNT", file));
		Assert.Equal("7", SystemUtils.ReadIniValue("Other", "count", dir.Replace('/', '\\') + "\\rules.ini"));
		Assert.Equal(string.Empty, SystemUtils.ReadIniValue("Main", "Missing", file));
		Assert.Equal(string.Empty, SystemUtils.ReadIniValue("Main", "Count", Path.Combine(dir, "none.ini")));

		SystemUtils.WriteIniValue("MAIN", "count", "6", file);
		SystemUtils.WriteIniValue("Main", "Name", new string('x', 300), file);
		SystemUtils.WriteIniValue("New", "Key", "v", file);
		Assert.Equal("6", SystemUtils.ReadIniValue("Main", "Count", file));
		Assert.Equal(new string('x', 254), SystemUtils.ReadIniValue("Main", "Name", file));
		Assert.Equal("v", SystemUtils.ReadIniValue("new", "key", file));
		Assert.Equal("7", SystemUtils.ReadIniValue("Other", "Count", file));
		Assert.Equal(1, File.ReadAllLines(file).Count(line => line.Trim().StartsWith("count", StringComparison.OrdinalIgnoreCase) && line.Contains("6")));
		Directory.Delete(dir, true);
	}

	[Fact]
	public void FindConfigValueReadsKeyFromItsSection()
	{
		string dir = TempDir();
		string file = Path.Combine(dir, "config.txt");
		File.WriteAllText(file, "# comment\n[Main]\nName = first\n\n[Other]\nName = second\n");
		Assert.Equal("second", SystemUtils.FindConfigValue(file, "Other", "Name"));
		Assert.Equal("first", SystemUtils.FindConfigValue(file, "Main", "Name"));
		Assert.Equal(string.Empty, SystemUtils.FindConfigValue(file, "Other", "Size"));
		Directory.Delete(dir, true);
	}

	private static DataGridView Grid()
	{
		DataGridView grid = new DataGridView();
		grid.Columns.Add("a", "Name");
		grid.Columns.Add("b", "Value");
		grid.Rows.Add("Temp", "40,5");
		grid.Rows.Add("Count", "7");
		return grid;
	}

	[Fact]
	public void GridExportsToCsvAnew()
	{
		string dir = TempDir();
		string file = Path.Combine(dir, "grid.csv");
		using (DataGridView grid = Grid())
		{
			SystemUtils.ExportGridToCsv(grid, file, true);
			SystemUtils.ExportGridToCsv(grid, file, true);
		}
		Assert.Equal(new[] { "Name,Value", "Temp,40 5", "Count,7", "" }, File.ReadAllLines(file));
		Directory.Delete(dir, true);
	}

	[Fact]
	public void GridExportsToTextInColumns()
	{
		string dir = TempDir();
		string file = Path.Combine(dir, "grid.txt");
		using (DataGridView grid = Grid())
		{
			SystemUtils.ExportGridToText(grid, file, "SMART", true);
			SystemUtils.ExportGridToText(grid, file, "SMART", true);
		}
		string bar = "========================";
		Assert.Equal(new[] { bar, "         SMART         ", bar, "Name   Value  ", "Temp   40 5   ", "Count  7      ", "" }, File.ReadAllLines(file));
		Directory.Delete(dir, true);
	}

	[Fact]
	public void HexHelpersConvert()
	{
		Assert.Equal("2143BADC", SystemUtils.SwapHexPairs(Encoding.ASCII.GetBytes("xx1234ABCD"), 2, 8));
		Assert.Equal(new byte[] { 0x0A, 0x1B, 0xFF }, SystemUtils.StringToBytes("0A1bFF"));
		Assert.Equal("0A1BFF", SystemUtils.BytesToHexString(new byte[] { 0x0A, 0x1B, 0xFF }));
	}

	[Theory]
	[InlineData("0x1F", 31u, 31ul)]
	[InlineData("0XFF", 255u, 255ul)]
	[InlineData("42", 42u, 42ul)]
	[InlineData("", 0u, 0ul)]
	[InlineData("abc", 0u, 0ul)]
	public void NumbersParseFromHexOrDecimal(string text, uint expected, ulong expectedLong)
	{
		Assert.Equal(expected, SystemUtils.ParseUInt(text));
		Assert.Equal(expectedLong, SystemUtils.ParseULong(text));
	}

	[Fact]
	public void ParseULongTakesMoreThan32Bits()
	{
		Assert.Equal(0x123456789Aul, SystemUtils.ParseULong("0x123456789A"));
		Assert.Equal(10000000000ul, SystemUtils.ParseULong("10000000000"));
	}

	[Fact]
	public void AesRoundTrip()
	{
		string secret = SystemUtils.EncryptAes("SN1234,PASS", "station key");
		Assert.NotEqual("SN1234,PASS", secret);
		Assert.Equal(secret, SystemUtils.EncryptAes("SN1234,PASS", "station key"));
		Assert.Equal("SN1234,PASS", SystemUtils.DecryptAes(secret, "station key"));
	}

	[Fact]
	public void StructAndBytesRoundTrip()
	{
		byte[] bytes = SystemUtils.StructToBytes(new Sample { A = 1, B = 0x0302, C = 0x07060504 });
		Assert.Equal(new byte[] { 1, 2, 3, 4, 5, 6, 7 }, bytes);
		Sample back = SystemUtils.BytesToStruct<Sample>(bytes);
		Assert.Equal(0x0302, back.B);
		Assert.Equal(0x07060504u, back.C);
	}

	[Fact]
	public void BytesAndHexDumpWrittenToFiles()
	{
		string dir = TempDir();
		byte[] data = Enumerable.Range(0, 18).Select(i => (byte)i).ToArray();
		string file = Path.Combine(dir, "sub", "dump.bin");
		Assert.True(SystemUtils.WriteBytesToFile(file, data));
		Assert.Equal(data, File.ReadAllBytes(file));
		Assert.True(SystemUtils.WriteHexDump(Path.Combine(dir, "dump.txt"), data));
		Assert.Equal(new[] { "0000000102030405060708090A0B0C0D0E0F", "00101011" }, File.ReadAllLines(Path.Combine(dir, "dump.txt")));
		Assert.False(SystemUtils.WriteHexDump(Path.Combine(dir, "none", "dump.txt"), data));
		Directory.Delete(dir, true);
	}

	[Fact]
	public void DirectoryCopiedWithSubfolders()
	{
		string dir = TempDir();
		Directory.CreateDirectory(Path.Combine(dir, "src", "log"));
		File.WriteAllText(Path.Combine(dir, "src", "a.txt"), "a");
		File.WriteAllText(Path.Combine(dir, "src", "log", "b.txt"), "b");
		SystemUtils.CopyDirectory(Path.Combine(dir, "src"), Path.Combine(dir, "dst"));
		Assert.Equal("a", File.ReadAllText(Path.Combine(dir, "dst", "a.txt")));
		Assert.Equal("b", File.ReadAllText(Path.Combine(dir, "dst", "log", "b.txt")));
		Directory.Delete(dir, true);
	}

	[Fact]
	public void EthernetMacAddressIsTheFirstOfThem()
	{
		string[] all = SystemUtils.GetEthernetMacAddresses();
		Assert.Equal(all.Length == 0 ? string.Empty : all[0], SystemUtils.GetEthernetMacAddress());
		Assert.All(all, mac => Assert.Matches("^[0-9A-F]*$", mac));
	}

	[Fact]
	public void SafeDirectoryCreatedWithoutBadCharacters()
	{
		string dir = TempDir();
		string made = SystemUtils.CreateSafeDirectory(dir + "/lo\0g");
		Assert.Equal(Path.Combine(dir, "log"), made);
		Assert.True(Directory.Exists(made));
		Assert.Equal(made, SystemUtils.CreateSafeDirectory(made));
		File.WriteAllText(Path.Combine(dir, "file"), "");
		Assert.Equal(string.Empty, SystemUtils.CreateSafeDirectory(Path.Combine(dir, "file", "sub")));
		Directory.Delete(dir, true);
	}

	[Theory]
	[InlineData("PASS", "", "Green")]
	[InlineData("I_B01", "Not Running At Boot Mode", "Red")]
	[InlineData("A_x03", "Encrypt_Data Fail", "Red")]
	[InlineData("pass", "", "White")]
	[InlineData("X_000", "", "White")]
	public void ErrorCodeGivesMessageAndColour(string code, string message, string colour)
	{
		Error_Code table = new Error_Code();
		Assert.Equal(message, table.Get_Error_Message(code));
		Assert.Equal(Color.FromName(colour), table.Get_Error_Color(code));
	}

	[Theory]
	[InlineData(0, 2026469273, false)]
	[InlineData(2, 2026469367, false)]
	[InlineData(3, 2026469260, false)]
	[InlineData(6, 2026469370, false)]
	[InlineData(7, 2026468137, true)]
	[InlineData(8, 2026468127, true)]
	[InlineData(1, 2026711593, false)]
	public void InputDialogPromptsPerMode(int mode, int promptId, bool withSuffix)
	{
		using (InputDialog dialog = new InputDialog("(1-4)", 20, mode))
		{
			Assert.Equal(StringTable2.fan(promptId) + (withSuffix ? "(1-4)" : ""), dialog.Controls["promptLabel"].Text);
			Assert.NotEqual(string.Empty, StringTable2.fan(promptId));
			Assert.Equal(20, ((TextBox)dialog.Controls["inputTextBox"]).MaxLength);
		}
	}

	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void InputDialogGivesTextOnOkOrEnter(bool enter)
	{
		using (InputDialog dialog = new InputDialog("", 20, 0))
		{
			dialog.Show();
			Application.DoEvents();
			Assert.Equal(DialogResult.Cancel, dialog.DialogResult);
			TextBox box = (TextBox)dialog.Controls["inputTextBox"];
			box.Text = "SN0001";
			if (enter)
				typeof(InputDialog).GetMethod("InputTextBox_KeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dialog, new object[] { box, new KeyEventArgs(Keys.Return) });
			else
				((Button)dialog.Controls["okButton"]).PerformClick();
			Assert.Equal(DialogResult.OK, dialog.DialogResult);
			Assert.Equal("SN0001", dialog.EnteredText);
		}
	}

	[Fact]
	public void LicenceCheckStaysInForce()
	{
		string dir = TempDir();
		string before = Environment.CurrentDirectory;
		try
		{
			Environment.CurrentDirectory = dir;
			Assert.Equal(0, SystemUtils.ValidateLicense());
			File.WriteAllBytes("Authorianzation.auth", new byte[0]);
			Assert.Equal(-1, SystemUtils.ValidateLicense());
			string mac = SystemUtils.GetEthernetMacAddress();
			File.WriteAllText("Authorianzation.auth", mac + ",-,-\n" + mac + ",2099-01-01,-\n");
			Assert.Equal(-5, SystemUtils.ValidateLicense());
			Assert.False(Directory.Exists("PLM"));
		}
		finally
		{
			Environment.CurrentDirectory = before;
			Directory.Delete(dir, true);
		}
	}

	[Fact]
	public void CommandRunsFailWithoutCmdExe()
	{
		Assert.False(SystemUtils.RunCmdWithParameter(3, "a&b"));
		Assert.False(SystemUtils.RunCmdSimple(3));
		Assert.False(SystemUtils.RunCmdDefault());
	}
}
