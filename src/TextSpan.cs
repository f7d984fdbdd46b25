/*
 * Pairs a string with a start and length, stored as given with no range check.
 */
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct TextSpan
{
	public string Text;
	public int Start;
	public int Length;
	public TextSpan(string text, int start, int length)
	{
		this.Text = text;
		this.Start = start;
		this.Length = length;
	}
}
