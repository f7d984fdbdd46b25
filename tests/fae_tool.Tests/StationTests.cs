using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// The station run from the main window's Start: each answering slot is read, evaluated, recorded and printed.
[Collection("Device")]
public class StationTests : IDisposable
{
	private readonly string root = Path.Combine(Path.GetTempPath(), "fae_station_" + Guid.NewGuid().ToString("N"));
	private readonly string oldDir = Environment.CurrentDirectory;
	private readonly string oldDevices = Environment.GetEnvironmentVariable("FAE_DEVICE_DIR");
	private static readonly string pdfFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "PDF");

	public StationTests()
	{
		Directory.CreateDirectory(root);
		Environment.SetEnvironmentVariable("FAE_DEVICE_DIR", Path.Combine(root, "device"));
		Environment.CurrentDirectory = root;
	}

	public void Dispose()
	{
		Environment.CurrentDirectory = oldDir;
		Environment.SetEnvironmentVariable("FAE_DEVICE_DIR", oldDevices);
		Directory.Delete(root, true);
	}

	// A drive's log page: its serial and model, and the channel count that the disk-warning rule reads.
	private void PutDrive(int slot, string serial, byte channel)
	{
		SmartLogPage2 page = SystemUtils.BytesToStruct<SmartLogPage2>(new byte[0x1000]);
		Encoding.ASCII.GetBytes(serial).CopyTo(page.SerialBytes, 0);
		Encoding.ASCII.GetBytes("MODEL-" + slot).CopyTo(page.ModelBytes, 0);
		page.Channel = channel;
		string folder = Path.Combine(root, "device", slot.ToString());
		Directory.CreateDirectory(folder);
		File.WriteAllBytes(Path.Combine(folder, "log_page.bin"), SystemUtils.StructToBytes(page));
	}

	private static int PdfCount() => Directory.Exists(pdfFolder) ? Directory.GetFiles(pdfFolder, "*.pdf").Length : 0;

	// Runs Start and answers the operator's scan prompts with a valid serial until every slot's run has ended.
	private static void RunStation(Logger logger)
	{
		using (System.Windows.Forms.Timer operatorAnswers = new System.Windows.Forms.Timer { Interval = 100 })
		{
			operatorAnswers.Tick += delegate
			{
				foreach (InputDialog dialog in Application.OpenForms.OfType<InputDialog>().ToList())
				{
					dialog.Controls.OfType<TextBox>().First().Text = "ABC-123456789";
					dialog.Controls.OfType<Button>().First().PerformClick();
				}
			};
			operatorAnswers.Start();
			List<Thread> runs = logger.Start();
			DateTime end = DateTime.Now.AddSeconds(90);
			while (runs.Any(run => run.IsAlive) && DateTime.Now < end)
			{
				Application.DoEvents();
				Thread.Sleep(20);
			}
			Assert.DoesNotContain(runs, run => run.IsAlive);
		}
	}

	[Fact]
	public void StartEvaluatesEachDriveRecordsAndPrintsItsLabel()
	{
		PutDrive(0, "SN-PASS-0001", 0);
		PutDrive(1, "SN-WARN-0002", 3);
		int printed = PdfCount();
		using (Logger logger = new Logger())
		{
			logger.Show();
			RunStation(logger);

			Assert.Equal(StringTable2.fan(2026731534), logger.SlotCells[0].Text);
			Assert.Equal(Color.Green.ToArgb(), logger.SlotCells[0].BackColor.ToArgb());
			Assert.Equal(StringTable2.fan(2026791531), logger.SlotCells[1].Text);
			Assert.Equal(Color.Yellow.ToArgb(), logger.SlotCells[1].BackColor.ToArgb());
			Assert.Equal("3", logger.SlotCells[2].Text);
		}
		string[] records = File.ReadAllLines(Path.Combine(root, "label.csv"));
		Assert.Equal(2, records.Length);
		Assert.Single(records, line => line.Contains(StringTable2.fan(2026731534)));
		Assert.Single(records, line => line.Contains(StringTable2.fan(2026791531)) && line.Contains(string.Format(StringTable2.fan(2026791519), 3)));
		Assert.True(File.Exists(Path.Combine(root, "dump", "0.bin")));
		DateTime wait = DateTime.Now.AddSeconds(30);
		while (PdfCount() < printed + 2 && DateTime.Now < wait)
			Thread.Sleep(200);
		Assert.Equal(printed + 2, PdfCount());
	}

	[Fact]
	public void ADriveWhosePageDoesNotAnswerShowsNotReadyAndWritesNoRecord()
	{
		Directory.CreateDirectory(Path.Combine(root, "device", "2"));
		using (Logger logger = new Logger())
		{
			logger.Show();
			RunStation(logger);

			Assert.Equal(StringTable2.fan(2026699390), logger.SlotCells[2].Text);
			Assert.Equal(Color.Yellow.ToArgb(), logger.SlotCells[2].BackColor.ToArgb());
			Assert.Contains("[3] " + StringTable2.fan(2026829418), logger.LogBox.Text);
		}
		Assert.False(File.Exists(Path.Combine(root, "label.csv")));
	}
}
