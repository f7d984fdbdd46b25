using System;
using System.Collections.Generic;
using System.Threading;
using System.Drawing;
using System.Windows.Forms;

// The main window: every job reports to it. A slot's log lines and its status cell, the global log,
// the parsers' progress line and the operator's input. Calls come from worker threads and are run on the UI thread.
public class Logger : Form
{
	internal const int SlotCount = 4;
	internal readonly RichTextBox LogBox = new RichTextBox();
	internal readonly Label[] SlotCells = new Label[SlotCount];
	internal readonly Label InfoLine = new Label();
	private readonly Button startButton = new Button { Text = "Start", Dock = DockStyle.Top };

	public Logger()
	{
		Text = "fae_tool " + StringTable2.fan(2026719176);
		ClientSize = new Size(800, 500);
		TableLayoutPanel slots = new TableLayoutPanel { Dock = DockStyle.Top, Height = 60, ColumnCount = SlotCount, RowCount = 1 };
		for (int slot = 0; slot < SlotCount; slot++)
		{
			slots.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f / SlotCount));
			SlotCells[slot] = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, BorderStyle = BorderStyle.FixedSingle, Text = (slot + 1).ToString() };
			slots.Controls.Add(SlotCells[slot], slot, 0);
		}
		LogBox.Dock = DockStyle.Fill;
		LogBox.ReadOnly = true;
		InfoLine.Dock = DockStyle.Bottom;
		Controls.Add(LogBox);
		Controls.Add(slots);
		Controls.Add(startButton);
		startButton.Click += delegate { Start(); };
		Controls.Add(InfoLine);
	}

	// The station run: each slot whose device answers is run by LabelExporter.ReportStatus on its own thread.
	internal List<Thread> Start()
	{
		List<Thread> runs = new List<Thread>();
		for (byte slot = 0; slot < SlotCount; slot++)
		{
			if (DeviceIo.WaitForReady(slot, 500, 0, 0) == 0)
			{
				byte device = slot;
				Thread run = new Thread(() => LabelExporter.ReportStatus(device, 0, 0, new ResultSet(), this, string.Empty)) { IsBackground = true };
				runs.Add(run);
				run.Start();
			}
		}
		return runs;
	}

	private void OnUi(Action action)
	{
		if (InvokeRequired)
		{
			Invoke(action);
		}
		else
		{
			action();
		}
	}

	private void AppendLine(string line, Color color)
	{
		OnUi(delegate
		{
			LogBox.SelectionStart = LogBox.TextLength;
			LogBox.SelectionColor = color;
			LogBox.AppendText(line + Environment.NewLine);
		});
	}

	private string Ask(byte slot, InputDialog dialog)
	{
		string text = string.Empty;
		OnUi(delegate
		{
			dialog.Text = (slot + 1).ToString();
			text = dialog.ShowDialog(IsHandleCreated ? this : null) == DialogResult.OK ? dialog.EnteredText : string.Empty;
			dialog.Dispose();
		});
		return text;
	}

	public void Log(string text) => AppendLine(text, Color.Black);

	public void Log(byte slot, string text) => AppendLine("[" + (slot + 1) + "] " + text, Color.Black);

	public void SetSlotStatus(int slot, string text, Color fore, Color back)
	{
		OnUi(delegate
		{
			SlotCells[slot].Text = text;
			SlotCells[slot].ForeColor = fore;
			SlotCells[slot].BackColor = back;
		});
	}

	public void AskSerial(byte slot, int maxLength, string suffix, out string text) => text = Ask(slot, new InputDialog(suffix, maxLength, 0));

	public void AskValue(byte slot, int maxLength, string suffix, string prompt, out string text)
	{
		Log(slot, prompt);
		text = Ask(slot, new InputDialog(suffix, maxLength, 7));
	}

	public void LogError(string text) => AppendLine(text, Color.Red);

	public void LogError(byte slot, string text) => AppendLine("[" + (slot + 1) + "] " + text, Color.Red);

	public void AskCode(byte slot, int maxLength, string suffix, out string text) => text = Ask(slot, new InputDialog(suffix, maxLength, 3));

	public void LogInfo(byte slot, string text) => Log(slot, text);

	public void ReportError(byte slot, string text) => LogError(slot, text);

	public void Notify(string text)
	{
		LogError(text);
		if (IsHandleCreated)
		{
			BeginInvoke((Action)delegate { MessageBox.Show(this, text, Text); });
		}
	}

	public void Notify(byte slot, string text) => Notify("[" + (slot + 1) + "] " + text);

	public void Update_Info(string text) => OnUi(delegate { InfoLine.Text = text; });
}
