using System;
using System.Runtime.InteropServices;
namespace fae_tool
{
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct Sector_7_FWAdvance_Config_and_AP_Used_t
	{
		public Byte ubIPB_GEOFENCE_GROUP;	/* from mpc.c */
		public Byte ubIPB_BGMS_TEST;		/* from mpc.c */
		/// <summary>
		/// The expression subtracts the two leading bytes and every later field:
		/// 512-2-20-200-16-16-4 = 254, which keeps the struct at 512 bytes. If any of those fields
		/// is resized, this expression must change too.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = ((512 - 2) - 20 - 200 - 16) - 16 - 4)]
		public Byte[] RSV_7_2;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
		public Byte[] ubRSVForAllCustomer;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 200)]
		public Byte[] RSV_7_276;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
		public Byte[] ubWo;		/* this is actually dev wo & PCBA test date (year ASCII)*/
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
		public Byte[] ubIPB_AP_Use;		/* from mpc.c */
		public UInt32 ulIPB_CRC32;		/* from mpc.c */
	}
}
