/*
 * Bundles an entry's name, path, flags, data size and kind byte in a sequential, byte-packed
 * layout.
 */
using System;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct EntryHeader
{
	public string Name;
	public ushort Flags;
	public ulong Reserved;
	public ulong DataSize;
	public string Path;
	public byte Kind;
	public EntryHeader(string name, ushort flags, ulong dataSize, byte kind, string path)
	{
		this.Name = name;
		this.Path = path;
		this.Flags = flags;
		// Reserved takes no argument and always starts at zero.
		this.Reserved = 0uL;
		this.DataSize = dataSize;
		this.Kind = kind;
	}
}
