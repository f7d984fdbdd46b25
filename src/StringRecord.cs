/*
 * Holds one on/off flag and forty-four text fields, each text field starting as an empty string
 * rather than null.
 */
using System.Runtime.InteropServices;

/// <summary>
/// As a class, one instance can be shared by reference, so an edit through any holder is seen by
/// all; the sequential packed layout fixes field order for marshaling.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public sealed class StringRecord
{
	/// <summary>
	/// No initializer sets this, so it starts as false.
	/// </summary>
	public bool Enabled;
	/// <summary>
	/// Nothing in this type ties a meaning to these numbered fields; they differ only by position.
	/// </summary>
	public string Text01 = string.Empty;
	public string Text02 = string.Empty;
	public string Text03 = string.Empty;
	public string Text04 = string.Empty;
	public string Text05 = string.Empty;
	public string Text06 = string.Empty;
	public string Text07 = string.Empty;
	public string Text08 = string.Empty;
	public string Text09 = string.Empty;
	public string Text10 = string.Empty;
	public string Text11 = string.Empty;
	public string Text12 = string.Empty;
	public string Text13 = string.Empty;
	public string Text14 = string.Empty;
	public string Text15 = string.Empty;
	public string Text16 = string.Empty;
	public string Text17 = string.Empty;
	public string Text18 = string.Empty;
	public string Text19 = string.Empty;
	public string Text20 = string.Empty;
	public string Text21 = string.Empty;
	public string Text22 = string.Empty;
	public string Text23 = string.Empty;
	public string Text24 = string.Empty;
	public string Text25 = string.Empty;
	public string Text26 = string.Empty;
	public string Text27 = string.Empty;
	public string Text28 = string.Empty;

	// Names the other tool versions use for the looked-up details.
	public string BatchNumber = string.Empty;
	public string ComponentDetail = string.Empty;
	public string ControllerName = string.Empty;
	public string DateCode = string.Empty;
	public string Description = string.Empty;
	/// <summary>
	/// This Flags is text, unlike the numeric Flags of EntryHeader.
	/// </summary>
	public string Flags = string.Empty;
	public string FlashType = string.Empty;
	public string LotNumber = string.Empty;
	public string Notes = string.Empty;
	public string PartNumber = string.Empty;
	public string PrimaryId = string.Empty;
	public string SecondaryId = string.Empty;
	public string Section = string.Empty;
	public string SerialNumber = string.Empty;
	public string ShortDetail = string.Empty;
	public string TertiaryId = string.Empty;
}
