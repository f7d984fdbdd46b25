using System.IO;
using fae_tool;
using Xunit;

public class ErrorRuleSetTests
{
	const string Rules =
		"ASSERT_NUMBER,ASSERT_IDX_FW_FIX_VERSION,ASSERT_IDX_FW_FIX_VERSION_MEET_CNT,ASSERT_KNOWN_FW_VERSION,WRITE_PROTECT,CE_LOST,Assert_Later_Bad_Block,LATER_BAD_BLOCK,ERROR_CODE,MESSAGE,PRIORITY,ERROR_COLOR,REQUIRE_SCOPE\r\n" +
		"4660,,6,FWAB12.1,,,,,ER03,known fw,5,Orange,\r\n" +
		"100,FWAB12.5,6,,,,,,ER03,fixed later,5,Red,\r\n" +
		"UNKNOWN,,,,,,,,ER04,assert {ASSERT},9,Red,\r\n" +
		",,,,2,,,,ER05,write protect,7,Red,\r\n" +
		",,,,,1,,,ER06,ce lost,3,Red,\r\n" +
		",,,,,,1,,ER07,assert and bad blocks,4,Red,\r\n" +
		",,,,,,,10,ER08,bad blocks,6,Red,\r\n" +
		"200,,,,,,,,ER09,field only,1,Red,FIELD\r\n" +
		"300,,,,,,,,ER10,rma only,2,Red,RMA";

	static ErrorRuleSet Load()
	{
		ErrorRuleSet set = new ErrorRuleSet();
		string err;
		using (Logger logger = new Logger())
			Assert.True(set.ParseRules(Rules, out err, logger), err);
		return set;
	}

	static RMA_Error_Data Top(ErrorRuleSet set)
	{
		RMA_Error_Data top;
		Assert.True(set.TakeTopError(out top, ""));
		return top;
	}

	[Fact]
	public void LoadFromTextKeepsRowsOfThisStationsScope()
	{
		string path = Path.GetTempFileName();
		File.WriteAllText(path, Rules);
		ErrorRuleSet set = new ErrorRuleSet();
		string err;
		using (Logger logger = new Logger())
			Assert.True(set.LoadFromText(path, out err, logger));
		File.Delete(path);
		Assert.Equal(string.Empty, err);

		Assert.True(set.MatchAssertNumber(200, "FWAB12.1"));
		Assert.Equal("assert 200", Top(set).Message);
		Assert.True(set.MatchAssertNumber(300, "FWAB12.1"));
		Assert.Equal("ER10", Top(set).ErrorCode);
	}

	[Theory]
	[InlineData(null, "x", "Error list file not found")]
	[InlineData("ASSERT_NUMBER,WRITE_PROTECT,CE_LOST,ERROR_CODE,MESSAGE,PRIORITY,ERROR_COLOR", null, "Error list has no rules")]
	[InlineData("ASSERT_NUMBER,WRITE_PROTECT,ERROR_CODE,MESSAGE,ERROR_COLOR\n1,,E,M,Red", null, "Error list lacks header: CE_LOST PRIORITY")]
	[InlineData("ASSERT_NUMBER,WRITE_PROTECT,CE_LOST,ERROR_CODE,MESSAGE,PRIORITY,ERROR_COLOR,REQUIRE_SCOPE\n1,,,E,M,x,Red,FIELD", null, "Error list has no rule for this station")]
	public void LoadErrorsSayWhatIsWrong(string text, string missingFile, string message)
	{
		ErrorRuleSet set = new ErrorRuleSet();
		string err;
		using (Logger logger = new Logger())
			Assert.False(text == null ? set.LoadFromText(Path.Combine(Path.GetTempPath(), "none", missingFile), out err, logger) : set.ParseRules(text, out err, logger));
		Assert.Equal(message, err);
	}

	[Fact]
	public void SavedDatabaseLoadsBack()
	{
		string err;
		Assert.True(Load().SaveSerialized("ignored", out err), err);
		ErrorRuleSet set = new ErrorRuleSet();
		Assert.True(set.LoadSerialized("ignored", out err), err);
		File.Delete(StringTable2.fan(2026795254));
		Assert.True(set.MatchCELost());
		Assert.Equal("ER06", Top(set).ErrorCode);
	}

	[Theory]
	[InlineData(4660, "FWAB12.3", "ER03", "known fw")]
	[InlineData(4660, "FWCD12.3", "ER04", "assert 4660")]
	[InlineData(100, "FWAB12.3", "ER03", "fixed later")]
	[InlineData(100, "FWAB12.5", "ER04", "assert 100")]
	[InlineData(0, "FWAB12.3", null, null)]
	public void MatchAssertNumberByFirmware(int assert, string fw, string code, string message)
	{
		ErrorRuleSet set = Load();
		Assert.Equal(code != null, set.MatchAssertNumber((ushort)assert, fw));
		if (code != null)
		{
			RMA_Error_Data top = Top(set);
			Assert.Equal(code, top.ErrorCode);
			Assert.Equal(message, top.Message);
		}
	}

