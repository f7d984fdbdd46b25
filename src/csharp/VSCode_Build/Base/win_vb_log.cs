/*
 * Declares byte-packed layouts for table-event log payloads, an enum of sync caller codes, raw
 * sync-pointer units, fixed-address tables for code and system blocks, and a system table id enum.
 * Pack = 1 removes padding, so the byte offsets in the field comments match marshaled positions.
 * Most payloads declare fields that add up to exactly 25 bytes, offsets 0 to 24, and each ends in
 * a reserved array sized to reach byte 24. Four payloads instead wrap a single
 * TableEventForDriveLog_t, so their size follows that type.
 */
using System;
using System.Runtime.InteropServices;
namespace fae_tool
{
    /// <summary>
    /// The fields add up to 4+2+2+1+1+2+1+1+1+1+2+4+3 = 25 bytes. uwCmdStartIdx is four bytes wide,
    /// at 18 to 21, which leaves three reserved bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct TABLE_EVENT_INSERT_DSA_LOG
	{
		/*[#0 - #3]*/	public UInt32 ulST1ContainerValidBMP;
		/*[#4 - #5]*/	public UInt16 uwST1ContainerLength;
		/*[#6 - #7]*/	public UInt16 uwST1DSALength;
		/*[#8 - #8]*/	public Byte ubST1DSAValidBMP;
		/*[#9 - #9]*/	public Byte ubST1EndPTR;
		/*[#10 - #11]*/	public UInt16 uwST1StartPTR;
		/*[#12 - #12]*/	public Byte ubST1SortedPTR;
		/*[#13 - #13]*/ public Byte ubST1ReleasePTR;
		/*[#14 - #14]*/ public Byte ubST1FlushBit;
		/*[#15 - #15]*/ public Byte ubST1SortRuleBMP;
		/*[#16 - #17]*/ public UInt16 uwJobNum;
		/*[#18 - #21]*/ public UInt32 uwCmdStartIdx;
		/*[#22 - #24]*/ [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
		public Byte[] ubReserved;
	}
	/// <summary>
	/// Bytes 0 to 17 match the insert log field for field. Only the tail differs: one
	/// ubCmdReleaseBMP byte, then six reserved bytes, still 25 in all.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	internal struct TABLE_EVENT_RELEASE_DSA_LOG
	{
		/*[#0 - #3]*/	public UInt32 ulST1ContainerValidBMP;
		/*[#4 - #5]*/	public UInt16 uwST1ContainerLength;
		/*[#6 - #7]*/	public UInt16 uwST1DSALength;
		/*[#8 - #8]*/	public Byte ubST1DSAValidBMP;
		/*[#9 - #9]*/	public Byte ubST1EndPTR;
		/*[#10 - #11]*/	public UInt16 uwST1StartPTR;
		/*[#12 - #12]*/	public Byte ubST1SortedPTR;
		/*[#13 - #13]*/ public Byte ubST1ReleasePTR;
		/*[#14 - #14]*/ public Byte ubST1FlushBit;
		/*[#15 - #15]*/ public Byte ubST1SortRuleBMP;
		/*[#16 - #17]*/ public UInt16 uwJobNum;
		/*[#18 - #18]*/ public Byte ubCmdReleaseBMP;
		/*[#19 - #24]*/ [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
		public Byte[] ubReserved;
	}
	/// <summary>
	/// Two four-byte values cover bytes 0 to 7, and 17 reserved bytes pad the struct to 25.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	internal struct TABLE_EVENT_TRIM_PMD_LOG
	{	/*[#0 - #3]*/	public UInt32 ulTrimLCAStart;
		/*[#4 - #7]*/	public UInt32 ulTrimLCAEnd;
		/*[#8 - #24]*/	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 17)]
		public Byte[] ubReserved;
	}

