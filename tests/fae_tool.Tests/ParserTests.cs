using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using fae_tool;
using Xunit;

public class ParserTests
{
	static void Put(byte[] b, int at, ulong v, int n) { for (int i = 0; i < n; i++) b[at + i] = (byte)(v >> (8 * i)); }
	static void Text(byte[] b, int at, string s) { Encoding.ASCII.GetBytes(s).CopyTo(b, at); }

	static string[] Run(Action<string> parse)
	{
		string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".csv");
		try { parse(path); return File.ReadAllLines(path); }
		finally { File.Delete(path); }
	}

	// the IEEE bytes print as hex, not as the array's type name; PSD0 has idle/active power set
	[Fact]
	public void IdentifyControllerListsFields()
	{
		byte[] b = new byte[4096];
		Put(b, 0, 0x1987, 2); Put(b, 2, 0x1987, 2); Text(b, 4, "SN0123456789ABCDEFGH"); Text(b, 24, "TEST MODEL".PadRight(40));
		Text(b, 64, "FW1.0   "); b[72] = 1; b[73] = 0x11; b[74] = 0x22; b[75] = 0x33; Put(b, 80, 0x10300, 4);
		Put(b, 280, 512110190592, 8); Put(b, 2048, 900, 2); Put(b, 2052, 5, 4); Put(b, 2064, 0x008209C400000190, 8); Put(b, 4094, 7, 2);
		string[] lines = Run(p => Parse.Identify_Controller(p, b));
		Assert.Equal("Bytes, Description, Value", lines[0]);
		Assert.Contains("01:00, VID, 6535", lines);
		Assert.Contains("23:04, SN, SN0123456789ABCDEFGH", lines);
		Assert.Contains("75:73, IEEE, 112233", lines);
		Assert.Contains("83:80, VER, 66304", lines);
		Assert.Contains("295:280, TNVMCAP, 512110190592", lines);
		Assert.Contains(" , MP, 900", lines);
		Assert.Equal("4095:4094 , Assert Num, 7", lines.Last(l => l != ""));
	}

	[Fact]
	public void IdentifyNamespaceListsFieldsAndFormats()
	{
		byte[] b = new byte[4096];
		Put(b, 0, 1000215216, 8); Put(b, 8, 1000215216, 8); Put(b, 16, 4096, 8); b[25] = 1; Put(b, 48, 512110190592, 8);
		for (int i = 0; i < 16; i++) b[104 + i] = (byte)i;
		b[130] = 9; b[134] = 12;
		string[] lines = Run(p => Parse.Identify_Namespace(p, b));
		Assert.Contains("7:0, NSZE, 1000215216", lines);
		Assert.Contains("25, NLBAF, 1", lines);
		Assert.Contains("63:48, NVMCAP, 512110190592", lines);
		Assert.Contains("119:104, NGUID, 000102030405060708090A0B0C0D0E0F", lines);
		Assert.Contains("131:128, LBAF0 LBADS, 9", lines);
		Assert.Contains("135:132, LBAF1 LBADS, 12", lines);
	}

	// the 5007 bad-block table into the sheet
	[Fact]
	public void DbtInfo5007FillsSheet()
	{
		Assert.Equal(8192, Marshal.SizeOf(typeof(SYSTEM_INFO_5007)));
		byte[] si = new byte[8192];
		si[48] = 2; si[57] = 1; Put(si, 224, 40, 2); si[208] = 2;
		byte[] dbt = new byte[128];
		dbt[3] = 0x80; dbt[74] = 0x81; dbt[75] = 0xA2;
		var app = new Microsoft.Office.Interop.Excel.Application();
		Parse.Dbt_Info_5007(app, dbt, si, 0);
		var c = app.Cells;
		Assert.Equal(new object[] { "All", "Plane 0", "Plane 1", "Address" }, new[] { c[1, 2], c[1, 3], c[1, 4], c[1, 6] });
		Assert.Equal(new object[] { "CH0 CE0", "1", "0", "1", "3 Program)" }, new[] { c[2, 1], c[2, 2], c[2, 3], c[2, 4], c[2, 6] });
		Assert.Equal(new object[] { "CH1 CE0", "2", "1", "1", "10 Erase)", "11 Read)" }, new[] { c[3, 1], c[3, 2], c[3, 3], c[3, 4], c[3, 6], c[3, 7] });
		Assert.Equal(new object[] { "Total", "3", "1", "2" }, new[] { c[4, 1], c[4, 2], c[4, 3], c[4, 4] });
	}

	// counts of 2^31 and more stay positive
	[Fact]
	public void EraseCount5012ListsEachVb()
	{
		byte[] si = new byte[4096];
		Put(si, 38, 3, 2);
		byte[] ec = new byte[12];
		Put(ec, 0, 10, 4); Put(ec, 4, 20, 4); Put(ec, 8, 0x80000001, 4);
		string[] lines = Run(p => Parse.Erase_Count_5012(p, si, ec, 12));
		Assert.Equal(new[] { "VB Number, Erase Count", "0, 10, ", "1, 20, ", "2, 2147483649, " }, lines.Where(l => l != "").ToArray());
	}

	static byte[] BadBlockSystemInfo()
	{
		byte[] si = new byte[4096];
		si[1] = 2; si[2] = 1; Put(si, 12, 8, 2); si[15] = 1; si[16] = 2;
		return si;
	}

	// the full map and the summary, with the four bad-block kinds
	[Fact]
	public void BadBlock5012MapsKindsPerPhyCe()
	{
		byte[] bb = new byte[16];
		bb[0] = 0xC0; bb[5] = 0x90; bb[10] = 0xA0; bb[15] = 0xB0;
		string[] full = Run(p => Parse.Bad_Block_5012(p, BadBlockSystemInfo(), bb, 16));
		Assert.Equal("Block, die0 bank0 ch0 plane0(PhyCE0), die0 bank0 ch0 plane1(PhyCE0), die0 bank0 ch1 plane0(PhyCE1), die0 bank0 ch1 plane1(PhyCE1), ", full[0]);
		Assert.Contains("0, early 0xC0, 0x00, 0x00, 0x00, ", full);
		Assert.Contains("1, 0x00, read 0x90, 0x00, 0x00, ", full);
		Assert.Contains("2, 0x00, 0x00, program 0xA0, 0x00, ", full);
		Assert.Contains("3, 0x00, 0x00, 0x00, erase 0xB0, ", full);

		string[] sum = Run(p => Parse.Bad_Block_5012_Summary(p, BadBlockSystemInfo(), bb, 16));
		Assert.Equal(new[] { "0,1,1,0,0,2", "1,0,0,1,1,2", "" }, sum.Skip(1).Take(3));
		Assert.Equal(new[] { "0,0,,,", "0,,3,,", "1,,,4,", "1,,,,7" }, sum.Where(l => l.StartsWith("0,") || l.StartsWith("1,")).Skip(2));
	}

	static byte[] SystemInfo5012()
	{
		byte[] si = new byte[4096];
		si[0] = 4; si[1] = 4; si[2] = 2; si[4] = 0x20; si[5] = 0x20; si[6] = 17; si[7] = (byte)'B';
		Text(si, 410, "FW012345");
		return si;
	}

	// each efuse qword gives 16 hex digits
	[Fact]
	public void SystemInfo5012ListsSectors()
	{
		Assert.Equal(4096, Marshal.SizeOf(typeof(SYSTEM_INFO_5012)));
		string[] lines = Run(p => Parse.System_Info_5012(p, SystemInfo5012()));
		Assert.Equal("Sector, Description, Value", lines[0]);
		Assert.Contains("0, flash_ce_number, 0x4", lines);
		Assert.Contains("0, flash_process_ascii3, 0x42", lines);
		Assert.Contains("0, fw_version, FW012345", lines);
		Assert.Contains("1, efuse_bank8_current, 0x" + new string('0', 64), lines);
		Assert.Contains("7, old_firmware_version 63, " + new string('\0', 8), lines);
	}

	[Fact]
	public void IdPage5012DecodesPadAndDdrSettings()
	{
		byte[] page = new byte[4096];
		Put(page, 3602, 5, 2); page[3604] = 4; page[3610] = 1; page[3616] = 3; page[3617] = 2; page[3618] = 1;
		page[3072] = 1; Put(page, 3074, 1024, 2); page[3104] = 0xAB;
		SYSTEM_INFO_5012 si = Common.Byte_To_Struct<SYSTEM_INFO_5012>(SystemInfo5012());
		string[] lines = Run(p => Parse.ID_Page_5012(p, page, si));
		Assert.Contains(lines, l => l.StartsWith("0x12,0,CLE_DV_EN,1,"));
		Assert.Contains(lines, l => l.StartsWith("0x12,1,ALE_DV_EN,0,"));
		Assert.Contains(lines, l => l.StartsWith("0x12,2,WE_DV_EN,1,"));
		Assert.Contains("0x14,,PAD_CLE_DV,0x04,35 ohm", lines);
		Assert.Contains("0x1A,,PAD_RDY_DV_1P2V,0x01,35 ohm", lines);
		Assert.Contains("0x20,,PAD_ODT,0x03,50 ohm", lines);
		Assert.Contains("0x21,,nand_drv,0x02,default (35 ohm)", lines);
		Assert.Contains("0x22,,nand_odt,0x01,150 ohm", lines);
		Assert.Contains("0xC00,1,DDR Configure Table Version,0x01", lines);
		Assert.Contains("0xC02,2,DDR Size,0x400", lines);
		Assert.Contains(lines, l => l.StartsWith("0xC20,256,DDR Parameter,0xAB,0x00,"));
	}

	[Fact]
	public void ListBadBlock5012ListsUsedFlashes()
	{
		Assert.Equal(512, Marshal.SizeOf(typeof(LIST_BAD_BLOCK_HEADER_5012)));
		byte[] b = Enumerable.Repeat((byte)0xFF, 512).ToArray();
		Put(b, 0, 3, 2); Put(b, 2, 1, 2); Put(b, 4, 0, 2); Put(b, 6, 2, 2);
		string[] lines = Run(p => Parse.List_bad_Block_5012(p, b, 512));
		Assert.Equal(new[] { "Flash,Early,Read,program,Erase", "0,3,1,0,2" }, lines.Where(l => l != ""));
	}

	// SYSTEM_INFO_5013 marshalled from its 4096 bytes
	[Fact]
	public void EraseCount5019ListsEachUnit()
	{
		Assert.Equal(4096, Marshal.SizeOf(typeof(SYSTEM_INFO_5013)));
		byte[] si = new byte[4096];
		Put(si, 36, 1, 2); Put(si, 38, 1, 2); Put(si, 40, 1, 2);
		byte[] ec = new byte[12];
		Put(ec, 0, 100 << 6, 4); Put(ec, 4, (5 << 6) | 0x3F, 4); Put(ec, 8, 0xC0000000 | (7 << 6), 4);
		string[] lines = Run(p => Parse.Erase_Count_5019(p, si, ec, 12));
		Assert.Equal(new[] { "VB Number, Erase Count", "0,100", "1,5", "2,7" }, lines.Where(l => l != ""));
	}

	[Fact]
	public void CodeDump5012ListsAsserts()
	{
		byte[] b = new byte[49152];
		Put(b, 32770, 2, 2); Put(b, 32772, 0x8070, 2); Put(b, 32774, 5, 2);
		string[] lines = Run(p => Parse.Code_Dump_5012(p, b, 49152));
		Assert.Equal(new[] { "Assert Count, 2", "Assert ID 0, CPU 1, Assert Number 112", "Assert ID 1, CPU 0, Assert Number 5" }, lines.Where(l => l != ""));
	}

	// a plain and an extended record (the header is 12 bytes; minutes are labelled m)
	[Fact]
	public void DriveLog5012ListsPlainAndExtendedRecords()
	{
		Assert.Equal(12, Marshal.SizeOf(typeof(Dump_Log_Header_5012)));
		byte[] b = new byte[96];
		Put(b, 0, 100, 8); b[8] = 140; Put(b, 10, 1, 2); Put(b, 12, 0xAAAA0001, 4); Put(b, 28, 0xAAAA0005, 4);
		Put(b, 32, 366101, 8); b[40] = 130; b[41] = 3; Put(b, 42, 2, 2); Put(b, 44, 8, 4); Put(b, 52, 0x11111111, 4); Put(b, 56, 0x22222222, 4);
		using (Logger form = new Logger())
		{
			string[] lines = Run(p => Parse.Drive_Log_5012(p, b, 96, form));
			Assert.Equal("Log ID, Time, Temperature(C), CPU, Payload Size, Payload Data, ", lines[0]);
			Assert.Equal("COMRESET, 0 h 00 m 00 s 01 ms 000, 40, 0, 20, 0xAAAA0001, 0x00000000, 0x00000000, 0x00000000, 0xAAAA0005, ", lines[1]);
			Assert.Equal("VB_RELEASE, 0 h 01 m 01 s 01 ms 010, 30, 1, 8, 0x11111111, 0x22222222, ", lines[2]);
			Assert.Equal(5, lines.Length);
			// records without payload are 20 bytes long; an empty log has no record
			byte[] shortRecords = new byte[96];
			for (int e = 0; e < 4; e++) { shortRecords[e * 20 + 9] = 2; Put(shortRecords, e * 20 + 10, 1, 2); }
			Assert.Equal(4, Run(p => Parse.Drive_Log_5012(p, shortRecords, 96, form)).Count(l => l == "COMRESET, 0 h 00 m 00 s 00 ms 000, -100, 0, 0, "));
			Assert.Single(Run(p => Parse.Drive_Log_5012(p, new byte[0], 0, form)));
		}
	}

	static byte[] Ddr5008Log()
	{
		byte[] d = new byte[64];
		Put(d, 0, 100, 8); Put(d, 8, 45, 2); Put(d, 10, 0x110, 2); d[12] = 1; Put(d, 16, 0xDEADBEEF, 4); Put(d, 20, 0x12345678, 4);
		Put(d, 32, 300, 8); Put(d, 40, 46, 2); Put(d, 42, 0x98F, 2); d[44] = 1; d[45] = 1; d[49] = 2; d[50] = 7;
		return d;
	}

	static readonly byte[] VbLog5008 = { 200, 0, 0, 0, 0x31, 0x02, 1, 2 };

	// the drive log and the VB log merged by time, the TCG event decoded
	[Fact]
	public void DriveLog5008MergesVbLogByTime()
	{
		using (Logger form = new Logger())
		{
			string[] lines = Run(p => Parse.Drive_Log_5008(p, 64, Ddr5008Log(), 8, VbLog5008, "", new byte[4096], form));
			Assert.Equal("Index, Time(D_H:M:S.MS), Temperature(C), Event ID, Size, CPU, Payload", lines[0]);
			Assert.Equal("0, 0 h 00 m 00 s 01 ms 000, 45, WRITE_CMD, 1, 0, 0xDEADBEEF, 0x12345678, 0x00000000, 0x00000000, ", lines[1]);
			Assert.Equal("0, 0 h 00 m 00 s 02 ms 010, , VB_GRP_CHANGE, , , 35, 1, 2", lines[2]);
			Assert.Equal("1, 0 h 00 m 00 s 03 ms 000, 46, 2447, 1, 1, c0_tcg_main_c, tcg_fetch_payload, 7, ", lines[3]);
		}
	}

	// the e8t form: 8-byte entries without DDR; a time past 2^32 ms
	[Fact]
	public void DriveLog5008ReadsE8tEntries()
	{
		byte[] d = new byte[32];
		Put(d, 0, 500000000, 4); Put(d, 4, 0x110, 2); d[6] = 45; d[7] = 0x11; Put(d, 8, 0xCAFEF00D, 4);
		using (Logger form = new Logger())
		{
			string[] lines = Run(p => Parse.Drive_Log_5008(p, 32, d, 0, new byte[8], "e8t", new byte[4096], form));
			Assert.StartsWith("0, 57 h 20 m 53 s 20 ms 000, 45, WRITE_CMD, 1, 1, 0xCAFEF00D", lines[1]);
			Assert.Equal("", lines[2]);
		}
	}

	// a drive log that cannot be saved reports on the window's info line
	[Fact]
	public void DriveLog5008ReportsSaveFailure()
	{
		using (Logger form = new Logger())
		{
			string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), "log.csv");
			Parse.Drive_Log_5008(path, 64, Ddr5008Log(), 0, new byte[8], "", new byte[4096], form);
			Assert.StartsWith("Save Drive Log Fail, ", form.InfoLine.Text);
		}
	}

	// INFOBLOCK_5012 marshalled from its 4096 bytes (ns7 once; the right labels and field)
	[Fact]
	public void Infoblock5012ListsSectors()
	{
		Assert.Equal(4096, Marshal.SizeOf(typeof(INFOBLOCK_5012)));
		byte[] b = new byte[4096];
		Text(b, 0, "IPBNAM"); Text(b, 6, "SERIAL0123456789ABCD");
		Put(b, 7 * 512 + 508, 0xC0DE, 4); b[7 * 512] = 3;
		string[] lines = Run(p => Parse.Infoblock_5012(p, b));
		Assert.Equal("Sector, Description, Value", lines[0]);
		Assert.Contains("0, ipb_name, IPBNAM", lines);
		Assert.Contains("0, ipb_snumber, SERIAL0123456789ABCD", lines);
		Assert.Single(lines, l => l.StartsWith("2, ipb_eui64_ns7, "));
		Assert.Single(lines, l => l.StartsWith("6, ipb_flh_seting0, "));
		Assert.Contains(lines, l => l.StartsWith("6, ipb_dps_tbl_base, "));
		Assert.Contains("7, ipb_geofence_group, 0x3", lines);
		Assert.Contains("7, ipb_check_sum, 0xC0DE", lines);
	}

	static byte[] Entry(ulong time, int evt, byte fui, byte status)
	{
		byte[] b = new byte[32];
		Put(b, 0, time | ((ulong)evt << 39) | ((ulong)fui << 48) | ((ulong)status << 56), 8);
		return b;
	}

	[Fact]
	public void DriveLogResultDecodesEntryAndPayload()
	{
		byte[] b = Entry(12345, 3, 7, 0x5A);
		Put(b, 8, 0x1111, 8);
		Assert.Equal("HOST_PCIE_PRESET_RISING_LOG,0 h 00 m 00 s 12 ms 345,7,0x5A,0x0000000000001111,0x0000000000000000,0x0000000000000000,ubState=90,ulFlashTemperature=4369,ulLinkSpeed=0,ulRecoveryCnt=0",
			DriveLogParse.DriveLogResult(b));
		// an event with no payload struct gives the seven columns only
		Assert.Equal("HOST_PCIE_MAXPAYLOAD_ERR_LOG,0 h 00 m 00 s 00 ms 005,1,0x02,0x0000000000000000,0x0000000000000000,0x0000000000000000",
			DriveLogParse.DriveLogResult(Entry(5, 13, 1, 2)));
	}

	// the bit fields; TRIM_SYNC's third word, CREATE_SQ's ubRsv above ubQprio
	[Theory]
	[InlineData(0x16, 10, 0xC0u, "ubReserved2=3")]
	[InlineData(0xd5, 15, 0x00200A05u, "CmdRangeNum=5,TrimQueueSize=5,TrimMode=8")]
	[InlineData(0x36, 13, 3u, "ubQprio=3,ubRsv=0")]
	[InlineData(0x4f, 23, 100u << 6, "ulFirstUnitVC.ulValidCount=100,ulFirstUnitVC.btD1=0")]
	[InlineData(0xf5, 28, 0xCE5Au, "uwAllocateSize=90,uwState=2,btJob=1,uwLBID=9,Empty=1")]
	public void DriveLogResultDecodesBitFields(int evt, int at, uint value, string expect)
	{
		byte[] b = Entry(0, evt, 0, 0);
		Put(b, at, value, 4);
		Assert.Contains(expect, DriveLogParse.DriveLogResult(b));
	}
}
