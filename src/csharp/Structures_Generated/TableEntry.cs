/*
 * Describes a 72-byte packed entry: four ushorts and four bytes, then seven uints from offset 12
 * to 39 and a 16-byte raw run at 40. Two more uints follow at offset 56, and small trailing fields
 * run up to byte 71.
 */
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct TableEntry
{
	public ushort Field1;
	public ushort Field2;
	public ushort Field3;
	public ushort Field4;
	public byte Field5;
	public byte Field6;
	public byte Field7;
	public byte Field8;
	public uint Field9;
	public uint Field10;
	public uint Field11;
	public uint Field12;
	public uint Field13;
	public uint Field14;
	public uint Field15;
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
	public byte[] Field16;
	public uint Field17;
	public uint Field18;
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
	public byte[] Field19;
	public byte Field20;
	public byte Field21;
	public ushort Field22;
	public ushort Field23;
}
