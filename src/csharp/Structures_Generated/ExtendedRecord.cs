/*
 * Describes a 128-byte packed record whose first four bytes are read as one uint, where
 * DescriptorRecord reads them as a ushort and two bytes. Every later field has the same size and
 * offset in both records, ending with a ulong at offset 120.
 */
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct ExtendedRecord
{
	public uint Field1;
	public ushort Field2;
	public ushort Field3;
	public ushort Field4;
	public ushort Field5;
	public uint Field6;
	public uint Field7;
	public uint Field8;
	public uint Field9;
	public uint Field10;
	public uint Field11;
	public uint Field12;
	public ushort Field13;
	public ushort Field14;
	public ushort Field15;
	public byte Field16;
	public byte Field17;
	public byte Field18;
	public byte Field19;
	public ushort Field20;
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
	public byte[] Field21;
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
	public byte[] Field22;
	public byte Field23;
	public byte Field24;
	public byte Field25;
	public byte Field26;
	public ulong Field27;
}
