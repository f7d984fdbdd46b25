/*
 * Lays out a fixed 540-byte binary block that the interop marshaler converts to and from raw
 * memory, so Marshal.SizeOf reports 540 for it. Pack = 1 removes all padding, which makes each
 * field's offset the plain sum of the sizes of the fields before it. Fixed-length runs are arrays
 * marked ByValArray with a SizeConst, and the marshaler stores them inline rather than as
 * pointers. A defaulted instance holds null in every array field, while Marshal.PtrToStructure
 * fills each array with exactly SizeConst elements. Multi-byte values use the running machine's
 * native byte order.
 */
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct ArrayRecord
{
	/// <summary>
	/// Field1 through Field3 are raw runs of 8, 4 and 4 bytes at offsets 0 to 15.
	/// </summary>
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
	public byte[] Field1;
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
	public byte[] Field2;
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
	public byte[] Field3;
	/// <summary>
	/// Field4 to Field7 occupy offsets 16 to 19, one byte each.
	/// </summary>
	public byte Field4;
	public byte Field5;
	public byte Field6;
	public byte Field7;
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
	public byte[] Field8;
	public ushort Field9;
	public byte Field10;
	public byte Field11;
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
	public byte[] Field12;
	public byte Field13;
	public byte Field14;
	public byte Field15;
	public byte Field16;
	/// <summary>
	/// The eight ShortValue runs from Field17 to Field24 each hold 8 elements of 2 bytes, so each
	/// run takes 16 bytes. Together they take 128 bytes, from offset 32 up to 159, and each element
	/// is marshaled as a nested ShortValue struct.
	/// </summary>
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
	public ShortValue[] Field17;
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
	public ShortValue[] Field18;
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
	public ShortValue[] Field19;
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
	public ShortValue[] Field20;
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
	public ShortValue[] Field21;
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
	public ShortValue[] Field22;
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
	public ShortValue[] Field23;
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
	public ShortValue[] Field24;
	/// <summary>
	/// Field25 starts at offset 160, directly after the ShortValue block, because no gap is ever
	/// inserted before it.
	/// </summary>
	public ulong Field25;
	public byte Field26;
	public byte Field27;
	public byte Field28;
	public byte Field29;
	public byte Field30;
	public byte Field31;
	public ushort Field32;
	public byte Field33;
	public byte Field34;
	public byte Field35;
	public byte Field36;
	public ushort Field37;
	public ushort Field38;
	public ushort Field39;
	public ushort Field40;
	public ushort Field41;
	public ushort Field42;
	public ushort Field43;
	public ushort Field44;
	/// <summary>
	/// The eight ushorts Field37 to Field44 end at offset 195, so Field45 occupies offsets 196 to
	/// 199.
	/// </summary>
	public uint Field45;
	public byte Field46;
	public byte Field47;
	public ushort Field48;
	public ushort Field49;
	public ushort Field50;
	/// <summary>
	/// Each two-element ushort array such as Field51 takes 4 bytes inline, and each two-element
	/// uint array takes 8.
	/// </summary>
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
	public ushort[] Field51;
	public byte Field52;
	/// <summary>
	/// Field52 at offset 212 and the three bytes of Field53 bring the next field, Field54, to
	/// offset 216.
	/// </summary>
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
	public byte[] Field53;
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
	public byte[] Field54;
	public byte Field55;
	public byte Field56;
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
	public ushort[] Field57;
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
	public ushort[] Field58;
	public ushort Field59;
	public ushort Field60;
	public ushort Field61;
	public byte Field62;
	public byte Field63;
	public ushort Field64;
	public ushort Field65;
	/// <summary>
	/// Field66 to Field69 are four uint pairs that take 32 bytes, from offset 240 to 271.
	/// </summary>
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
	public uint[] Field66;
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
	public uint[] Field67;
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
	public uint[] Field68;
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
	public uint[] Field69;
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
	public byte[] Field70;
	public byte Field71;
	public byte Field72;
	public ushort Field73;
	public ushort Field74;
	public ushort Field75;
	public ushort Field76;
	public byte Field77;
	public byte Field78;
	public ushort Field79;
	public uint Field80;
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
	public uint[] Field81;
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
	public byte[] Field82;
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
	public byte[] Field83;
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
	public ushort[] Field84;
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
	public byte[] Field85;
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
	public byte[] Field86;
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
	public ushort[] Field87;
	public byte Field88;
	public byte Field89;
	public byte Field90;
	public byte Field91;
	public byte Field92;
	public byte Field93;
	public ushort Field94;
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
	public byte[] Field95;
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
	public byte[] Field96;
	public ushort Field97;
	public ushort Field98;
	/// <summary>
	/// Field99 to Field106 are eight consecutive uints that fill offsets 332 to 363.
	/// </summary>
	public uint Field99;
	public uint Field100;
	public uint Field101;
	public uint Field102;
	public uint Field103;
	public uint Field104;
	public uint Field105;
	public uint Field106;
	public ushort Field107;
	public ushort Field108;
	public ushort Field109;
	public ushort Field110;
	public uint Field111;
	public uint Field112;
	public byte Field113;
	public byte Field114;
	public byte Field115;
	public byte Field116;
	public ushort Field117;
	public ushort Field118;
	/// <summary>
	/// The four ushorts of Field119 start at offset 388 and take 8 bytes.
	/// </summary>
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
	public ushort[] Field119;
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
	public byte[] Field120;
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
	public byte[] Field121;
	public byte Field122;
	public byte Field123;
	public byte Field124;
	public byte Field125;
	public ushort Field126;
	public ushort Field127;
	public ushort Field128;
	public ushort Field129;
	public byte Field130;
	public byte Field131;
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
	public byte[] Field132;
	public ushort Field133;
	public ushort Field134;
	public ushort Field135;
	public ushort Field136;
	public uint Field137;
	public uint Field138;
	public uint Field139;
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
	public ushort[] Field140;
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
	public ushort[] Field141;
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
	public ushort[] Field142;
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
	public uint[] Field143;
	public uint Field144;
	public uint Field145;
	public uint Field146;
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
	public ushort[] Field147;
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
	public ushort[] Field148;
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
	public uint[] Field149;
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
	public uint[] Field150;
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
	public uint[] Field151;
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
	public uint[] Field152;
	/// <summary>
	/// Field153 to Field160 are eight single bytes at offsets 508 to 515.
	/// </summary>
	public byte Field153;
	public byte Field154;
	public byte Field155;
	public byte Field156;
	public byte Field157;
	public byte Field158;
	public byte Field159;
	public byte Field160;
	public ushort Field161;
	public byte Field162;
	public byte Field163;
	/// <summary>
	/// The five uints Field164 to Field168 cover offsets 520 to 539 and end the record. Any buffer
	/// read into this struct therefore needs at least 540 bytes.
	/// </summary>
	public uint Field164;
	public uint Field165;
	public uint Field166;
	public uint Field167;
	public uint Field168;
}
