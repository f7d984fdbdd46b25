using System;
using System.Runtime.InteropServices;
namespace fae_tool
{
	/// <summary>
	/// Pack = 1 removes all padding, so each field's byte offset is the sum of the field sizes
	/// before it and must match the firmware layout exactly.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct Sector_5_FW_RSV_t
	{
		public UInt64 uoSystemSerialNumber;		/* asic system area the same function and also to comparing block */
		public UInt64 uoDBTSerialNumber;		/* dbt area the same function and also to comparing block */
		// DBT
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
		public VBRMPForVT_t[] VBRMPForVT;		// write into DBT for _eVBRMPSN acquire for Ftl
		/// <summary>
		/// SystemAreaFreeTable_t takes 260 bytes here: four lists of 32 two-byte entries plus four
		/// count bytes.
		/// </summary>
		public SystemAreaFreeTable_t SystemAreaFreeTable;
		// these array is for storing system area info copy(0~3)
		// max 8 bytes for 32 blocks
		[MarshalAs(UnmanagedType.ByValArray, SizeConst =8)]
		public byte[] ubSysAreaBlkNum_0;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
		public byte[] ubSysAreaBlkNum_1;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
		public byte[] ubSysAreaBlkNum_2;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
		public byte[] ubSysAreaBlkNum_3;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
		public SystemAreaBlock_t[] RelatedDBTBlk;
		public byte ubRelatedDBTBlkNum;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
		public SystemAreaBlock_t[] RelatedSystemBlk;
		public byte ubRelatedSystemBlkNum;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 178)]
		public byte[] RSV_5_0;		/* reserved Sector3, guarantee 8B alignment*/
	}

	/// <summary>
	/// Exactly 512 bytes: 384 reserved, two 2-byte clocks and ten pad bytes reach offset 398,
	/// RSV_5_398 runs to 510, and IntegrityWord_sector5 fills 510-511.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct Sector_5_NANDInfo_3_t
	{
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 384)]
		public byte[] RSV_5_0;
		public UInt16 uwFlashClockRead;
		public UInt16 uwFlashClockWrite;
		public byte ubPadODT;
		public byte ubPadDriveALE;
		public byte ubPadDriveCLE;
		public byte ubPadDriveWE;
		public byte ubPadDriveRE;
		public byte ubPadDriveDQS;
		public byte ubPadDriveDATA;
		public byte ubPadDriveFRDY;
		public byte ubPadDriveWP;
		public byte ubPadDriveCE;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 112)]
		public byte[] RSV_5_398;
		public UInt16 IntegrityWord_sector5;
	}
}
