/*
 * Describes a 128-byte packed record that ends in two 32-byte runs, four single bytes and an
 * 8-byte value at offset 120. From offset 4 onward its field sizes and offsets match
 * ExtendedRecord exactly. The two records differ only in their first four bytes, which are split
 * here into a ushort and two single bytes.
 */
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct DescriptorRecord
{
	public ushort Field1;
	public byte Field2;
	public byte Field3;
	public ushort Field4;
	public ushort Field5;
	public ushort Field6;
	public ushort Field7;
	public uint Field8;
	public uint Field9;
	public uint Field10;
	public uint Field11;
	public uint Field12;
	public uint Field13;
	public uint Field14;
	public ushort Field15;
	public ushort Field16;
	public ushort Field17;
	public byte Field18;
	public byte Field19;
	public byte Field20;
	public byte Field21;
	public ushort Field22;
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
	public byte[] Field23;
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
	public byte[] Field24;
	public byte Field25;
	public byte Field26;
	public byte Field27;
	public byte Field28;
	public ulong Field29;
}
