using System.Drawing;
using System.Windows.Forms;
using Xunit;

public class StartTests
{
	[Fact]
	public void MainWindowShowsSlotLogAndStatus()
	{
		using (Logger logger = new Logger())
		{
			logger.Show();
			Application.DoEvents();
			Assert.Contains(StringTable2.fan(2026719176), logger.Text);
			Assert.NotEqual(string.Empty, StringTable2.fan(2026719176));

			logger.Log(1, "read log page");
			logger.LogError(1, "write failed");
			logger.SetSlotStatus(1, "PASS", Color.Black, Color.Green);
			logger.Update_Info("parsing");

			Assert.Contains("[2] read log page", logger.LogBox.Text);
			Assert.Contains("[2] write failed", logger.LogBox.Text);
			Assert.Equal("PASS", logger.SlotCells[1].Text);
			Assert.Equal(Color.Green, logger.SlotCells[1].BackColor);
			Assert.Equal(Color.Black, logger.SlotCells[1].ForeColor);
			Assert.Equal("parsing", logger.InfoLine.Text);
		}
	}

	[Fact]
	public void StringTableReadsItsDataAndLacksOthers()
	{
		Assert.Equal("OK", StringTable2.Get(2026721028));
		Assert.Equal("OK", StringTable2.fan(2026721028));
		Assert.Equal(string.Empty, StringTable2.GetString(1));
	}
}
