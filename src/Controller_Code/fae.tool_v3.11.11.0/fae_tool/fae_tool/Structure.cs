/*
 * Declares the enums that select a command interface and a controller model, and the byte-exact
 * layouts used to map raw controller buffers onto named fields: vendor SMART logs, code dumps, DDR
 * settings and training windows, device status, and short event logs. All but two structs use
 * sequential layout with Pack = 1, so fields sit back to back with no padding, and each field's
 * offset is the sum of the sizes before it. Fixed arrays use ByValArray with SizeConst, so
 * marshaling copies exactly that many elements inline. Several structs embed others by value, so
 * resizing an inner type shifts every later offset in the outer one.
 */
using System;
using System.Runtime.InteropServices;

namespace fae_tool
{
    #region Enum Type
    /// <summary>
    /// No member has an explicit value, so they number from nvme = 0 to asmt_nvme_security_bridge =
    /// 11 in declaration order; inserting or reordering members changes the numbers of everything
    /// after that point.
    /// </summary>
    public enum Command_Interface { nvme, scsi_sata_tester, ata, scsi_nvme, scsi_bridge, scsi, uart_tester, nvme_bridge, nvme_security_bridge, microsoft_nvme, asmt_nvme_bridge, asmt_nvme_security_bridge };
    /// <summary>
    /// Each model member's value equals its model number, so casting 5012 to Controller yields
    /// ps5012. A cast from an int that matches no member still succeeds and simply holds that
    /// number. unknown is 7, and not_support is 0, which is also the default value of the enum.
    /// </summary>
    public enum Controller { not_support = 0, ps5007 = 5007, ps5008 = 5008, ps5012 = 5012, ps5013 = 5013, ps5016 = 5016, ps5019 = 5019, unknown = 0x7 };

    #endregion


    #region PS5008 structure
    /// <summary>
    /// The fields add up to 384 bytes with no gaps. Examples: tot_u_ecc_cnt is at 16,
    /// nand_write_in_sectors at 112, version at 220, dev_capacity at 240, page_per_block at 328,
    /// and previous_d2_d3_avg_erase_cnt ends the struct at 382 to 383.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct C1_VENDOR_SMART_T
    {
        public uint copy_ecc_err_cnt;
        public uint reallocate_err_cnt;
        /// <summary>
        /// Only 2 bytes wide here, whereas the B16 layout gives the same counter 4 bytes; this is
        /// one reason the two layouts can't be read interchangeably.
        /// </summary>
        public ushort cop1_workaround_cnt;
        public ushort d2h_err_workaround_cnt;
        public byte reserve1;
        public byte rsv0;
        public byte d2h_err_cop1_tag;
        public byte rsv1;
        public ulong tot_u_ecc_cnt;
        public ushort cop1_isr_reason_history;
        public ushort cop1_isr_reason;
        public uint d2h_err_info;
        public uint d2h_err_addr;
        public uint d2_d3_max_erase_cnt;
        public uint d2_d3_min_erase_cnt;
        public uint d2_d3_avg_erase_cnt;
        public uint tot_dev_erase_cnt;
        public uint rsv2;
        public uint tot_table_erase_cnt;
        public uint rsv3;
        public uint tot_d2_d3_erase_cnt;
        public uint i2c_read_verify_fail_count;
        public uint avg_erase_cnt;
        public byte i2c_read_verify_result;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] rsv4;
        public ushort d1_read_later_bb_cnt;
        public ushort d2_d3_read_later_bb_cnt;
        public ushort d1_prog_later_bb_cnt;
        public ushort d2_d3_prog_later_bb_cnt;
        public ushort d1_erase_later_bb_cnt;
        public ushort d2_d3_erase_later_bb_cnt;
        public uint tot_prog_vb_list_count;
        public ulong tot_eraly_bb_cnt;
        public ulong tot_later_bb_cnt;
        public ulong nand_write_in_sectors;
        public ulong nand_read_in_sectors;
        public uint erase_fail_cnt;
        public uint prog_fail_cnt;
        public uint data_raid_ecc_dec_pass_cnt;
        public uint data_raid_ecc_dec_fail_cnt;
        public uint tbl_raid_ecc_dec_pass_cnt;
        public uint tbl_raid_ecc_dec_fail_cnt;
        public ulong read_fail_cnt;
        public ulong tot_allowed_fail_cnt;

