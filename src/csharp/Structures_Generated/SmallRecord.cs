/*
 * Packs five single bytes followed by a three-byte run into an 8-byte record.
 */
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct SmallRecord
{
	public byte Field1;
	public byte Field2;
	public byte Field3;
	public byte Field4;
	public byte Field5;
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
	public byte[] Field6;
}
