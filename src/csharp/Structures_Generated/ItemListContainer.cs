/*
 * Holds sixteen Slots elements inline and, unlike its neighbours, sets no explicit packing.
 */
using System.Runtime.InteropServices;

public struct ItemListContainer
{
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
	public Slots[] Items;
}
