using System;
using System.Runtime.InteropServices;
namespace fae_tool
{
	/// <summary>
	/// 512 bytes: six 32-byte eFuse arrays fill 0-191, RSV_6_192 reaches 416, and the six rrt bytes
	/// plus their two-byte pad end at 424.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct Sector_6_EfuseInfo_t
	{
		/* nand vendor specific para */
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
		public Byte[] ubEfuseBank3CurrentConfig;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
		public Byte[] ubEfuseBank4CurrentConfig;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
		public Byte[] ubEfuseBank7CurrentConfig;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
		public Byte[] ubEfuseBank3ExpectConfig;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
		public Byte[] ubEfuseBank4ExpectConfig;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
		public Byte[] ubEfuseBank7ExpectConfig;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 224)]
		public Byte[] RSV_6_192;
		//NAND Defination for AP, must append at the end of nandinfo_sec5
		public Byte rrt_NAND;
		public Byte rrt_Design_Rule;
		public Byte rrt_Mode;
		public Byte rrt_Die;
		public Byte rrt_NAND_Type;
		public Byte rrt_Version;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst =2)]
		public Byte[] rsvd_422_423;
		/// <summary>
		/// This UInt64 ends at 432. One byte and 77 reserved bytes then reach 510, which leaves
		/// IntegrityWord_sector6 at 510-511.
		/// </summary>
		public UInt64 NAND_decoding_flow_version;		/* 424-431 */
		/* Reserved For Retry Table */
		public Byte RetryTableWritebyMP;                    /* If MP prepare retry value and write into nand    1: retry value write into nand,  0: false   */
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 77)]
		public Byte[] RSV_6_509;                  // reserved for others, guarantee 4B alignment
		public UInt16 IntegrityWord_sector6;
	}
}
