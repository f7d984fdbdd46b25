/*
 * Declares fixed binary layouts for vendor SMART records, one struct per record format, to be
 * marshaled to or from raw bytes whose field order and sizes match the device data exactly. Each
 * struct uses sequential layout with Pack = 1. Fields therefore follow one another with no
 * padding, and each field's offset is the sum of the sizes declared before it. Inline ByValArray
 * byte arrays named reserved fill the gaps, which brings VENDOR_SMART_5012, VENDOR_SMART_5016 and
 * VENDOR_SMART_5019 to 4096 bytes each. The 5008 variants are built from nested record structs, so
 * their sizes and offsets depend on those types.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace fae_tool
{
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct VENDOR_SMART_5007
	{
		public UInt32 Version;               /* 5007 */
		/// <summary>
		/// Version takes bytes 0 to 3 and these 308 bytes take 4 to 311, so DeviceCapacity starts
		/// at offset 312 and the three 64-bit flash sector counters at 320, 328 and 336.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 308)]
		public byte[] reserved2;

		public UInt32 DeviceCapacity;		/* unit: sector */
		public UInt32 UserCapacity;

		public UInt64 FlashReadSector;
		public UInt64 FlashWriteSector;
		public UInt64 FlashEraseSector;

		/// <summary>
		/// The three single-byte fields sit at offsets 344 to 346, so MaxTemperature lands at 347.
		/// It is signed, unlike the UInt16 temperature fields in the later structs, so it can hold
		/// values below zero.
		/// </summary>
		public byte SSDLifeUsedPct;
		public byte SSDLifeRemain;
		public byte WPWaterMark;
		public Int16 MaxTemperature;

		public UInt32 UnexpectedPowerLoss;
		public UInt32 CPUResetCnt;
		public UInt32 PS8SaveCnt;
		public UInt32 PS11SaveCnt;

		public UInt32 UNCError;
		public UInt32 E3DError;
		public UInt32 ReadCRCError;
		public UInt32 WriteCRCError;
		public UInt32 CRCError;
		public UInt32 PhyError;

		public Int16 AllBadBlockCnt;
		public Int16 EarlyBadBlockCnt;
		public Int16 LaterBadBlockCnt;
		public Int16 ReadLaterBBCnt;
		public Int16 ProgLaterBBCnt;
		public Int16 EraseLaterBBCnt;

		public UInt32 CopyECCError;
		public UInt32 ReallocateError;

		public UInt32 FgReadRetryCnt;
		public UInt32 BgReadRetryCnt;
		public UInt32 FgEraseFailCnt;
		public UInt32 BgEraseFailCnt;
		public UInt32 FgProgFailCnt;
		public UInt32 BgProgFailCnt;

		public UInt32 FgRSDecPass;
		public UInt32 BgRSDecPass;
		public UInt32 FgRSDecFail;
		public UInt32 BgRSDecFail;
		public UInt32 FgUECCError;
		public UInt32 BgUECCError;

		public UInt64 TotDevEraseCnt;
		public UInt64 TotUserEraseCnt;
		public UInt64 TotTableEraseCnt;

		public UInt32 UserMaxEraseCnt;
		public UInt32 TableMaxEraseCnt;
		public UInt32 UserAvgEraseCnt;
		public UInt32 TableAvgEraseCnt;

		public Int16 InitSpareUnit;
		public Int16 RemainSpareUnit;
		public Int16 UsedSpareUnit;
		public byte LeftSparePct;

		public UInt32 WearLevelingCnt;
		public UInt32 WearRangeDelta;
		public UInt32 UserMinEraseCnt;

		public UInt64 FlashTrimSector;
		public UInt32 AllocatedLBA;
		public byte SLCBufferUsed;
		/// <summary>
		/// Pack = 1 adds no padding of its own, so these 7 bytes are what move the next field from
		/// offset 529 to 536, a multiple of 8. Any field added or resized before here changes that
		/// alignment.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
		public byte[] reserved3;             // reserve for byte align

		public UInt64 FlashWriteZeroSector;
		/******* Host Interface Reliability *******/

		public UInt64 uoHostReadCommands;
		/// <summary>
		/// The host command counters follow FlashWriteZeroSector at offsets 544 and 552. The six
		/// Int16 counters then occupy 572 to 583, after the three UInt32 error counts.
		/// </summary>
		public UInt64 uoHostWriteCommands;
		public UInt32 ulHostTotalUncorErrorCount;
		public UInt32 ulHostTotalReadCRCErrorCount;
		public UInt32 ulHostTotalWriteCRCErrorCount;
		public Int16 uwHostPHYErrorCount;
		public Int16 uwHostAPUResetCount;
		public Int16 uwHostREGTimeoutCount;
		public Int16 uwHostLinkDownCount;
		public Int16 uwHostHighPriorityCount;
		public Int16 uwHostLowPriorityCount;
		public UInt32 ulHostWrtieUncorSectorCount;
		/// <summary>
		/// The 436 bytes cover offsets 588 to 1023, so VTSmart is the single byte at offset 1024.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 436)]
		public byte[] reserved4;

		public byte VTSmart;
	};

	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct VENDOR_SMART_5008
	{
		/// <summary>
		/// Declaration order, not the page number in the name, sets the byte order: Page1 starts
		/// the buffer and Page0 follows it. The total size is the sum of the four record sizes,
		/// since Pack = 1 puts nothing between them.
		/// </summary>
		public CounterRecord Page1;
		public ExtendedRecord Page0;
		public IndexedRecord Page1Extension;
		public BufferRecord Page0Extension;
	}


	/**********************************************
	* b16
	***********************************************/
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct VENDOR_SMART_5008_B16
	{
		/// <summary>
		/// Keeps the same slot order as VENDOR_SMART_5008, but the first and third slots use
		/// different record types. The offsets of Page0 and everything after it shift with the
		/// sizes of those types.
		/// </summary>
		public StatisticsRecord Page1;
		public ExtendedRecord Page0;
		public ThermalRecord Page1Extension;
		public BufferRecord Page0Extension;
	}
	/**********************************************
	* T4
	***********************************************/
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct VENDOR_SMART_5008_T
	{
		/// <summary>
		/// Has only three slots, with no Page0Extension after Page1Extension.
		/// </summary>
		public TelemetryRecord Page1;
		public DescriptorRecord Page0;
		public MetricRecord Page1Extension;
	}

	/// <summary>
	/// The seven UInt64 fields fill bytes 0 to 55, wp_water_mark sits at 56 and highest_temperature
	/// at 57. flash_unc_error_count therefore starts at 59, and the later 64-bit fields are not
	/// 8-byte aligned.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct VENDOR_SMART_5012
	{
		public UInt64 device_capacity;
		public UInt64 user_capacity;
		public UInt64 nand_read;
		public UInt64 nand_write;
		public UInt64 nand_erase;
		public UInt64 ssd_life_remaining_percent_d3;
		public UInt64 ssd_life_used_percent_d3;
		public byte wp_water_mark;
		public UInt16 highest_temperature;
		public UInt64 flash_unc_error_count;
		public UInt32 data_e3d_error;
		public UInt32 phy_error_count;
		public UInt32 total_bad_block_count;
		public UInt32 total_early_bad_block_count;
		public UInt32 total_later_bad_block_count;
		public UInt32 read_fail_count;
		public UInt32 program_fail_count;
		public UInt32 erase_fail_count;
		public UInt64 system_table_copy_count;
		public UInt64 read_move_table_count;
		public UInt32 data_read_retry_count;
		public UInt32 raid_ecc_retry_count;
		public UInt32 raid_ecc_failed_count;
		public UInt64 total_erase_count;
		public UInt32 d2_d3_max_erase_count;
		public UInt32 d2_d3_average_erase_count;
		public UInt32 d2_d3_min_erase_count;
		public UInt64 background_read_count;
		public UInt32 host_write_uncorrectable_sector_count;
		public UInt32 ps3_enter_success;
		public UInt32 ps4_enter_success;
		public UInt32 wear_leveling_count;
		public UInt16 chip_internal_temperature;
		public UInt16 thermal_throttling;
		public UInt16 thermal_throttling_time;
		public UInt64 fw_code_update_count;
		public byte current_d1_ssd_life_used_percent;
		/// <summary>
		/// The fields take 186 bytes, and 186 plus 3910 reserved gives 4096. Adding a field means
		/// shrinking this count by its size to keep that total.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 3910)] public byte[] reserved4;
	};

	/// <summary>
	/// Shares the first 185 bytes with VENDOR_SMART_5012 field for field. In place of that struct's
	/// final byte it adds three single-byte error counts and four 32-bit link counters.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct VENDOR_SMART_5016
	{
		public UInt64 device_capacity;
		public UInt64 user_capacity;
		public UInt64 nand_read;
		public UInt64 nand_write;
		public UInt64 nand_erase;
		public UInt64 ssd_life_remaining_percent_d3;
		public UInt64 ssd_life_used_percent_d3;
		public byte wp_water_mark;
		public UInt16 highest_temperature;
		public UInt64 flash_unc_error_count;
		public UInt32 data_e3d_error;
		public UInt32 phy_error_count;
		public UInt32 total_bad_block_count;
		public UInt32 total_early_bad_block_count;
		public UInt32 total_later_bad_block_count;
		public UInt32 read_fail_count;
		public UInt32 program_fail_count;
		public UInt32 erase_fail_count;
		public UInt64 system_table_copy_count;
		public UInt64 read_move_table_count;
		public UInt32 data_read_retry_count;
		public UInt32 raid_ecc_retry_count;
		public UInt32 raid_ecc_failed_count;
		public UInt64 total_erase_count;
		public UInt32 d2_d3_max_erase_count;
		public UInt32 d2_d3_average_erase_count;
		public UInt32 d2_d3_min_erase_count;
		public UInt64 background_read_count;
		public UInt32 host_write_uncorrectable_sector_count;
		public UInt32 ps3_enter_success;
		public UInt32 ps4_enter_success;
		public UInt32 wear_leveling_count;
		public UInt16 chip_internal_temperature;
		public UInt16 thermal_throttling;
		public UInt16 thermal_throttling_time;
		public UInt64 fw_code_update_count;
		public byte nvme_error_count;
		public byte nvme_cmdmsg_error_count;
		public byte pcie_error_count;
		public UInt32 count_of_pcie_gen1_link;
		public UInt32 count_of_pcie_gen2_link;
		public UInt32 count_of_pcie_gen3_link;
		public UInt32 count_of_pcie_gen4_link;
		/// <summary>
		/// The fields take 185 + 3 + 16 = 204 bytes, and adding these 3892 gives 4096.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 3892)] public byte[] reserved4;
	};

	/// <summary>
	/// Has the same offsets as the VENDOR_SMART_5012 prefix, though readMove_table_count and
	/// host_write_uncorrectable_count are named differently, and it declares nothing after
	/// fw_code_update_count.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct VENDOR_SMART_5019
	{
		public UInt64 device_capacity;
		public UInt64 user_capacity;
		public UInt64 nand_read;
		public UInt64 nand_write;
		public UInt64 nand_erase;
		public UInt64 ssd_life_remaining_percent_d3;
		public UInt64 ssd_life_used_percent_d3;
		public byte wp_water_mark;
		public UInt16 highest_temperature;
		public UInt64 flash_unc_error_count;
		public UInt32 data_e3d_error;
		public UInt32 phy_error_count;
		public UInt32 total_bad_block_count;
		public UInt32 total_early_bad_block_count;
		public UInt32 total_later_bad_block_count;
		public UInt32 read_fail_count;
		public UInt32 program_fail_count;
		public UInt32 erase_fail_count;
		public UInt64 system_table_copy_count;
		public UInt64 readMove_table_count;
		public UInt32 data_read_retry_count;
		public UInt32 raid_ecc_retry_count;
		public UInt32 raid_ecc_failed_count;
		public UInt64 total_erase_count;
		public UInt32 d2_d3_max_erase_count;
		public UInt32 d2_d3_average_erase_count;
		public UInt32 d2_d3_min_erase_count;
		public UInt64 background_read_count;
		public UInt32 host_write_uncorrectable_count;
		public UInt32 ps3_enter_success;
		public UInt32 ps4_enter_success;
		public UInt32 wear_leveling_count;
		public UInt16 chip_internal_temperature;
		public UInt16 thermal_throttling;
		public UInt16 thermal_throttling_time;
		public UInt64 fw_code_update_count;
		/// <summary>
		/// The fields take 185 bytes, and 185 plus 3911 gives 4096.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 3911)] public byte[] reserved4;
	};
}
