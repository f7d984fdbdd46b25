/*
 * Wraps one ushort so it can serve as an element of inline struct arrays.
 */
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct ShortValue
{
	public ushort Value;
}