        /// <summary>
        /// state_mark and state_mark_power_on fill bytes 168 to 171, the same span that B16 gives
        /// to a single uint state_mark.
        /// </summary>
        public ushort state_mark;
        public ushort state_mark_power_on;
        public byte index1_load_fail_cnt;
        public byte index0_load_fail_cnt;
        public byte vb_list_load_fail_cnt;
        public byte smart_load_fail_cnt;
        /// <summary>
        /// Bytes 176 to 183. The matching low-width counter power_on_off_count_1 is a ushort
        /// further down at 204, unlike B16, which stores both counts as adjacent ulongs.
        /// </summary>
        public ulong power_on_off_count_0;
        public ulong assert_power_cycle_count;
        public ulong bad_mark_count_0;
        public uint assert_number;
        public ushort power_on_off_count_1;
        public ushort bad_mark_count_1;
        public byte wp_water_mark;
        public byte slc_buf_utilization;
        public ushort protect_mode;
        public ushort controller_model;
        public ushort smart_version;
        public ushort flash_type;
        public ushort reserve4;
        public uint version;
        public uint read_retry_cnt;
        public uint wear_leveling_cnt;
        public uint allocated_lba;
        public uint pe_cycle;
        public ulong dev_capacity;
        public ulong user_capacity;
        public ulong fw_code_copy_cnt;
        public ulong cmd_timeout_cnt;
        public ulong fip_timeout_cnt;
        public ushort init_spare_unit;
        public ushort remain_spare_unit;
        public uint remain_spare_block;
        public ulong tot_valid_cnt;
        public ulong tot_valid_lca_cnt;
        public ulong hb_retry_cnt;//number of Hard-bit decoding retry
        public ulong sb_retry_cnt;//Soft-bit decoding retry count
        public uint treat_slc_empty_as_unc_cnt;          // slc empty page as unc
        public uint treat_tlc_empty_as_unc_cnt;        // tlc empty page as unc
        public ulong page_per_block;        //X2 : page count per block 
        public uint lpm3_enter;
        public uint lpm3_enter_fail;
        public uint lpm52_enter;
        public uint lpm52_enter_fail;
        public uint d2_user_nodes_per_vb;
        public ushort code_protect_cnt;
        public ushort dlmc_code_protect_cnt;
        /// <summary>
        /// At offset 360 these z1 and z2 counters are ulongs, while B16 places a 2-byte
        /// tot_z1_ecc_cnt at the same offset. Code that reads one field by offset must use the
        /// layout matching the SMART format it received.
        /// </summary>
        public ulong tot_z1_ecc_cnt;
        public ulong tot_z2_ecc_cnt;
        public ushort tot_z3_ecc_cnt;
        public ushort reserve11;
        public ushort previous_d2_d3_max_erase_cnt;
        public ushort previous_d2_d3_avg_erase_cnt;
    }

    /// <summary>
    /// Also 384 bytes, and many fields land on the same offsets as in C1_VENDOR_SMART_T
    /// (tot_u_ecc_cnt 16, nand_write_in_sectors 112, version 220, page_per_block 328). Widths and
    /// meanings still differ in places, e.g. erase counts at 48 to 79 are ulongs here but uints
    /// there.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct C1_VENDOR_SMART_B16
    {
        public uint copy_ecc_err_cnt;
        public uint reallocate_err_cnt;
        /// <summary>
        /// Four bytes at offset 8, followed by treat_crc_err_as_unc_cnt at 12. The T layout uses
        /// bytes 8 to 15 for two ushorts and four single bytes instead.
        /// </summary>
        public uint cop1_workaround_cnt;
        public uint treat_crc_err_as_unc_cnt;
        public ulong tot_u_ecc_cnt;
        public uint d1_max_erase_cnt;
        public uint d1_min_erase_cnt;
        public uint d1_avg_erase_cnt;
        public uint d2_d3_max_erase_cnt;
        public uint d2_d3_min_erase_cnt;
        public uint d2_d3_avg_erase_cnt;
        public ulong tot_dev_erase_cnt;
        public ulong tot_d1_erase_cnt;
        public ulong tot_d2_d3_erase_cnt;
        public ulong avg_erase_cnt;
        public ushort d1_read_later_bb_cnt;
        public ushort d2_d3_read_later_bb_cnt;
        public ushort d1_prog_later_bb_cnt;
        public ushort d2_d3_prog_later_bb_cnt;
        public ushort d1_erase_later_bb_cnt;
        public ushort d2_d3_erase_later_bb_cnt;
        public uint tot_prog_vb_list_count;
        public ulong tot_eraly_bb_cnt;
        public ulong tot_later_bb_cnt;
        public ulong nand_write_in_sectors;//[29][28]P0
        public ulong nand_read_in_sectors;
        public uint erase_fail_cnt;
        public uint prog_fail_cnt;
        public uint data_raid_ecc_dec_pass_cnt;
        public uint data_raid_ecc_dec_fail_cnt;
        public uint tbl_raid_ecc_dec_pass_cnt;
        public uint tbl_raid_ecc_dec_fail_cnt;
        public ulong read_fail_cnt;
        public ulong tot_allowed_fail_cnt;
        /// <summary>
        /// One uint at 168 to 171, so the four load-fail bytes that follow start at 172 in both
        /// SMART layouts.
        /// </summary>
        public uint state_mark;
        public byte index1_load_fail_cnt;
        public byte index0_load_fail_cnt;
        public byte vb_list_load_fail_cnt;
        public byte smart_load_fail_cnt;
        /// <summary>
        /// Both power_on_off counts and both bad_mark counts are ulongs here, filling 176 to 207
        /// contiguously.
        /// </summary>
        public ulong power_on_off_count_0;
        public ulong power_on_off_count_1;
        public ulong bad_mark_count_0;
        public ulong bad_mark_count_1;
        public byte wp_water_mark;
        public byte slc_buf_utilization;
        public ushort protect_mode;//[91]logger_soc_status |[5]start OS discharge | [4]FW Write protect|[0]smart flag
        public ushort controller_model;
        public ushort smart_version;
        public ushort flash_type;
        public ushort reserve4;
        public uint version;
        public uint read_retry_cnt;
        public uint wear_leveling_cnt;
        public uint allocated_lba;
        public uint pe_cycle;
        public ulong dev_capacity;
        public ulong user_capacity;
        public ulong fw_code_copy_cnt;
        public ulong cmd_timeout_cnt;
        public ulong fip_timeout_cnt;
        public ushort init_spare_unit;
        public ushort remain_spare_unit;
        public uint remain_spare_block;
        public ulong tot_valid_cnt;
        public ulong tot_valid_lca_cnt;
        public ulong hb_retry_cnt;
        public ulong sb_retry_cnt;
        public ulong raid_ecc_retry_cnt;
        public ulong page_per_block;
        public uint lpm3_enter;
        public uint lpm3_enter_fail;
        public uint lpm52_enter;
        public uint lpm52_enter_fail;
        public uint d2_user_nodes_per_vb;
        public uint writer_last_prog_pca;
        /// <summary>
        /// From offset 356 the fields interleave: writer_last_prog_pca (356), tot_z1_ecc_cnt (360),
        /// crc_page_as_unc (362), writer_first_prog_pca (364), tot_z2_ecc_cnt (368), then two bytes
        /// and four ushorts up to 383.
        /// </summary>
        public ushort tot_z1_ecc_cnt;
        public ushort crc_page_as_unc;
        public uint writer_first_prog_pca;
        public ushort tot_z2_ecc_cnt;
        public byte eot_page_as_unc;
        public byte dwlsv_set_fail_cnt;
        public ushort code_protect_erase_cnt;
        public ushort code_protect_refresh_cnt;
        public ushort tot_z3_ecc_cnt;
        public ushort emp_page_as_unc;
        public ushort previous_d2_d3_max_erase_cnt;
        public ushort previous_d2_d3_avg_erase_cnt;
    }

    /// <summary>
    /// 192 bytes in total. Three ulongs (0 to 23), six single-byte counters plus sanitize_cmd_cnt
    /// (24 to 31), ce_read_err (32 to 159), then bch_cor_suc_cnt at 160, the two self-test counters
    /// at 168 and 172, d1_nand_write_in_sectors at 176, and the two sanitize counters at 184 and
    /// 188.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct C1_VENDOR_SMART_EXTEND_STRUCT
    {
        public ulong previous_tot_dev_erase_cnt;
        public ulong previous_tot_d1_erase_cnt;
        public ulong previous_tot_d2_d3_erase_cnt;
        public byte shutdown_issued;
        public byte z1_unecc_cnt;
        public byte z2_unecc_cnt;
        public byte z2_crc_cnt;
        public byte z3_unecc_cnt;
        public byte z3_crc_cnt;
        public ushort sanitize_cmd_cnt;
        /// <summary>
        /// 32 uints, 128 bytes, at offsets 32 to 159. A struct made with new or default holds a
        /// null reference here; unmarshaling allocates the array with all 32 elements.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public uint[] ce_read_err;
        public ulong bch_cor_suc_cnt;
        public uint dst_short_cmd_cnt;
        public uint dst_extended_cmd_cnt;
        public ulong d1_nand_write_in_sectors;
        public uint sanitize_total_erase_vb;
        public uint sanitize_erase_done_vb;
    }

    /// <summary>
    /// Also 192 bytes, but after ce_read_err the widths shrink: bch_cor_suc_cnt is a uint at 160
    /// and the self-test counters are ushorts at 164 and 166. This lets d1_nand_write_in_sectors
    /// start at 168 and leaves room for min_d2_blk_cnt and good_blk_cnt before the sanitize
    /// counters.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct C1_VENDOR_SMART_EXTEND_STRUCT_B16
    {
        public ulong previous_tot_dev_erase_cnt;
        public ulong previous_tot_d1_erase_cnt;
        public ulong previous_tot_d2_d3_erase_cnt;
        public byte shutdown_issued;
        public byte z1_unecc_cnt;
        public byte z2_unecc_cnt;
        public byte z2_crc_cnt;
        public byte z3_unecc_cnt;
        public byte z3_crc_cnt;
        public ushort sanitize_cmd_cnt;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public uint[] ce_read_err;
        /// <summary>
        /// Four bytes here versus eight in the other two extend layouts, which moves every later
        /// field by comparison.
        /// </summary>
        public uint bch_cor_suc_cnt;
        public ushort dst_short_cmd_cnt;
        public ushort dst_extended_cmd_cnt;
        public ulong d1_nand_write_in_sectors;
        /// <summary>
        /// With these two fields added, sanitize_total_erase_vb and sanitize_erase_done_vb still
        /// land on offsets 184 and 188, the same as in C1_VENDOR_SMART_EXTEND_STRUCT.
        /// </summary>
        public uint min_d2_blk_cnt;
        public uint good_blk_cnt;
        public uint sanitize_total_erase_vb;
        public uint sanitize_erase_done_vb;
    }

    /// <summary>
    /// Matches C1_VENDOR_SMART_EXTEND_STRUCT byte for byte through offset 183 and is also 192 bytes
    /// long.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct C1_VENDOR_SMART_EXTEND_STRUCT_T
    {
        public ulong previous_tot_dev_erase_cnt;
        public ulong previous_tot_d1_erase_cnt;
        public ulong previous_tot_d2_d3_erase_cnt;
        public byte shutdown_issued;
        public byte z1_unecc_cnt;
        public byte z2_unecc_cnt;
        public byte z2_crc_cnt;
        public byte z3_unecc_cnt;
        public byte z3_crc_cnt;
        public ushort sanitize_cmd_cnt;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public uint[] ce_read_err;
        public ulong bch_cor_suc_cnt;
        public uint dst_short_cmd_cnt;
        public uint dst_extended_cmd_cnt;
        public ulong d1_nand_write_in_sectors;
        /// <summary>
        /// Offsets 184 and 188 hold these two values where the other extend layouts keep the
        /// sanitize counters, so reading this buffer with the wrong layout would report them as
        /// sanitize progress.
        /// </summary>
        public uint smart_pca;
        public uint vb_list_pca;
    }

    /// <summary>
    /// Nine ushorts (18 bytes) plus 46 reserved bytes make 64 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Code_Dump_5012
    {
        public ushort code_stack;
        public ushort DDR_32k_drive_log;
        public ushort vb_list_log;
        public ushort vb_list;
        public ushort cop0_register;
        public ushort cop1_register;
        public ushort nvme_register;
        public ushort stack;
        public ushort ddr_parity_error;//keep asset id as 112(dec)
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 46)]
        public byte[] rsv;
    };

    /// <summary>
    /// Has no StructLayout attribute, so it uses the default sequential layout. Every member is a
    /// byte or ushort at an even offset, so no padding arises either way. Total size: 16384 + 16384
    /// + 2 + 2 + 16380 = 49152 bytes.
    /// </summary>
    public struct Code_Dump_Log_5012
    {
        /// <summary>
        /// The two CPU areas are 16 KiB each and occupy offsets 0 to 32767.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16 * 1024)]
        public byte[] cpu0_data;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16 * 1024)]
        public byte[] cpu1_data;
        /// <summary>
        /// The two reserve bytes and assert_count take the first 4 bytes of the third 16 KiB block.
        /// assert_count starts at 32770.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] rsv;
        public ushort assert_count;

        /// <summary>
        /// 16 * 1024 / 2 - 2 = 8190 entries of 2 bytes, i.e. 16380 bytes. Together with the 4 bytes
        /// before it, this fills the third 16 KiB block exactly. assert_count is a separate field,
        /// and nothing here ties it to how many entries are read.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (16 * 1024) / 2 - 2)]
        public ushort[] assert_id;
    }

    /// <summary>
    /// ulDDRSize takes bytes 0 to 3, the six single-byte settings 4 to 9, and uwFixRL 10 to 11. The
    /// two window structs are embedded by value after that, so their sizes set the total.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct DDRINFO
    {
        public uint ulDDRSize;
        public byte ubDDRType; // 0:LPDDR3 1:DDR3_2133 2:DDR3_1866 3:DDR3_1600 match vendor define 07/31
        public byte ubRankSize;// 2Gb 4Gb per rank  0x01 2GB 0x03 4GB 07/31
        public byte ubRankPerPKG;
        public byte ubDDRBitWidth;
        public byte ubDDRBurst;
        public byte ubRsv;
        public ushort uwFixRL;
        /// <summary>
        /// Embedded by value rather than as a reference, so its full marshaled size counts toward
        /// DDRINFO and toward every struct that contains it.
        /// </summary>
        public READ_DDR_WIN_VALUE sReadDDRWinValue;
        public WRITE_DDR_WIN_VALUE sWriteDDRWinValue;
    }

    /// <summary>
    /// Starts with the whole DDRINFO and follows it with three zone triples of start address, total
    /// size and available size, 36 bytes in all.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct DDRParam
    {
        public DDRINFO sDDRInfo;
        public uint ulDDRZ1StartAddr;
        public uint ulDDRZ1TotalSize;
        public uint ulDDRZ1AvailSize;
        public uint ulDDRZ2StartAddr;
        public uint ulDDRZ2TotalSize;
        public uint ulDDRZ2AvailSize;
        public uint ulDDRZ3StartAddr;
        public uint ulDDRZ3TotalSize;
        public uint ulDDRZ3AvailSize;
    }

    /// <summary>
    /// Holds DDRParam followed by 428 reserved bytes. Any change in DDRParam's size changes the
    /// total of DDR_INFO unless ubRsv is resized to match.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct DDR_INFO
    {
        public DDRParam sDDR_Para;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 428)]
        public byte[] ubRsv;
    }

    #endregion

    #region PS5012 structure
    /// <summary>
    /// Eight sub-structs embedded by value, then a 2-byte integrity word. That word's offset is the
    /// sum of all eight sub-struct sizes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct COMMON_INFO0_5012
    {
        
        /// <summary>
        /// Each embedded member is copied inline in declaration order, so reordering these members
        /// reorders the bytes they are mapped from.
        /// </summary>
        public FLASH_CONFIG_5012 flash_config_content;
        public FLASH_SETTING_5012 flash_setting_content;
        public SYSTEM_SETTING_5012 system_setting_content;
        public VERSION_RECORD_5012 version_record_content;
        public TABLE_ADDRESS_5012 table_address_content;
        public DDR_CONF_5012 ddr_conf_content;
        public SYSTEM_STATUS_LOG_5012 system_status_log_content;
        public DBUF_CONF_5012 dbuf_conf;
        public ushort intergrity_word;
    }

    /// <summary>
    /// The reserved arrays' sizes match the byte spans in their names, e.g. rsvd_229_218 is 229 -
    /// 218 + 1 = 12 bytes and rsvd_509_494 is 16 bytes. This places integrity_word at 510 to 511
    /// when the spans hold.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct COMMON_INFO1_5012
    {
        public FLASH_STATUS_LOG_5012 flash_status_log_content;
        public THERMAL_LOG_5012 thermal_log_content;
        /// <summary>
        /// The numbers in these reserved-field names give first and last byte positions. Keeping
        /// SizeConst equal to last minus first plus one keeps later fields on their named
        /// positions.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public byte[] rsvd_229_218;

	    public PFAIL_INFO_5012 pfail_info;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] rsvd_255_250 ;
        public DRIVE_INFO_5012 drive_info;
        public RDT_INFO_5012 rdt_info_content;
	
	    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public byte[] efuse_bank8_current;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public byte[] efuse_bank8_expect;
	    public THER_CTRL_INFO_5012 ther_ctrl_info;
	    public PMIC_CONFIGURE_INFO_5012 pmic_configure_info;	
	    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] rsvd_509_494;
        /// <summary>
        /// Spelled integrity_word here but intergrity_word in COMMON_INFO0_5012, so code that names
        /// the field must use each struct's own spelling.
        /// </summary>
        public ushort integrity_word;
    }

    /// <summary>
    /// Six size/base pairs of uints (48 bytes) plus 42 reserved bytes give 90 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct DBUF_CONF_5012
    {
        public uint dbuf_zone1_size;
        public uint dbuf_zone1_base;
        public uint dbuf_zone2_size;
        public uint dbuf_zone2_base;
        public uint dbuf_zone3_size;
        public uint dbuf_zone3_base;
        public uint dbuf_zone4_size;
        public uint dbuf_zone4_base;
        public uint dbuf_zone5_size;
        public uint dbuf_zone5_base;
        public uint dbuf_zone6_size;
        public uint dbuf_zone6_base;
        /// <summary>
        /// 42 bytes, matching the 468 to 509 span in the name (509 - 468 + 1).
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 42)]
        public byte[] rsvd_509_468;
    }

    /// <summary>
    /// 512 bytes, and every reserved name matches its real offset. For example, rsvd_343_44 spans
    /// 44 to 343, svn_revision sits at 408, nand_retry_flow_ver at 424, downloaded_rrt at 432, the
    /// six pad bytes at 504 to 509, and integrity_word at 510 to 511.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct DDR_INFO_5012
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] ddr_write_window;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] ddr_read_window;
        public uint ddr_initial_error_code;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public uint[] ddr_iprd;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] ddr_training_error_type;
        /// <summary>
        /// 300 bytes because the fields before it total 16 + 8 + 4 + 12 + 4 = 44, so it must cover
        /// 44 through 343 for geofence_area_bitmap to start at 344.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 300)]
        public byte[] rsvd_343_44;
        public uint geofence_area_bitmap;
        public ushort data_op;
        public ushort geofence_vb_cnt;
        public uint total_data_vc;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] rsvd_359_356;
        public ulong d2_d3_physical_blk_erase_count;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 36)]
        public byte[] rsvd_403_368;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] rsvd_407_404;
        public ulong svn_revision;
        public byte rrt_NAND;
        public byte rrt_Design_Rule;
        public byte rrt_Mode;
        public byte rrt_Die;
        public byte rrt_NAND_Type;
        public byte rrt_Version;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst =2)]
        public byte[] rsvd_422_423;
        public ulong nand_retry_flow_ver;
        public byte downloaded_rrt;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
        public byte[] rsvd_443_433;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 60)]
        public byte[] rsvd_503_444;
        public byte pad_drive_dq0;
        public byte pad_drive_dq1;
        public byte pad_odt_dq0;
        public byte pad_odt_dq1;
        public byte pad_cca;
        public byte pad_cck;
        /// <summary>
        /// Last 2 bytes of the 512-byte record, offsets 510 to 511.
        /// </summary>
        public ushort integrity_word;
    }
    #endregion

    #region PS2251_12 Caaio
    /// <summary>
    /// Five status bytes, 3 reserved bytes, a 4-byte error_code at offset 8, and 500 reserved bytes
    /// give 512 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct DEVICE_STATUS_5007
    {
        public byte op;
        public byte feature;
        public byte progress;
        public byte status;
        public byte identify;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] rsv;
        /// <summary>
        /// The 3-byte rsv before it pushes this field to offset 8, so it starts on a 4-byte
        /// boundary even under Pack = 1.
        /// </summary>
        public uint error_code;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 500)]
        public byte[] rsv2;
    }

    /// <summary>
    /// Four bytes of header, then 20 result records embedded inline. The total is 4 plus 20 times
    /// the marshaled size of SELF_TEST_RESULT.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct DEVICE_SELF_TEST_LOG
    {
        public byte current_operation;
        public byte current_completion;
        public ushort rsv;
        /// <summary>
        /// SizeConst fixes the count at 20 entries copied inline; the array is allocated with that
        /// many entries when unmarshaled.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public SELF_TEST_RESULT[] result;
    }

    /// <summary>
    /// A single 4-byte value wrapped in a struct, so it can be marshaled the same way as the larger
    /// records.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct CHG_SET
    {
        public uint chg_set;
    }
    #endregion

    #region Code Area & Window

    /// <summary>
    /// Has no StructLayout attribute, so it uses the default sequential layout with default packing
    /// rather than Pack = 1. Any padding inside the embedded type follows that default.
    /// </summary>
    public struct Channel_Rw_Sdll_5012
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public Bank_Sdll_5012[] bank;
    }

    /// <summary>
    /// Five ushorts (10 bytes) plus 6 reserved bytes give 16 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct CHANNEL_WINDOW_INFO_5012
    {
        public ushort sdll_min;
        public ushort sdll_max;
        public ushort mdll;
        public ushort dalta;
        public ushort overlap_sdll;      // For scan window Bathtub over lap
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] rsv;

    } 
    #endregion

    #region D2H
    /// <summary>
    /// One byte followed by six uints gives 25 bytes. Because of Pack = 1, ulFTLFlag starts at
    /// offset 1 with no 3-byte gap; the default packing would insert that gap and move every later
    /// field.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    struct D2H_LOG
    {
        public byte ubState;
        /// <summary>
        /// Offsets 1 to 4. The five uints after it occupy 5 to 24 in order.
        /// </summary>
        public uint ulFTLFlag;
        public uint ulErrInfo;
        public uint ulErrAddress;
        public uint ulAXIMonWD_Host;
        public uint ulAXIMonWD_Dev;
        public uint ulAXIBusSts;
    }
    #endregion

    #region DDR
    /// <summary>
    /// Bytes 0 to 10 hold the eleven small settings, and rsv_c9_c1f pads to 32. ddr_parameter then
    /// covers 32 to 287, ddr_window_parameter 288 to 467, the three phy config words 468 to 479,
    /// and ddr_odt_odi_rank 480 to 487. The six 4-byte window arrays fill 488 to 511, so the record
    /// is 512 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct DDR_CONFIGURE_5012
    {
        public byte ddr_structure_version;
        public byte ddr_structure_state;
        public ushort ddr_size;
        public byte ddr_rank;
        public byte ddr_bank;
        public byte ddr_bit_width;
        public byte ddr_type;
        public byte ddr_tfsel;
        public byte ddr_rank_size;
        public byte mdll_backup;
        /// <summary>
        /// 21 bytes because the fields before it take 2 + 2 + 7 = 11 bytes, and this brings
        /// ddr_parameter to offset 32.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21)]
        public byte[] rsv_c9_c1f;
        /// <summary>
        /// 64 uints, 256 bytes, inline.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public uint[] ddr_parameter;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 180)]
        public byte[] ddr_window_parameter;

        public uint ddr_phy_cfg21;
        public uint ddr_phy_cfg22;
        public uint ddr_phy_cfg23;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public UInt16[] ddr_odt_odi_rank;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] read_window_c0;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] read_window_c1;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] write_window_max_c0;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] write_window_max_c1;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] write_window_min_c0;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] write_window_min_c1;
    };


    /// <summary>
    /// Five base/size pairs of uints (40 bytes) plus 24 reserved bytes give 64 bytes. The reserved
    /// name's span 232 to 255 is also 24 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct DDR_CONF_5012
    {
        public uint ddr_zone1_base;
        public uint ddr_zone1_size;
        public uint ddr_zone2_base;
        public uint ddr_zone2_size;
        public uint ddr_zone3_base;
        public uint ddr_zone3_size;
        public uint ddr_zone4_base;
        public uint ddr_zone4_size;
        public uint ddr_zone5_base;
        public uint ddr_zone5_size;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 24)]
        public byte[] rsvd_232_255;
    }

    /// <summary>
    /// 8 + 4 + 8 + 1 + 1 + 2 + 4 + 4 + 480 = 512 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct DDR_LOG
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] ddr_read_window_range;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] ddr_read_shift_value;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] ddr_write_window_range;
        public byte ddr_setup_time;
        public byte ddr_train_error_type;
        public ushort rsv;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] ddr_initialize_error_code;
        /// <summary>
        /// Kept here as 4 raw bytes, whereas DDR_INFO_5012 declares a field of the same name as 3
        /// uints. Any byte-order interpretation of these bytes is left to the reader of the struct.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] ddr_iprd;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 480)]
        public byte[] rsv2;
    }
    #endregion

    #region USB

    /// <summary>
    /// Six bytes (0 to 5), ulFTLFlag (6 to 9), ubWLBQuotaCnt (10), three ushorts (11 to 16),
    /// ulCmdTime (17 to 20) and ulFreeUnitCnt (21 to 24) make 25 bytes. Most multi-byte fields here
    /// are unaligned, so removing Pack = 1 would change every offset from ulFTLFlag on.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)] //align 1 Byte boundaries
    struct CMD_OVER_THRESHOLD_LOG
    {
        public byte ubOutstandingCmdCnt;
        public byte ubNRWQueueCnt;
        public byte BitFiled1_Byte;
        public byte ubNRWOpCode;
        public byte ubCmdOpcode;
        public byte ubOtherRetryCnt;
        public uint ulFTLFlag;
        public byte ubWLBQuotaCnt;
        public ushort uwRLBQuotaCnt;
        public ushort uwDelayTime;
        public ushort uwAPULockStatus;
        public uint ulCmdTime;
        public uint ulFreeUnitCnt;
    }

    /// <summary>
    /// Four arrays of 8 FLH_CE_ERROR_INFO each, 32 records stored back to back. The total is 32
    /// times that type's marshaled size.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct C67_FLH_ERROR_INFO
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public FLH_CE_ERROR_INFO[] sFlhCEErrInfo0;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public FLH_CE_ERROR_INFO[] sFlhCEErrInfo1;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public FLH_CE_ERROR_INFO[] sFlhCEErrInfo2;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public FLH_CE_ERROR_INFO[] sFlhCEErrInfo3;
    }
    
    /// <summary>
    /// Also 25 bytes: one byte, ulFTL at 1 to 4, eight state bytes at 5 to 12, ulWLCopyDataPlanePtr
    /// at 13 to 16, ubReadVerifyState at 17, ulReadVerifyPlanePtr at 18 to 21, and three bytes at
    /// 22 to 24.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct CCEN1TO0_HANDLE_TIME_OVER_ONE_SECOND_LOG
    {
        public byte ubStandbyState;
        public uint ulFTL;
        public byte ubGCState;
        public byte ubGCLoadPTEState;
        public byte ubGCBuildGCSAState;
        public byte ubGCCopyDataState;
        public byte ubGCBackupGCSAState;
        public byte ubGCInsertGCSAState;
        public byte ubWLState;
        public byte ubWLCopyDataState;
        public uint ulWLCopyDataPlanePtr;
        public byte ubReadVerifyState;
        public uint ulReadVerifyPlanePtr;
        public byte ubBGState;
        public byte ubTableUpdateState;
        public byte ubTableGCState;
    }

    /// <summary>
    /// Three uints (12 bytes), three ushorts (6 bytes) and 7 reserved bytes give 25 bytes. This is
    /// the same length as D2H_LOG, CMD_OVER_THRESHOLD_LOG and the other logs in this region.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct COPY_INIT_INFO_LOG
    {
        public uint ulFTL;
        public uint ulNeedCopyGCSAPlaneCnt;
        public uint ulNeedCopyGCTablePlaneCnt;
        public ushort uwAPURemain4KCnt;
        public ushort uwAPUFWCmdRemain4KCnt;
        public ushort uwWLBLength;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
        public byte[] ubReserved;
    }

    /// <summary>
    /// Five ushorts (10 bytes) plus 15 reserved bytes give 25 bytes, so the reserve size has to
    /// change if any field is added or widened to keep that length.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct COPY_UNIT_SUSPEND_LOG
    {
        public ushort uwSrcUnit;
        public ushort uwSrcPlaneIdx;
        public ushort uwTargetUnit;
        public ushort uwTargetPlaneIdx;
        public ushort uwTrigger;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 15)]
        public byte[] ubReserved;
    }

    #endregion

}
