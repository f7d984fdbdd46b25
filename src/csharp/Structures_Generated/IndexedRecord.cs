/*
 * Describes a 192-byte packed record built around 32 inline uint values, which take 128 bytes at
 * offsets 32 to 159, surrounded by 64-bit and 32-bit scalar fields.
 */
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct IndexedRecord
{
	public ulong Field1;
	public ulong Field2;
	public ulong Field3;
	public byte Field4;
	public byte Field5;
	public byte Field6;
	public byte Field7;
	public byte Field8;
	public byte Field9;
	public ushort Field10;
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
	public uint[] Field11;
	public ulong Field12;
	public uint Field13;
	public uint Field14;
	public ulong Field15;
	public uint Field16;
	public uint Field17;
}
