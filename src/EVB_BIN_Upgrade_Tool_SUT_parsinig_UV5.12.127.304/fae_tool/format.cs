/*
 * Declares the packed binary layouts and numeric codes used to exchange data with an NVMe SSD
 * controller. These cover the PCI configuration header, NVMe commands and power state descriptors,
 * firmware image entries, NAND statistics pages, product history, RDT test data, flash pad and
 * delay settings, and several firmware log records. Each struct is a flat sequential layout,
 * mostly with Pack = 1, so a marshaled instance matches a packed byte image field for field.
 * Several structs embed smaller ones, such as Nvme_Command holding Nvme_Cdw_0 or PRODUCT_HISTORY
 * holding 30 PRODUCT_HISTORY_ITEM entries. Inline arrays take their length from SizeConst, and an
 * embedded array of any other length is rejected when a struct is marshaled to native memory.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization.Formatters.Binary;


namespace fae_tool
{
	/// <summary>
	/// Marshals to 64 bytes, the standard type 0 PCI configuration header: 16 bytes of IDs,
	/// command, status and class bytes, then nine 32-bit words from 0x10 to 0x33, the capability
	/// pointer at 0x34, seven reserved bytes, the interrupt word at 0x3C and two latency bytes.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Ansi, Pack = 1)]

	public struct PCI_HEADER
	{
		public UInt16 Vendor_ID;
		public UInt16 Device_ID;
		public UInt16 Cmd_Reg;
		public UInt16 Device_Status;
		public Byte Revision_ID;
		public Byte ProgIF;
		public Byte Sub_Class;
		public Byte Base_Class;
		public Byte Cache_Line_Size;
		public Byte Master_Latency_Timer;
		public Byte Header_Type;
		public Byte Built_In_Self_Test;
		/// <summary>
		/// The first two BAR slots, at offsets 0x10 and 0x14.
		/// </summary>
		public UInt32 MLBAR_BaseAddr;
		public UInt32 MUBAR_BaseAddr;
		public UInt32 BAR2;
		public UInt32 BAR3;
		public UInt32 BAR4;
		public UInt32 BAR5;
		public UInt32 CardBus_CIS_Pointer;
		public UInt32 Subsystem_Identifiers;
		public UInt32 EROM;
		public Byte CAP;
		/// <summary>
		/// Fills offsets 0x35 to 0x3B, so Interrupt_Information stays at 0x3C only if this array
		/// has exactly 7 elements.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
		public Byte[] Reserved;
		public UInt16 Interrupt_Information;
		public Byte Min_Grant;
		public Byte Max_Latency;
	};

	/// <summary>
	/// Marshals to 32 bytes, one NVMe power state descriptor: mp at 0, enlat at 4, exlat at 8, the
	/// four relative read/write bytes at 12 to 15, idlp at 16, ips at 18, cctp at 20, apw_aps at 22
	/// and 9 reserved bytes at 23 to 31.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
	public struct NVME_PS_DES_5012
	{
		public UInt16 mp;
		public Byte rsvd1;
		public Byte mps_nops;
		public UInt32 enlat;
		public UInt32 exlat;

		public byte rrt;
		public byte rrl;
		public byte rwt;
		public byte rwl;

		public UInt16 idlp;
		public Byte ips;
		public Byte rsvd8;
		public UInt16 cctp;
		public Byte apw_aps;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 9)]
		public Byte[] rsvd10;
	};

	/// <summary>
	/// Command dword 0 in 4 bytes: opcode byte, fuse byte, then the 16-bit command identifier.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
	public struct Nvme_Cdw_0
	{
		public Byte opc;
		public Byte fuse;
		public UInt16 cid;
	};
	/// <summary>
	/// Marshals to 64 bytes, one NVMe submission queue entry: cdw0 and nsid in the first 8 bytes, 8
	/// reserved bytes, the metadata pointer at 16, PRP entries at 24 and 32, and cdw10 to cdw15 at
	/// offsets 40 to 63. All fields are primitive, so no array lengths need checking.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
	public struct Nvme_Command
	{
		public Nvme_Cdw_0 cdw0;
		public UInt32 nsid;
		public UInt64 rsv;
		public UInt64 mptr;
		public UInt64 prp1;
		public UInt64 prp2;
		public UInt32 cdw10;
		public UInt32 cdw11;
		public UInt32 cdw12;
		public UInt32 cdw13;
		public UInt32 cdw14;
		public UInt32 cdw15;
	};

	/// <summary>
	/// Marshals to 56 bytes of 16-bit sizes: five search entries at 0 to 9, a 10-byte gap at 10 to
	/// 19, thirteen dump entries at 20 to 45, a 32-bit gap at 46 to 49 and three more entries at 50
	/// to 55. Reordering any field shifts every later offset.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
	public struct OUTPUT_SIZE
	{
		public UInt16 search_system_block_code_block;
		public UInt16 search_system_block_rut;
		public UInt16 search_system_block_system;
		public UInt16 search_system_block_vb_list;
		public UInt16 search_system_block_smart;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
		public Byte[] rsv;
		public UInt16 dump_system_table_id_page;
		public UInt16 dump_system_table_info_block;
		public UInt16 dump_system_table_bad_block_table;
		public UInt16 dump_system_table_rut;
		public UInt16 dump_system_table_drive_log;
		public UInt16 dump_system_table_vblist;
		public UInt16 dump_system_table_valid_count_table;
		public UInt16 dump_system_table_erase_count_table;
		public UInt16 dump_system_table_pgd;
		public UInt16 dump_system_table_pmd;
		public UInt16 dump_system_table_pte;
		public UInt16 dump_system_table_p2l;
		public UInt16 dump_system_table_efuse_table;
		public UInt32 rsv2;
		public UInt16 get_flash_parameter_table;
		public UInt16 get_retry_read_table;
		public UInt16 list_erase_count;
	};

	/// <summary>
	/// Value 3 is left undefined. fw_mode is 0 here but 3 in Mode, so values of the two enums
	/// cannot be swapped by casting the number.
	/// </summary>
	public enum Isp_Jump_Type_5012
	{
		fw_mode = 0,
		boot_mode = 1,
		burner_mode = 2,
		spi_fw_mode = 4,
		spi_boot_mode = 5,
	};
	enum Isp_Program_Mode_5012
	{
		program = 0,
		compare = 1,
	};
	/// <summary>
	/// loader and rdt_loader share 0x20, and flash_code and rdt_flash_code share 0x21. A raw value
	/// therefore cannot tell these pairs apart, and turning 0x20 into a name yields only one of the
	/// two.
	/// </summary>
	public enum Project_Binary_Type_5012
	{
		spi_rom		= 0,
		pram_code	= 0x10,
		loader		= 0x20,
		flash_code	= 0x21,
		rdt_loader  = 0x20,
		rdt_flash_code = 0x21,
		id_table	= 0x81,
		infoblock	= 0x82,
	};
	/// <summary>
	/// Marshals to 32 bytes: version and reserved arrays at 0 to 15, binary_type at 16,
	/// binary_priority at 17, binary_sector_size at 18, binary_sector_offset at 20, crc at 24, the
	/// key index byte at 28 and 3 reserved bytes to the end.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
	public struct Project_Binary_Info
	{
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
		public Byte[] fw_version;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
		public Byte[] fw_sub_version;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
		public Byte[] rsv;
		public Byte binary_type;
		public Byte binary_priority;
		public UInt16 binary_sector_size;
		public UInt32 binary_sector_offset;
		public UInt32 crc;
		public Byte aes_encrypt_key_index;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
		public Byte[] rsv2;
	};

	public enum Mode
	{
		not_support = 0,
		boot_mode = 1,
		burner_mode = 2,
		fw_mode = 3,
		rdt_fw_mode = 4,
		unknown = 5,
	};

	/// <summary>
	/// Holds 64 inline BAD_BLOCK_COUNT_5012 entries, so its size is 64 times that struct's
	/// marshaled size.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
	public struct LIST_BAD_BLOCK_HEADER_5012
	{
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
		public BAD_BLOCK_COUNT_5012[] bad_block_count;
	};

	/// <summary>
	/// Marshals to 512 bytes: three arrays of 32 UInt32 counters fill 0 to 383, reserved bytes fill
	/// 384 to 509 as the field name says, and integrity_word takes the last two bytes.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
	public struct NAND_INFO0_5012
	{
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
		public UInt32[] cex_total_read_retry_flow_execution_count;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
		public UInt32[] cex_total_read_scuess_count_before_dps;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
		public UInt32[] cex_total_read_scuess_count_after_dps;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 126)]
		public Byte[] rsvd_509_384; 
		public UInt16 integrity_word;
	};

	/// <summary>
	/// Also 512 bytes: 384 bytes of arrays, twenty UInt32 counters at 384 to 463, five UInt16
	/// entries at 464 to 473, max_retry_list at 474, e3d_err_cnt at 476 and 30 reserved bytes up to
	/// 509.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
	public struct NAND_INFO1_5012
	{
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
		public UInt32[] cex_tota_raid_recovery_flow_execution_count;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
		public UInt32[] cex_total_soft_bit_retry_count;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
		public UInt32[] cex_total_hard_bit_retry_count;
		/// <summary>
		/// The twenty single UInt32 counters from here to recc_cor_zero_page are contiguous;
		/// inserting one moves recc_ers_corr_fail and everything after it.
		/// </summary>
		public UInt32 tlc_read_fail;
		public UInt32 slc_read_fail;
		public UInt32 nor_retry_succ;
		public UInt32 hb_retry_succ;
		public UInt32 sb_retry_succ;
		public UInt32 nor_retry_fail;
		public UInt32 hb_retry_fail;
		public UInt32 sb_retry_fail;
		public UInt32 recc_nor_corr_succ;
		public UInt32 recc_nor_corr_fail;
		public UInt32 recc_ers_corr_succ;
		public UInt32 spr_inv;
		public UInt32 lca_cmp_fail;
		public UInt32 read_empty;
		public UInt32 nor_prog_fail;
		public UInt32 nor_erase_fail;
		public UInt32 spd_prog_fail;
		public UInt32 spd_erase_fail;
		public UInt32 recc_cor_empty_page;
		public UInt32 recc_cor_zero_page;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
		public UInt16[] recc_ers_corr_fail;
		public UInt16 max_retry_list;
		public UInt32 e3d_err_cnt;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
		public Byte[] rsvd_509_480;
		public UInt16 integrity_word;
	};

	/// <summary>
	/// 512 bytes like the other NAND_INFO pages, with integrity_word again at 510. The first 384
	/// bytes are reserved, the two clocks sit at 384 and 386, and the ten pad bytes at 388 to 397.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
	public struct NAND_INFO2_5012
	{
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 384)]
		public Byte[] rsvd_383_0;
		public UInt16 flashclock_read;
		public UInt16 flashclock_write;
		public Byte pad_odt;
		public Byte pad_driving_ale;
		public Byte pad_driving_cle;
		public Byte pad_driving_we;
		public Byte pad_driving_re;
		public Byte pad_driving_dqs;
		public Byte pad_driving_data;
		public Byte pad_driving_frdy;
		public Byte pad_driving_wp;
		public Byte pad_driving_ce;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 112)]
		public Byte[] rsvd_509_398;
		public UInt16 integrity_word;
	};

	enum Peripheral_Detection_Mode_5012
	{
		scan		= 0,
		vendor		= 0x01,
	};
	enum Peripheral_Detection_Sub_5012
	{
		detection_pmic			= 0,
		detection_ts			= 1,
	};
	/// <summary>
	/// Every device name maps to its own number; unlike Project_Binary_Type_5012, no two members
	/// share a value.
	/// </summary>
	enum Peripheral_Detection_Address_5012
	{
		pmic_rt5086		= 27,
		pmic_ps6102		= 59,
		pmic_up6442		= 110,
		thermal_sensor	= 72,
		pfail			= 90,
	};
	enum Peripheral_Detection_Speed_Mode_5012
	{
		high = 0,
		full = 1,
	};
	enum Peripheral_Detection_Operation_5012
	{
		read	= 0,
		write	= 1,
	};

	/// <summary>
	/// Marshals to 20 bytes: three counters followed by a two-element UInt32 array.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
	public struct PFAIL_INFO_5012
	{
		public UInt32 pfail_force_gc_cnt;
		public UInt32 pfail_vb_uecc_cnt;
		public UInt32 pfail_vb_empty_cnt;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
		public UInt32[] last_power_cycle_count_of_pfail_unfinished;
	};

	/// <summary>
	/// Marshals to 6 bytes: three single-byte settings, then 3 reserved bytes.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
	public struct PMIC_CONFIGURE_INFO_5012
	{
		public Byte ch4_ddr_io;
		public Byte ch3_flash_io;
		public Byte ch1_flash_core;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
		public Byte[] rsvd_491_493; 
	};

	/// <summary>
	/// Marshals to 12 bytes. The enable byte plus 3 reserved bytes place the four UInt16 values at
	/// offsets 4 to 11.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
	public struct POWERSTATE_THROATING_INFO
	{
		public Byte sPowerStateThrottlingEn;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
		public  Byte [] ubRsv;
		public UInt16 uwPS1ThrottlingWPerf;
		public UInt16 uwPS2ThrottlingWPerf;
		public UInt16 uwPS1ThrottlingRPerf;
		public UInt16 uwPS2ThrottlingRPerf;
	};

	/// <summary>
	/// Marshals to exactly 4096 bytes: 30 items of 128 bytes (3840), ce_bitmap (8), qr_code (64)
	/// and rsv (184). A different item size breaks that total.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
	public struct PRODUCT_HISTORY
	{
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
		public PRODUCT_HISTORY_ITEM[] item;
		public UInt64 ce_bitmap;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
		public Byte[] qr_code;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 184)]
		public Byte[] rsv;
	};
	/// <summary>
	/// Marshals to 128 bytes, ending with product_history_version at offset 127. Text-like fields
	/// such as wo, sn and fw are raw byte arrays, so CharSet.Ansi has no effect on them.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
	public struct PRODUCT_HISTORY_ITEM
	{
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
		public Byte[] wo;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
		public Byte[] hv_mark;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
		public Byte[] date;
		public Byte tool_type;
		public Byte tool_id;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
		public Byte[] tool_version;
		public Byte upgrade_times;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
		public Byte[] sn;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
		public Byte[] fw;
		public Byte flash_interface;
		public Byte read_flash_clock;
		public Byte rma_mark;
		public Byte good_card_mark;
		/// <summary>
		/// Sits at offset 62, which is not 4-byte aligned; only Pack = 1 keeps it there without
		/// padding.
		/// </summary>
		public UInt32 previous_avg_erase_count_d2d3;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
		public Byte[] burner_version;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
		public Byte[] rdt_version;
		public UInt32 avg_erase_count_d2d3;
		public UInt32 max_erase_count_d2d3;
		public UInt32 set_ssd_size;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
		public Byte[] chip_id;
		public Byte rdt_max_temp;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
		public Byte[] fw_minor_2;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
		public Byte[] burner_minor_2;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
		public Byte[] rdt_minor_;
		public UInt32 set_ssd_size_high;
		public Byte write_flash_clock;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 9)]
		public Byte[] rsv;
		public Byte product_history_version;
	};

	/// <summary>
	/// Has no StructLayout attribute, so default marshaling packing applies. Every field already
	/// falls on its natural boundary (ulSN at 8, uwTestStartBlk at 28, ulRsv at 32), so the size is
	/// 64 bytes either way.
	/// </summary>
	public struct RDT_PARAMETER
	{
		public Byte btEnDDRScanWindows;
		public Byte sAdvanceMode;
		public Byte ubECCThreshold;
		public Byte ubMLCTestLoop;
		public UInt16 uwPowerOnWaitingTime;
		public Byte ubFlowCount;
		public Byte ubShortTestBlkNum;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
		public UInt32[] ulSN;
		public Byte ubSLCTestLoop;
		public Byte ubSuperCapStage1Time;
		public Byte ubSuperCapStage2Time;
		public Byte ubSuperCapStage3Time;
		public UInt16 uwTestStartBlk;
		public UInt16 uwTestBlkNum;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
		public UInt32[] ulRsv;
	};

	/// <summary>
	/// Marshals to 106 bytes. The five page counts sit at offsets 2 to 11, the same place as in
	/// RDT_INFORMATION, where the leading bitmap is a UInt16 instead of a two-byte array.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
	public struct RDT_INFO_5012
	{
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
		public Byte[] scan_log_bitmap;
		public UInt16 dbt_page_count;
		public UInt16 erl_page_count;
		public UInt16 tdl_page_count;
		public UInt16 rml_page_count;
		public UInt16 fml_page_count;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 94)]
		public Byte[] rsvd; 
	};

	/// <summary>
	/// Marshals to 78 bytes. waiting_time_to_run at offset 18 and rsv3 at 42 are 32-bit values off
	/// their natural boundary, so dropping Pack = 1 would add padding and shift every later field.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
	public struct RDT_INFORMATION
	{
		public UInt16 rdt_log_bitmap;
		public UInt16 dbt_page_count;
		public UInt16 erl_page_count;
		public UInt16 tdl_page_count;
		public UInt16 rml_page_count;
		public UInt16 fml_page_count;
		public UInt32 erl_log_count;
		public Byte rdt_enable;
		public Byte special_for_rd;
		public UInt32 waiting_time_to_run;
		public UInt16 sram_test_cycle;
		public Byte sram_test_time;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
		public Byte[] rsv;
		public UInt16 dram_test_cycle;
		public Byte dram_test_time;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
		public Byte[] rsv2;
		public UInt16 tlc_test_cycle;
		public UInt16 tlc_test_time;
		public UInt16 tlc_max_ecc_bit_count;
		public Byte tlc_times_setting;
		public Byte tlc_read_error_option;
		public UInt32 rsv3;
		public UInt16 slc_test_cycle;
		public UInt16 slc_test_time;
		public UInt16 slc_max_ecc_bit_count;
		public Byte slc_times_setting;
		public Byte slc_read_error_option;
		public UInt16 rsv4;
		public Byte read_retry_enable;
		public Byte rsv5;
		public UInt16 max_total_bad_block_per_plane;
		public UInt16 flash_early_bad_count;
		public UInt16 flash_later_bad_count;
		public UInt32 rdt_power_on_waiting_time;
		public UInt32 rdt_error_bitmap;
		public Byte rdt_execution_status;
		public Byte power_back_setting;
		public UInt16 tlc_ecc_bit_threshold;
		public UInt16 slc_ecc_bit_threshold;
	};

	/// <summary>
	/// Single-field wrappers. PADParam_t is 2 bytes and PAD_VOLTAGE_t is 1 byte, so each
	/// four-element array of them in the page config takes 8 or 4 bytes.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
	public struct PADParam_t
	{
		public UInt16 uwAll;
	};

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
	public struct PAD_VOLTAGE_t
	{
		public Byte ubAll;
	};

	/// <summary>
	/// 8 bytes: one 32-bit word for DQ0 to DQ3 and one for DQ4 to DQ7.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
	public struct PADDQ07_DV_SR_t
	{
		public UInt32 ulDV_SRDQ0_3;
		public UInt32 ulDV_SRDQ4_7;
	};

	/// <summary>
	/// Marshals to 32 bytes: all eight P values (lower and upper for S0 to S3) come first, then the
	/// eight N values in the same order.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
	public struct READ_DDR_WIN_VALUE
	{
		public UInt16 uwPLOW_S0;
		public UInt16 uwPUPP_S0;
		public UInt16 uwPLOW_S1;
		public UInt16 uwPUPP_S1;
		public UInt16 uwPLOW_S2;
		public UInt16 uwPUPP_S2;
		public UInt16 uwPLOW_S3;
		public UInt16 uwPUPP_S3;
		public UInt16 uwNLOW_S0;
		public UInt16 uwNUPP_S0;
		public UInt16 uwNLOW_S1;
		public UInt16 uwNUPP_S1;
		public UInt16 uwNLOW_S2;
		public UInt16 uwNUPP_S2;
		public UInt16 uwNLOW_S3;
		public UInt16 uwNUPP_S3;
	};

	/// <summary>
	/// The per-channel arrays hold 4 entries and DQ_DLY_Group holds 16. The four PADParam_t arrays
	/// take 32 bytes, PAD_DQ07_CH 32 and the five voltage arrays 20, and ubMP_Mark is the final
	/// byte after the 523-byte reserve.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
	public struct PAGE_1_SDLL_NAND_Config_t
	{
		public FLH_SETTING_t ubIPB_FLH_Setting0;
		public FLH_SETTING_t ubIPB_FLH_Setting1;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 18)]
		public Byte[] ubReserved0;
		//6 Byte DPS
		public Byte ubIPB_DPS_SLC_SET_TBLCNT;
		public Byte ubIPB_DPS_SLC_PLUS_TBLCNT;
		public Byte ubIPB_DPS_SLC_MINUS_TBLCNT;
		public Byte ubIPB_DPS_TLC_SET_TBLCNT;
		public Byte ubIPB_DPS_TLC_PLUS_TBLCNT;
		public Byte ubIPB_DPS_TLC_MINUS_TBLCNT;
		/// <summary>
		/// Together with the six count bytes before it and ubReserved1 after it, this table spans
		/// 84 contiguous bytes.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 77)]
		public Byte[] ubIPB_DPS_TBL_BASE;
		public Byte ubReserved1;
		public UInt32 ulIPL_SLC_DPS_THRESHOLD;
		public UInt32 ulIPL_TLC_DPS_THRESHOLD;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
		public Byte[] ubReserved2;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
		public UInt16[] uwChannelMDLLValue;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
		public SDLL_GP_t[] IPB_DLL_SDLL_GP;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
		public SDLL_t[] IPB_DLL_SDLL;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
		public DQS_DLYTXRX_t[] DQS_DLY_CH;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
		public DQDLY_t[] DQ_DLY_Group;
		// DAT & DQS Pad value
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
		public PADParam_t[] PAD_WE_CH;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
		public PADParam_t[] PAD_RE_CH;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
		public PADParam_t[] PAD_DQS_CH;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
		public PADParam_t[] PAD_DAT_CH;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
		public PADDQ07_DV_SR_t[] PAD_DQ07_CH;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
		public PAD_VOLTAGE_t[] ubPAD_ALE_18Vor12V_CH;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
		public PAD_VOLTAGE_t[] ubPAD_CLE_18Vor12V_CH;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
		public PAD_VOLTAGE_t[] ubPAD_FCE_18Vor12V_CH;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
		public PAD_VOLTAGE_t[] ubPAD_FWP_18Vor12V_CH;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
		public PAD_VOLTAGE_t[] ubPAD_FRDY_18Vor12V_CH;

		public FLH_ODT_t ubFLH_ODT_VALUE;
		public FLH_DV_t ubFlashDrivingValue;
		public UInt16 uwFLH_CLK_RATE_R;
		public UInt16 uwFLH_CLK_RATE_W;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 523)]
		public Byte[] ubReserved3;
		public Byte ubMP_Mark;
	};

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
	public struct PU_INFO
	{
		public Byte UB;
	};

	/// <summary>
	/// 4 bytes: a three-byte timeout array followed by the next-status byte.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
	public struct PowerStateEntry
	{
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
		public Byte[] ulPsTimeout;
		public Byte ubPsNextStatus;
	};

	/// <summary>
	/// Marshals to 16 bytes: bt17EC at offset 4, three single bytes at 8 to 10, the ubInfo byte at
	/// 11, and uwUnitNo and uwMixTblLogIdx at 12 and 14.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
	public struct PU_INFO_TABLE
	{
		public UInt16 uwNext;
		public UInt16 uwPrev;
		public UInt32 bt17EC;
		public Byte bt07Type;
		public Byte bt07FutureType;
		public Byte bt01InLink;
		public PU_INFO ubInfo;
		public UInt16 uwUnitNo;
		public UInt16 uwMixTblLogIdx;
	};

	/// <summary>
	/// 8 bytes: two 16-bit fields, then a 32-bit page index at offset 4.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
	public struct PageInUnitEnt
	{
		public UInt16 btIsNewUnit;
		public UInt16 uwUnitIdx;
		public UInt32 ulUnitPageIdx;
	};

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
	public struct PUT_LINK_INFO
	{
		public UInt16 uwPULinkHead;
		public UInt16 uwPULinkCnt;
	};

	/// <summary>
	/// Marshals to 16 bytes: six UInt16 settings followed by two reserved UInt16 values.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
	public struct LED_TOGGLE_SETTING
	{
		public UInt16 uwLowerRangeLimit;
		public UInt16 uwHigherRangeLimit;
		public UInt16 uwLowerDivider;
		public UInt16 uwHigherDivider;
		public UInt16 uwShortestLedFreq;
		public UInt16 uwLongestLedFreq;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
		public UInt16[] uwRsv;
	};

	/// <summary>
	/// Marshals to 25 bytes. uwD3FreeCnt starts at offset 1 and ulFTL at 3, both unaligned, so Pack
	/// = 1 is needed to keep these offsets.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
	internal struct INIT_SCAN_VT_DONE_LOG
	{
		public Byte NormalPowerOff;
		public UInt16 uwD3FreeCnt;
		public UInt32 ulFTL;
		public UInt16 uwPageByteCnt;
		public Byte ubChannelExistNum;
		public Byte ubCENum;
		public Byte ubPlanesPerSuperPage;
		public Byte ubVTChildError;
		public UInt32 ulPlaneIdxVTChildError;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
		public UInt32[] ulReserved;
	};

	/// <summary>
	/// Marshals to 25 bytes, the same size as the other four internal log structs here: four 32-bit
	/// times and 9 reserved bytes.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
	internal struct INIT_POWER_CYCLE_SPOR_TIME_SUMMARY
	{
		public UInt32 ulRefreshGRTime;
		public UInt32 ulScanStaticTime;
		public UInt32 ulScanDynamicTime;
		public UInt32 ulTotalScanTime;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 9)]
		public Byte[] ubReserved;
	};

	/// <summary>
	/// 25 bytes: ulFTL, one info byte and 20 reserved bytes.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
	internal struct LPM3_START_LOG
	{
		public UInt32 ulFTL;
		public Byte ubRelatedInfoBlk;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
		public Byte[] ubReserved;
	};

	/// <summary>
	/// 25 bytes: a four-word bitmap (16), ulTargetFSA (4), three count and flag bytes, and 2
	/// reserved bytes.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
	internal struct RAIDECC_DECODE_LOG
	{
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
		public UInt32[] ulReadFailBMP;
		public UInt32 ulTargetFSA;
		public Byte ubTotalDecodeCnt;
		public Byte ubRealDecodeCnt;
		public Byte OtherFlag;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
		public Byte[] ubReserved;
	};

	/// <summary>
	/// 25 bytes: Type at 0, uwUnit at 1, three 32-bit counters at 3, 7 and 11, then 10 reserved
	/// bytes.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
	internal struct READ_DISTURB_LOG
	{
		public Byte Type;
		public UInt16 uwUnit;
		public UInt32 ulReadVerifyUnitCnt;
		public UInt32 ulForceSwapUnitCnt;
		public UInt32 ulSentinelPlaneIdx;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
		public Byte[] ubReserved;
	};
}
