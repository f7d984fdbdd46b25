/*
 * Describes a 64-byte packed record: eight bytes of ushorts, eight single bytes and nine uints
 * from offset 16 to 51. Field22 follows at offset 52, and its seven-byte run brings Field24 to
 * offset 60.
 */
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct StatusRecord
{
	public ushort Field1;
	public ushort Field2;
	public ushort Field3;
	public ushort Field4;
	public byte Field5;
	public byte Field6;
	public byte Field7;
	public byte Field8;
	public byte Field9;
	public byte Field10;
	public byte Field11;
	public byte Field12;
	public uint Field13;
	public uint Field14;
	public uint Field15;
	public uint Field16;
	public uint Field17;
	public uint Field18;
	public uint Field19;
	public uint Field20;
	public uint Field21;
	public byte Field22;
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
	public byte[] Field23;
	public ushort Field24;
	public byte Field25;
	public byte Field26;
}
