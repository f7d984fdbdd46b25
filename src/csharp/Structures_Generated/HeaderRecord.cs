/*
 * Describes a 32-byte packed header: small integer fields fill the first 24 bytes, with a uint at
 * offset 16, and an 8-byte raw run closes it at offset 24.
 */
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct HeaderRecord
{
	public ushort Field1;
	public ushort Field2;
	public ushort Field3;
	public byte Field4;
	public byte Field5;
	public ushort Field6;
	public byte Field7;
	public byte Field8;
	public byte Field9;
	public byte Field10;
	public byte Field11;
	public byte Field12;
	public uint Field13;
	public byte Field14;
	public byte Field15;
	public ushort Field16;
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
	public byte[] Field17;
}