	/// <summary>
	/// Holds only a TableEventForDriveLog_t, so its marshaled size and layout are exactly that
	/// type's.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	internal struct TABLE_EVENT_CMD_PARTIAL_DONE_TABLE_EVENT_LOG
	{
		public TableEventForDriveLog_t TableEvent;
	}
	/// <summary>
	/// The same single-field wrapper as the partial-done table event log.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	internal struct TABLE_EVENT_START_LOG
	{
		public TableEventForDriveLog_t TableEvent;
	}
	/// <summary>
	/// 8+2+2+1 bytes fill offsets 0 to 12, and the 12 reserved bytes cover 13 to 24.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	internal struct TABLE_EVENT_CMD_PARTIAL_DONE_LOG
	{
		/*[#0 - #7]*/	public UInt64 uoReserved;
		/*[#8 - #9]*/	public UInt16 uwDirtyPTENum;
		/*[#10 - #11]*/	public UInt16 uwDirtyPMDNum;
		/*[#12]*/		public Byte ubPausingDone;
		/*[#24 - #13]*/	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
		public Byte[] ubReserved;
	}
	/// <summary>
	/// By its offset comment the event value takes bytes 0 to 3, and 21 reserved bytes follow,
	/// which gives 25 when the enum is four bytes.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	internal struct TABLE_EVENT_ADD_EVENT_LOG
	{
		/*[#0 - #3]*/	public TableEventEnum_t ulTableEvent;
		/*[#24 - #4]*/	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 21)]
		public Byte[] ubReserved;
	}
	/// <summary>
	/// Wraps the same TableEventForDriveLog_t as the start log. The field has no access modifier,
	/// so it is private to the struct.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	internal struct TABLE_EVENT_END_LOG
	{
		TableEventForDriveLog_t TableEvent;
	}

	/// <summary>
	/// 2+1+1 bytes cover offsets 0 to 3, and 21 reserved bytes bring the struct to 25.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	internal struct TABLE_EVENT_TRIM_CONDITION_LOG
	{
		/*[#0 - #1]*/	public UInt16 uwLogNum;
		/*[#2]*/		public Byte ubMoveRule;
		/*[#3]*/		public Byte ubCOP0Attribute;
		/*[#24 - #4]*/	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 21)]
		public Byte[] ubReserved;
	}

	/// <summary>
	/// Thirty caller codes, numbered 0 to 29 with no gaps and stored as uint. FTL_SYNC_CALLER_NUM
	/// equals the count of the codes before it, 30.
	/// </summary>
	internal enum SyncCallerEnum_t : uint
	{
		FTL_SYNC_CALLER_INSERT_DSA = 0,
		FTL_SYNC_CALLER_TRIM = 1,
		FTL_SYNC_CALLER_TRIM_SETUP = 2,
		FTL_SYNC_CALLER_TRIM_DIRTY_TABLE_CNT = 3,
		FTL_SYNC_CALLER_TRIM_JOURNAL_CNT = 4,
		FTL_SYNC_CALLER_XFER_IN_CLEAR_GR_LIST = 5,
		FTL_SYNC_CALLER_XFER_IN_FOR_GC = 6,
		FTL_SYNC_CALLER_BG = 7,
		FTL_SYNC_CALLER_LPM = 8,
		FTL_SYNC_CALLER_STANDBY = 9,
		FTL_SYNC_CALLER_FORMAT_NVM_ERASE_GR = 10,
		FTL_SYNC_CALLER_SPOR_RESTORE = 11,
		FTL_SYNC_CALLER_SPOR_INSERT_DSA = 12,
		FTL_SYNC_CALLER_SPOR_SCAN_NONLASTGR_TRIM_DONE = 13,
		FTL_SYNC_CALLER_SPOR_SCAN_NONLASTGR_TRIM_TO_XZIP = 14,
		FTL_SYNC_CALLER_SPOR_SCAN_NONLASTGR_TRIM_TO_NORMAL = 15,
		FTL_SYNC_CALLER_SPOR_CHANGE_UNIT_NO_COP1_NODE = 16,
		FTL_SYNC_CALLER_SPOR_COPY_DONE_TRIM_CROSS_GR = 17,
		FTL_SYNC_CALLER_SPOR_COPY_DONE_FORCE_COPY_NONLASTGR = 18,
		FTL_SYNC_CALLER_SPOR_COPY_DONE_FORCE_COPY_LASTGR = 19,
		FTL_SYNC_CALLER_SPOR_COPY_DONE_NORMAL_NONLASTGR_OR_LASTGR_PLANE0 = 20,
		FTL_SYNC_CALLER_SPOR_COPY_DONE_NORMAL_LASTGR = 21,
		FTL_SYNC_CALLER_SPOR_LAST_SYNC = 22,
		FTL_SYNC_CALLER_SPOR_COPY_JOURNAL = 23,
		FTL_SYNC_CALLER_SPOR_SPOR_COPY_JOURNAL = 24,
		FTL_SYNC_CALLER_UPDATE_PTR_TRIM_CMD_JOURNAL = 25,
		FTL_SYNC_CALLER_UPDATE_PTR_VARIABLES_INIT = 26,
		FTL_SYNC_CALLER_UPDATE_PTR_FTL_INIT = 27,
		FTL_SYNC_CALLER_UPDATE_PTR_VT = 28,
		FTL_SYNC_CALLER_UPDATE_PTR_INSERT_DSA = 29,
		FTL_SYNC_CALLER_NUM = 30,
	}

	/// <summary>
	/// A four-byte unit whose contents are kept as one raw UInt32. Four of them fill bytes 0 to 15
	/// of the sync-pointer logs below.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	internal struct SyncPtrInfo_t
	{
		public UInt32 BitFiled1_UInt32;
	}
	/// <summary>
	/// 4+8+2+2+4 bytes cover offsets 0 to 19, and five single bytes cover 20 to 24.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	internal struct TABLE_EVENT_MISC_INFO_LOG
	{
		/*[#0 - #3]*/	public UInt32 ulFTLFlowFlags;
		/*[#4 - #11]*/	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
		public UInt32[] ulReserved;
		/*[#12 - #13]*/	public UInt16 uwContainerPtr;
		/*[#14 - #15]*/	public UInt16 uwDSACnt;
		/*[#16 - #19]*/	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
		public Byte[] ubGRListUnitIdx;// Only use 0~15unit, Bit4~7: Current GR Queue Index, Bit0~3: For access All UnitIdx, global cur gr queue -1
		/*[#20]*/		public Byte ubReserved0;
		/*[#21]*/		public Byte ubGRSectorsInPlane;
		/*[#22]*/		public Byte ubCallerInfo;
		/*[#23]*/		public Byte ST1Flags;
		/*[#24]*/		public Byte ubReserved1;
	}
	/// <summary>
	/// Four four-byte SyncPtrInfo_t entries fill offsets 0 to 15, and nine reserved bytes run to
	/// 24.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	internal struct TABLE_EVENT_MISC_INFO_LATEST_SAFE_SYNC_PTR_LOG
	{
		/*[#15 - #0]*/	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
		public SyncPtrInfo_t[] ulLatestSafeSyncPtr;
		/*[#24 - #16]*/	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 9)]
		public Byte[] ubReserved;
	}
	/// <summary>
	/// The same 16+9 layout as the latest-safe log, holding the ulGRCurrentSyncPtr array instead.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	internal struct TABLE_EVENT_MISC_INFO_GR_CURRENT_SYNC_PTR_LOG
	{
		/*[#15 - #0]*/	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
		public SyncPtrInfo_t[] ulGRCurrentSyncPtr;
		/*[#24 - #16]*/	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 9)]
		public Byte[] ubReserved;
	}
	/// <summary>
	/// The same 16+9 shape, but the four entries are plain UInt32 values rather than SyncPtrInfo_t.
	/// Both are four bytes wide, so the offsets match.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	internal struct TABLE_EVENT_MISC_INFO_GR_PLANE_IDX_LOG
	{
		/*[#15 - #0]*/	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
		public UInt32[] ulGRPlaneIdx;
		/*[#24 - #16]*/	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 9)]
		public Byte[] ubReserved;
	}
	/// <summary>
	/// 4+4+8 bytes reach offset 15, the two one-byte unit indexes take 16 and 17, and 7 reserved
	/// bytes end at 24. The fields come in original and new pairs.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	internal struct TABLE_EVENT_SYNC_LOG
	{
		/*[#0 - #3]*/	public UInt32 ulOriginalPlaneIdx;
		/*[#4 - #7]*/	public UInt32 ulNewPlaneIdx;
		/*[#8 - #15]*/	public UInt64 uoReserved;
		/*[#16]*/		public Byte ubOriginalGRListUnitIdx;
		/*[#17]*/		public Byte ubNewGRListUnitIdx;
		/*[#24 - #18]*/	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
		public Byte[] ubReserved;
	}
	/// <summary>
	/// Another single-field wrapper around TableEventForDriveLog_t, with the same layout as the
	/// start and end logs.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	internal struct TABLE_EVENT_SYNC_TABLE_EVENT_LOG
	{
		public TableEventForDriveLog_t TableEvent;
	}
	/// <summary>
	/// 1+1+2+2 bytes cover offsets 0 to 5, and 19 reserved bytes bring the struct to 25.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	internal struct TABLE_EVENT_INSERT_GCSA_LOG
	{
		/*[#0]*/	public Byte ubMoveRule;
		/*[#1]*/	public Byte ubCOP0Attribute;
		/*[#2 - #3]*/	public UInt16 uwJobNum;
		/*[#4 - #5]*/	public UInt16 uwGCSAStartIdx;
		/*[#24 - #6]*/	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 19)]
		public Byte[] ubReserved;
	}

    /* [2019-12-13] hardcode address to avoid link issue in bootrom firmware update */
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TABLE_ADDRESS_5012
	{
		/// <summary>
		/// Sixteen single bytes give eight copies a ce and a pblock byte each, at offsets 0 to 15.
		/// </summary>
		public Byte code_block_copy0_addr_ce;
		public Byte code_block_copy0_addr_pblock;
		public Byte code_block_copy1_addr_ce;
		public Byte code_block_copy1_addr_pblock;
		public Byte code_block_copy2_addr_ce;
		public Byte code_block_copy2_addr_pblock;
		public Byte code_block_copy3_addr_ce;
		public Byte code_block_copy3_addr_pblock;
		public Byte code_block_copy4_addr_ce;
		public Byte code_block_copy4_addr_pblock;
		public Byte code_block_copy5_addr_ce;
		public Byte code_block_copy5_addr_pblock;
		public Byte code_block_copy6_addr_ce;
		public Byte code_block_copy6_addr_pblock;
		public Byte code_block_copy7_addr_ce;
		public Byte code_block_copy7_addr_pblock;
		/// <summary>
		/// Eight UInt32 values occupy bytes 16 to 47, and the two UInt64 values take 48 to 63, so
		/// the packed struct is 64 bytes.
		/// </summary>
		public UInt32 root_copy0_pca;
		public UInt32 root_copy1_pca;
		public UInt32 bbm_copy0_pca;
		public UInt32 bbm_copy1_pca;
		public UInt32 ph_copy0_pca;
		public UInt32 ph_copy1_pca;
		public UInt32 coredump_copy0_pca;
		public UInt32 coredump_copy1_pca;
		public UInt64 index0_pca;
		public UInt64 vb_list_pca;
	}
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TABLE_ADDRESS
    {
        /// <summary>
        /// Sixteen bytes of ch and pblock pairs cover eight code-block copies. The next eight bytes
        /// give the two system and two rut copies a ce byte in place of ch.
        /// </summary>
        public byte code_block_copy_0_address_ch;
        public byte code_block_copy_0_address_pblock;
        public byte code_block_copy_1_address_ch;
        public byte code_block_copy_1_address_pblock;
        public byte code_block_copy_2_address_ch;
        public byte code_block_copy_2_address_pblock;
        public byte code_block_copy_3_address_ch;
        public byte code_block_copy_3_address_pblock;
        public byte code_block_copy_4_address_ch;
        public byte code_block_copy_4_address_pblock;
        public byte code_block_copy_5_address_ch;
        public byte code_block_copy_5_address_pblock;
        public byte code_block_copy_6_address_ch;
        public byte code_block_copy_6_address_pblock;
        public byte code_block_copy_7_address_ch;
        public byte code_block_copy_7_address_pblock;
        public byte system_block_copy_0_address_ce;
        public byte system_block_copy_0_address_pblock;
        public byte system_block_copy_1_address_ce;
        public byte system_block_copy_1_address_pblock;
        public byte rut_block_copy_0_address_ce;
        public byte rut_block_copy_0_address_pblock;
        public byte rut_block_copy_1_address_ce;
        public byte rut_block_copy_1_address_pblock;
        /// <summary>
        /// The reserved bytes cover 24 to 31, the four ushort addresses take 32 to 39, and rsv2
        /// fills 40 to 63. That makes this table 64 bytes, the same size as TABLE_ADDRESS_5012.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] rsv;
        public ushort index_0_address;
        public ushort index_1_address;
        public ushort vb_list_copy_0_address;
        public ushort vb_list_copy_1_address;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 24)]
        public byte[] rsv2;
    }
	/// <summary>
	/// Ids are plain int values, some written in hex and some in decimal. In hex they fall into
	/// groups by high nibble: 0x0, 0x1, 0x2, 0x3, 0x4, 0x5 and 0x9.
	/// </summary>
	public enum System_Table_5008
	{
		id_page = 0,
		info_block = 0x1,
		bad_block_table = 0x10,
		rut = 0x11,
		drive_log = 0x20,
		vb_log = 0x21,
		vblist = 0x30,
		valid_count_table = 0x31,
		/// <summary>
		/// This value is written in decimal: 50 is 0x32, right after 0x30 and 0x31. Likewise 64 to
		/// 66 are 0x40 to 0x42, 80 is 0x50 and 144 is 0x90.
		/// </summary>
		erase_count_table = 50,
		pgd = 64,
		pmd = 65,
		pte = 66,
		p2l = 80,
		efuse_table = 144,
	}

}
