/*
 * Packs two uints and a ulong into 16 bytes, with the ulong at offset 8.
 */
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct TimedValue
{
	public uint Field1;
	public uint Field2;
	public ulong Field3;
}
