/*
 * Maps a 512-byte packed block in which the numeric header fields fill the first 46 bytes,
 * followed by byte runs of 18, 64 and 382 bytes. Under Pack = 1 the single byte Field19 sits at
 * offset 128, which pushes Field20 to the odd offset 129, and Field21 is the final byte at offset
 * 511.
 */
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct ConfigRecord
{
	public ushort Field1;
	public byte Field2;
	public byte Field3;
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
	public byte[] Field4;
	public uint Field5;
	public uint Field6;
	public uint Field7;
	public uint Field8;
	public uint Field9;
	public ushort Field10;
	public ushort Field11;
	public ushort Field12;
	public ushort Field13;
	public uint Field14;
	public uint Field15;
	public ushort Field16;
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 18)]
	public byte[] Field17;
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
	public byte[] Field18;
	public byte Field19;
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 382)]
	public byte[] Field20;
	public byte Field21;
}
