/*
 * Declares byte-packed layouts for system-area blocks: one 16-bit block value, and a free table of
 * four 32-entry block lists plus four count bytes.
 */
using System;
using System.Runtime.InteropServices;
namespace fae_tool
{	
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct SystemAreaBlock_t
	{
		public UInt16 uwAll;
	}
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct SystemAreaFreeTable_t
	{
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
		public SystemAreaBlock_t[] FreeBlock_0;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
		public SystemAreaBlock_t[] FreeBlock_1;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
		public SystemAreaBlock_t[] FreeBlock_2;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
		public SystemAreaBlock_t[] FreeBlock_3;
		/// <summary>
		/// The four lists take 4 × 32 × 2 = 256 bytes, so these four bytes make the table 260.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
		public Byte[] ubFreeBlkCntPerCH;
	}
}
