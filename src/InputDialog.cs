/*
 * A fixed-size prompt with one text box and an OK button: the constructor picks the prompt by mode
 * and replaces the designer's 14-character limit with maxLength, and OK or Enter copies the text
 * into EnteredText.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

public sealed class InputDialog : Form
{
	public string EnteredText;
	private System.ComponentModel.IContainer components;
	private TextBox inputTextBox;
	private Button okButton;
	private Label promptLabel;
	public InputDialog(string suffix, int maxLength, int mode)
	{
		InitializeComponent();
		string prompt = StringTable2.fan(2026711593);
		// Modes other than 0, 2, 3, 6, 7 and 8 keep the default prompt; only 7 and 8 append
		// suffix.
		if (mode == 0)
		{
			prompt = StringTable2.fan(2026469273);
		}
		else if (mode == 3)
		{
			prompt = StringTable2.fan(2026469260);
		}
		else if (mode == 2)
		{
			prompt = StringTable2.fan(2026469367);
		}
		else if (mode == 6)
		{
			prompt = StringTable2.fan(2026469370);
		}
		else if (mode == 7)
		{
			prompt = StringTable2.fan(2026468137) + suffix;
		}
		else if (mode == 8)
		{
			prompt = StringTable2.fan(2026468127) + suffix;
		}
		this.promptLabel.Text = prompt;
		this.EnteredText = string.Empty;
		// Cancel stays the result if the dialog closes without OK, leaving EnteredText empty.
		this.DialogResult = DialogResult.Cancel;
		this.inputTextBox.MaxLength = maxLength;
		this.StartPosition = FormStartPosition.CenterParent;
	}
	private void OkButton_Click(object sender, EventArgs e)
	{
		this.EnteredText = this.inputTextBox.Text;
		this.DialogResult = DialogResult.OK;
	}
	private void InputTextBox_KeyDown(object sender, KeyEventArgs e)
	{
		if (e.KeyCode == Keys.Return)
		{
			this.okButton.PerformClick();
		}
	}
	protected override void Dispose(bool disposing)
	{
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}
	private void InitializeComponent()
	{
		this.inputTextBox = new TextBox();
		this.okButton = new Button();
		this.promptLabel = new Label();
		base.SuspendLayout();
		this.inputTextBox.Location = new Point(109, 22);
		this.inputTextBox.MaxLength = 14;
		this.inputTextBox.Name = StringTable2.fan(2026468174);
		this.inputTextBox.Size = new Size(237, 22);
		this.inputTextBox.TabIndex = 0;
		this.inputTextBox.KeyDown += new KeyEventHandler(this.InputTextBox_KeyDown);
		this.okButton.Location = new Point(362, 20);
		this.okButton.Name = StringTable2.fan(2026468210);
		this.okButton.Size = new Size(58, 27);
		this.okButton.TabIndex = 1;
		this.okButton.Text = StringTable2.fan(2026721028);
		this.okButton.UseVisualStyleBackColor = true;
		this.okButton.Click += new EventHandler(this.OkButton_Click);
		this.promptLabel.AutoSize = true;
		this.promptLabel.Location = new Point(13, 26);
		this.promptLabel.Name = StringTable2.fan(2026468198);
		this.promptLabel.Size = new Size(49, 14);
		this.promptLabel.TabIndex = 2;
		this.promptLabel.Text = StringTable2.fan(2026468180);
		this.AutoScaleDimensions = new SizeF(7f, 14f);
		this.AutoScaleMode = AutoScaleMode.Font;
		base.ClientSize = new Size(442, 73);
		base.Controls.Add(this.promptLabel);
		base.Controls.Add(this.okButton);
		base.Controls.Add(this.inputTextBox);
		this.Font = new Font(StringTable2.fan(2026471071), 9f);
		this.FormBorderStyle = FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = StringTable2.fan(2026467519);
		this.Text = StringTable2.fan(2026467519);
		base.ResumeLayout(false);
		base.PerformLayout();
	}
}
