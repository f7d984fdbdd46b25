/*
 * Describes a 164-byte packed record that mixes 2-byte raw runs, scalar integers and longer byte
 * runs. Because Pack = 1 inserts no padding, several uints fall on offsets that are not multiples
 * of four, such as Field14 at offset 22. The marshaler still reads each of these uints whole, in
 * native byte order.
 */
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct ShortFieldRecord
{
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
	public byte[] Field1;
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
	public byte[] Field2;
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
	public byte[] Field3;
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
	public byte[] Field4;
	public byte Field5;
	public byte Field6;
	public ushort Field7;
	public byte Field8;
	public byte Field9;
	public ushort Field10;
	public uint Field11;
	public byte Field12;
	public byte Field13;
	public uint Field14;
	public uint Field15;
	public ushort Field16;
	/// <summary>
	/// Field17 to Field30 are fourteen consecutive uints that take 56 bytes, from offset 32 to 87.
	/// </summary>
	public uint Field17;
	public uint Field18;
	public uint Field19;
	public uint Field20;
	public uint Field21;
	public uint Field22;
	public uint Field23;
	public uint Field24;
	public uint Field25;
	public uint Field26;
	public uint Field27;
	public uint Field28;
	public uint Field29;
	public uint Field30;
	public byte Field31;
	public byte Field32;
	public byte Field33;
	public byte Field34;
	public byte Field35;
	public byte Field36;
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
	public byte[] Field37;
	public byte Field38;
	public byte Field39;
	public uint Field40;
	public uint Field41;
	public byte Field42;
	/// <summary>
	/// Field42 at offset 108 and the three bytes of Field43 bring Field44 back to the four-aligned
	/// offset 112.
	/// </summary>
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
	public byte[] Field43;
	public uint Field44;
	public uint Field45;
	public byte Field46;
	public byte Field47;
	public byte Field48;
	public byte Field49;
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
	public byte[] Field50;
	public ushort Field51;
	/// <summary>
	/// The closing byte runs of 10, 4, 6, 2, 8 and 2 bytes, together with the two single bytes
	/// Field55 and Field56, fill offsets 130 to 163.
	/// </summary>
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
	public byte[] Field52;
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
	public byte[] Field53;
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
	public byte[] Field54;
	public byte Field55;
	public byte Field56;
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
	public byte[] Field57;
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
	public byte[] Field58;
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
	public byte[] Field59;
}
