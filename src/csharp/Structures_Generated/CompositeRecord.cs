/*
 * Packs a SerialWord, three OneByteValue structs, a flag byte and a uint with no padding between
 * them.
 */
using System;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct CompositeRecord
{
	public SerialWord Word;
	public OneByteValue First;
	public OneByteValue Second;
	public OneByteValue Third;
	public byte Flags;
	public uint Value;
}
