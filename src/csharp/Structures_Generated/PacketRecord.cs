/*
 * Describes a 24-byte packed record in which Pack = 1 places the ulong Field6 at the unaligned
 * offset 6.
 */
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct PacketRecord
{
	public byte Field1;
	public byte Field2;
	public byte Field3;
	public byte Field4;
	public ushort Field5;
	public ulong Field6;
	public ushort Field7;
	public uint Field8;
	public ushort Field9;
	public ushort Field10;
}
