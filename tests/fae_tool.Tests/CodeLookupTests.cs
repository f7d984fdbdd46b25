using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using Xunit;

// CodeLookup: the lookup server is python's http.server on the host and port of the string table (id 2026817825),
// serving a temp folder; the pin maps are INI files read through the kernel32 stand-in. The port, the working folder
// (DecodeFlags' search root) and the forms are shared: these tests run alone.
[CollectionDefinition("CodeLookup", DisableParallelization = true)]
public class CodeLookupCollection
{
}

[Collection("CodeLookup")]
public class CodeLookupTests
{
	const string Serial = "5A00000000001";

	static string NewFolder(string parent)
	{
		string dir = Path.Combine(parent, "cl_" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(dir);
		return dir;
	}

	static void Write(string path, string text)
	{
		Directory.CreateDirectory(Path.GetDirectoryName(path));
		File.WriteAllText(path, text);
	}

	// page 1 at the URL the code builds from format id, its link to page 2 (the values) beside it
	static void Publish(string dir, int format, string id, string values)
	{
		string host = StringTable2.fan(2026817825), user = StringTable2.fan(2026817822);
		Uri first = new Uri(string.Format(StringTable2.fan(format), host, user, user, id));
		Uri second = new Uri(first, id + ".txt");
		Write(dir + first.AbsolutePath, "<html><body><p id=\"result\">found</p>\n<a href=\"" + second + "\">Download</a></body></html>\n");
		Write(dir + second.AbsolutePath, values);
	}

	static Process Serve(string dir)
	{
		int port = new Uri("http://" + StringTable2.fan(2026817825)).Port;
		Process server = Process.Start(new ProcessStartInfo("python3", "-m http.server --bind 127.0.0.1 " + port + " --directory \"" + dir + "\"")
		{ UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
		for (int i = 0; i < 100; i++)
		{
			try { new TcpClient("127.0.0.1", port).Close(); break; }
			catch (SocketException) { Thread.Sleep(100); }
		}
		return server;
	}

	static void Stop(Process server)
	{
		server.Kill();
		server.WaitForExit();
	}

	[Theory]
	[InlineData(Serial, "")]
	[InlineData("", "1PKEY-01")]
	public void ResolveCodeFillsTheDetailsFromTheSecondPage(string serial, string key)
	{
		string dir = NewFolder(Path.GetTempPath());
		string values = "SN:" + Serial + ";pn:P-100;LT:L7;CHP:FLASH_MC1;FLASH_VENDOR:VX;FLASH_DEVICE_COUNT:2;NUM_CHANNELS:4;FW_VER:1.2;VENDOR:V;"
			+ "IMAGE_VERSION:I9;DENSITY:512G;PCB_ID:B3;SOCKET:S1;DATE_OF_MFG:2026-01;FLASH_PACKAGE:BGA;CE_PIN:CE5,CE6;BITWIDTH:8;ECC:E1;"
			+ "REMARK_DETAILS:R;STATUS:OK;GRADE:A;PRODUCT_LINE:PL;CUSTOMER_NAME:CN\r\n";
		Publish(dir, key == "" ? 2026817277 : 2026817078, key == "" ? serial : "KEY-01", values);
		Process server = Serve(dir);
		using (Logger logger = new Logger())
		{
			CodeLookup lookup = new CodeLookup();
			bool failed;
			string code = lookup.ResolveCode(1, serial, key, logger, out failed);
			Stop(server);
			StringRecord d = lookup.Details;
			Assert.False(failed);
			Assert.Equal("FLASH_MC1_4CH", code);
			Assert.Equal(new[] { Serial, "P-100", "L7", "P-100", "FLASH_MC1_4CH", "VX", "2", "4", "1.2", "V", "I9", "512G", "B3", "S1", "2026-01", "BGA", "CE5,CE6", "8", "E1", "R", "OK", "A", "PL", "CN" },
				new[] { d.Text02, d.Text03, d.Text04, d.Text05, d.Text06, d.Text07, d.Text08, d.Text09, d.Text10, d.Text11, d.Text12, d.Text13, d.Text14, d.Text15, d.Text16, d.Text17, d.Text18, d.Text19, d.Text20, d.Text21, d.Text23, d.Text24, d.Text25, d.Text26 });
			Assert.Contains("[2] Lot: L7", logger.LogBox.Text);
		}
	}

	[Fact]
	public void ResolveWithFallbackKeepsTheSerialPageAndReadsTheKeyPage()
	{
		string dir = NewFolder(Path.GetTempPath());
		Publish(dir, 2026818029, Serial, "SN:" + Serial + ";\nGRADE:B;");
		Publish(dir, 2026817188, "K2", "ID:X-9;DRAWING:D-42;");
		Process server = Serve(dir);
		using (Logger logger = new Logger())
		{
			CodeLookup lookup = new CodeLookup();
			bool failed, keyFailed;
			lookup.ResolveWithFallback(0, Serial, "", logger, out failed);
			lookup.ResolveWithFallback(0, StringTable2.fan(2026731731), "K2", logger, out keyFailed);
			Stop(server);
			Assert.False(failed || keyFailed);
			Assert.Equal("SN:" + Serial + ";GRADE:B;", lookup.LastResult);
			Assert.Equal(new[] { "X-9", "D-42" }, new[] { lookup.Details.Text05, lookup.Details.Text28 });
		}
	}

	[Theory]
	[InlineData(Serial, "")]
	[InlineData("", "KEY-01")]
	public void ResolveCodeWithoutServerSetsFailedAndLogs(string serial, string key)
	{
		using (Logger logger = new Logger())
		{
			bool failed;
			Assert.Equal(string.Empty, new CodeLookup().ResolveCode(2, serial, key, logger, out failed));
			Assert.True(failed);
			Assert.Contains("[3] " + StringTable2.fan(2026817807), logger.LogBox.Text);
		}
	}

	[Fact]
	public void ParseFileMappingsReadsThePinBitMap()
	{
		string ini = Path.Combine(NewFolder(Path.GetTempPath()), "map.ini");
		File.WriteAllText(ini, "[DEVICE]\nCHIP=T1\n[T1]\nCOUNT=2\nPINS=5,6\nNAMES=D0,D1\nBIT1=0,1\nBIT2=9\n");
		using (Logger logger = new Logger())
		{
			CodeLookup lookup = new CodeLookup();
			Assert.Equal("CE5/CE6", lookup.ParseFileMappings(0, 0x201UL, ini, logger));
			Assert.Equal(new[] { "0 0 0 5 D0", "9 1 1 6 D1" }, lookup.Entries.ConvertAll(e => e.Bit + " " + e.ByteIndex + " " + e.BitOffset + " " + e.Code + " " + e.Value).ToArray());
			Assert.Equal(new[] { "CE5/CE6", "D0,D1", "B0=CE5;B9=CE6;" }, new[] { lookup.Codes, lookup.Names, lookup.Summary });
			Assert.Contains("[1] Byte 1 bit 1: CE6 D1", logger.LogBox.Text);
		}
	}

	// the INI is found under the search root "." (the working folder) in a folder named like 2026816119
	[Theory]
	[InlineData("[DEVICE]\nCHIP=T2\n[T2]\nCOUNT=2\nPINS=5,6\nNAMES=D0,D1\nBIT1=0,1\nBIT2=2,3\n", "CE6;", " CE6;", " D1,")]
	[InlineData("[DEVICE]\nCHIP=CHIP01\n", "CE6;CE9;", " CE6;CE9;", "")]
	public void DecodeFlagsMapsBitsToPinsFromTheFoundIniOrTheBuiltInTable(string ini, string codes, string summary, string names)
	{
		string dir = NewFolder(Path.Combine(Directory.GetCurrentDirectory(), StringTable2.fan(2026816119)));
		File.WriteAllText(Path.Combine(dir, StringTable2.fan(2026816099) + ".ini"), ini);
		try
		{
			using (Logger logger = new Logger())
			{
				CodeLookup lookup = new CodeLookup();
				Assert.Equal(codes, lookup.DecodeFlags(0, 0x2004U, 0, false, logger));
				Assert.Equal(new[] { summary, names }, new[] { lookup.Codes, lookup.Names });
			}
		}
		finally
		{
			Directory.Delete(Path.Combine(Directory.GetCurrentDirectory(), StringTable2.fan(2026816119)), true);
		}
	}

	[Fact]
	public void ReadIniValueReadsARawPathWithItsDefault()
	{
		string ini = Path.Combine(NewFolder(Path.GetTempPath()), "raw.ini");
		File.WriteAllText(ini, "[A]\nkey=value\n");
		Assert.Equal("value", CodeLookup.ReadIniValue("a", "KEY", ini, "none"));
		Assert.Equal("none", CodeLookup.ReadIniValue("A", "other", ini, "none"));
	}
}