	[Fact]
	public void MatchWriteProtectByCount()
	{
		ErrorRuleSet set = Load();
		Assert.False(set.MatchWriteProtect(0, ""));
		Assert.False(set.MatchWriteProtect(3, ""));
		Assert.True(set.MatchWriteProtect(2, ""));
		Assert.Equal("ER05", Top(set).ErrorCode);
	}

	[Fact]
	public void MatchCELostTakesTheCELostRule()
	{
		ErrorRuleSet set = Load();
		Assert.True(set.MatchCELost());
		Assert.Equal("ER06", Top(set).ErrorCode);
	}

	[Fact]
	public void MatchAssertAndLaterBadBlockNeedsBoth()
	{
		ErrorRuleSet set = Load();
		ulong[] blocks = new ulong[64];
		Assert.False(set.MatchAssertAndLaterBadBlock(5, blocks));
		blocks[63] = 1;
		Assert.False(set.MatchAssertAndLaterBadBlock(0, blocks));
		Assert.True(set.MatchAssertAndLaterBadBlock(5, blocks));
		Assert.Equal("ER07", Top(set).ErrorCode);
	}

	[Fact]
	public void MatchLaterBadBlockOverTheLimit()
	{
		ErrorRuleSet set = Load();
		ulong[] blocks = new ulong[64];
		blocks[7] = 10;
		Assert.False(set.MatchLaterBadBlock(blocks));
		blocks[8] = 11;
		Assert.True(set.MatchLaterBadBlock(blocks));
		Assert.Equal("ER08", Top(set).ErrorCode);
	}

	[Fact]
	public void CollectThresholdErrorsKeepsTheFirstOfHighestPriority()
	{
		ControllerStatus counters = new ControllerStatus { Padding = new byte[16], Word01 = 5, Word47 = 51, Word51 = 400, Word52 = 300, Word54 = 300 };
		counters.Padding[3] = 9;
		ErrorRuleSet set = new ErrorRuleSet();
		set.CollectThresholdErrors(counters, 5018);
		RMA_Error_Data top = Top(set);
		Assert.Equal(new[] { "ER14", "Red", "Counter Word47 = 51 at Word42 = 1, over 5 per Word42 or 50" }, new[] { top.ErrorCode, top.ErrorColor, top.Message });

		set = new ErrorRuleSet();
		set.CollectThresholdErrors(new SmartLogPage2(), counters);
		Assert.Equal("Counter Word01 = 5, over 4", Top(set).Message);

		counters = new ControllerStatus { Padding = new byte[16], Word51 = 388, Word52 = 300, Word54 = 300 };
		set = new ErrorRuleSet();
		set.CollectThresholdErrors(counters, 5012);
		Assert.Equal(new[] { "ER13", "Orange" }, new[] { Top(set).ErrorCode, Top(set).ErrorColor });
		counters.Padding[3] = 9;
		set = new ErrorRuleSet();
		set.CollectThresholdErrors(new SmartLogPage2(), counters);
		Assert.Equal("UART 3 error count 9, over 8", Top(set).Message);
	}

	[Theory]
	[InlineData(393, 50, 0, null, null)]
	[InlineData(394, 0, 0, "ER01", "Temperature 121 C, over 120 C")]
	[InlineData(389, 51, 5012, "ER02", "Temperature 116 C, over 115 C 51 times")]
	[InlineData(389, 51, 5018, null, null)]
	[InlineData(394, 51, 0, "ER01", "Temperature 121 C, over 120 C")]
	public void CheckRangeErrorsOnTemperature(int kelvin, int count, int timing, string code, string message)
	{
		ErrorRuleSet set = new ErrorRuleSet();
		Assert.Equal(code != null, set.CheckRangeErrors((ushort)kelvin, (uint)count, (uint)timing));
		RMA_Error_Data top;
		Assert.Equal(code != null, set.TakeTopError(out top, ""));
		Assert.Equal(code ?? string.Empty, top.ErrorCode);
		Assert.Equal(message ?? string.Empty, top.Message);
	}

	[Fact]
	public void TakeTopErrorTakesTheHighestPriorityAndNamesTheFix()
	{
		ErrorRuleSet set = Load();
		set.MatchWriteProtect(2, "");
		set.MatchAssertNumber(100, "FWAB12.3");
		RMA_Error_Data top;
		Assert.True(set.TakeTopError(out top, "FIELD"));
		Assert.Equal("fixed later", top.Message);
		Assert.True(set.TakeTopError(out top, "fae_tool RMA"));
		Assert.Equal("fixed later (fixed in FW FWAB12.5)", top.Message);
		set.MatchCELost();
		Assert.Equal("ER06", Top(set).ErrorCode);
	}
}
