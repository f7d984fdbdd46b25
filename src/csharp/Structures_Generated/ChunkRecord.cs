/*
 * Wraps exactly eight raw bytes, marshaled inline as one fixed-size block.
 */
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct ChunkRecord
{
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
	public byte[] Data;
}
