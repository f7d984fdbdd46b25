/*
 * Lays out a 320-byte block: a 12-byte packed header followed by 308 inline data bytes.
 */
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct BufferRecord
{
	public uint Field1;
	public uint Field2;
	public byte Field3;
	public byte Field4;
	public ushort Field5;
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 308)]
	public byte[] Data;
}
