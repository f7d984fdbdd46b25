using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace fae_tool
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ERROR_INFO
    {
        public UInt64 error_count;
        public UInt16 submission_queue_id;
        public UInt16 command_id;
        public UInt16 status_field;
        public UInt16 parameter_error_location;
        public UInt64 lba;
        public UInt32 name_space;
        public byte vendor_specific_information_available;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] rsv;
        public UInt64 command_specific_information;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 24)]
        public byte[] rsv2;

    }

#if PCIE_SSD_COPY // a copy of the struct in header.cs / fae_tool.cs, kept out of the build
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TaskStruct
    {
        public byte Task_ID;
        public byte CE;
        public byte CH;
        public byte DieID;
        public byte PlaneBitMap;
        public byte BlkIdx;
        public byte Rsv;
        public byte RsltErr;
        public ushort RetryCntInTask;
        public ushort RetryOffsetTrend;
        public uint HefFlashOp;
        public uint Rsv0;
        public uint Rsv1;
        public uint Rsv2;
        public uint Rsv3;
    }
#endif

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct FlashCEInfo
    {
        public UInt16 info;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct FLASH_CONFIG_5012
    {
        public byte flash_ce_number;
        public byte flash_channel_number;
        public byte flash_bank_number;
        public byte flash_maker_code;
        public byte flash_process_ascii1;
        public byte flash_process_ascii2;
        public byte flash_process_numeric;
        public byte flash_process_ascii3;
        public byte bit_per_cell;
        public byte page_size;
        public ushort page_number_per_block;
        public ushort physical_block_number_per_ce;
        public byte physical_block_size;
        public byte die_number_per_ce;
        public byte plane_number_support;
        public byte pseudo_plane;
        public byte transfer_mode_support;
        public byte flash_no_support;
        public ushort physical_boundary_per_die;
        public byte flash_no_support_1;
        public byte flash_no_support_2;
        public UInt64 ce_bitmap;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct FLASH_CONFIGURATION
    {
        public byte ce_number;
        public byte channel_number;
        public byte bank_number;
        public byte flash_maker;
        public byte flash_process_asc1;
        public byte flash_process_asc2;
        public byte flash_process_numeric;
        public byte flash_process_asc3;
        public byte bit_per_die;
        public byte page_size;
        public ushort page_number_per_block;
        public ushort block_per_ce;
        public byte block_size;
        public byte die_number_per_ce;
        public byte plane_number;
        public byte pseudo_plane;
        public byte transfer_mode;
        public byte flash_no_support;
        public ushort boundary_per_die;
        public byte flash_type;
        public byte rsv;
        public UInt64 ce_bit_map;
        public UInt32 rsv2;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct FLASH_CONF_5012
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
        public byte[] rsv;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public CHANNEL_WINDOW_INFO_5012[] window_info;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct FLASH_SETTING
    {
        public byte bch_ecc_mode;
        public byte plane_number_enable;
        public byte transfer_mode_enable;
        public byte cache_program_enable;
        public byte cache_read_enable;
        public byte vb_shift;
        public ushort total_vb;
        public ushort logical_block_number;
        public ushort logical_block_size;
        public byte physical_block_per_lb;
        public byte rsv;
        public ushort total_vb_list_size;
        public ushort p2l_size_of_vb;
        public ushort total_l2p_size;
        public UInt32 total_bucket_number;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct FLASH_SETTING_5012
    {
        public byte ldpc_ecc_mode;
        public byte plane_number_enable;
        public byte transfer_mode_enable;
        public byte vb_shift;
        public ushort total_vb_list_size;
        public ushort total_vb;
        public ushort logical_block_number;
        public ushort logical_blcok_size;
        public byte physical_block_number_per_lb;
        public byte rsvd_45;
        public ushort d1_p2l_size_vb;
        public ushort d2_d3_p2l_size_vb;
        public ushort total_l2p_size;
        public UInt32 total_bucket_number;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct FLASH_STATUS_LOG_5012
    {
        public UInt32 max_erase_count_d1;
        public UInt32 max_erase_count_d2_d3;
        public UInt32 average_erase_count_d1;
        public UInt32 average_erase_count_d2_d3;
        public UInt32 min_erase_count_d1;
        public UInt32 min_erase_count_d2_d3;
        public UInt64 total_flash_erase_count_d1;
        public UInt64 total_flash_erase_count_d2_d3;
        public UInt64 total_flash_program_count_d1;
        public UInt64 total_flash_program_count_d2_d3;
        public UInt64 total_flash_read_count;
        public UInt64 total_flash_write_count;
        public UInt64 read_flash_unc_retry_ok_count_d1;
        public UInt64 read_flash_unc_retry_ok_count_d2_d3;
        public UInt32 read_flash_unc_retry_fail_count_d1;
        public UInt32 read_flash_unc_retry_fail_count_d2_d3;
        public UInt32 raid_ecc_recovery_ok_count_d1;
        public UInt32 raid_ecc_recovery_ok_count_d2_d3;
        public UInt32 raid_ecc_recovery_fail_count_d1;
        public UInt32 raid_ecc_recovery_fail_count_d2_d3;
        public UInt16 logical_good_block_count_d1;
        public UInt16 logical_good_block_count_d2_d3;
        public UInt16 total_early_bad_physical_block_count;
        public UInt16 total_later_bad_physical_block_count;
        public UInt16 total_read_fail_block_count_d1;
        public UInt16 total_read_fail_block_count_d2_d3;
        public UInt16 toal_program_fail_block_count_d1;
        public UInt16 total_program_fail_block_count_d2_d3;
        public UInt16 total_erase_fail_block_count_d1;
        public UInt16 total_erase_fail_block_count_d2_d3;
        public UInt32 raid_ecc_entry;
        public UInt32 read_disturb_count;
        public UInt16 flash_max_pecycle;
        public UInt16 revoked_vb_number;
        public UInt16 acceptable_revoked_vb_number;
        public UInt64 total_flash_physical_blk_erase_count_d1;
        public UInt64 total_flash_physical_blk_erase_count_d2_d3;
        public byte timeout_error;
        public UInt64 err_ce_bitmap;
        public byte err_ch_bitmap;
        public UInt32 current_average_erase_count_d1;
        public UInt32 current_average_erase_count_d2_d3;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 24)]
        public byte[] rsvd_203_180;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct FTL_INFO
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 512)]
        public byte[] ubRsv;
    };

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct FLH_INFO
    {
        public FlashSupport sFlashSup; /*cw238*/
        public FlashSupport sFlashFea;
        public FlashParameter sFlashVar;
        public Flash_Others sFlashOth;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1468)]
        public byte[] ubRsv;
    };

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct FLH_CE_ERROR_INFO
    {
        public byte ubPhyCH;
        public byte ubPhyCE;
        public byte ubRsv;
        public byte ubRsv1;
        public uint ulTimeoutCount;
        public uint ulReadRetryCount;
        TaskStruct sFLHErrTaskInfo;
        public byte ubHWTimeoutIssue;
        public byte ubEarsWriteReadFlashHang;
        public ushort uwRsv;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public uint[] ulRsv;
    };

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct FORCE_BAD_BLOCK_IIFO
    {
        public uint lba;
        public uint lca;
        public uint pca;
        public byte channel;
        public byte ce;
        public ushort block;
        public ushort page;
        public ushort mode;
        public uint rsv;
        public uint rsv2;
        public uint stat;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 480)]
        public byte[] rsv3;
    };

#if PCIE_SSD_COPY // a copy of the struct in header.cs / fae_tool.cs, kept out of the build
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct FlashSupport
    {
        public byte flash_type;
        public byte FSM_FSE;
        public byte CELL; /*8 BIT*/
        public byte CE_COUNT;
        public byte BLOCK_PER_CE;
        public byte CHANNEL;
        public byte PLANE;
        public byte blk_encap;
        public byte PAGE_PER_BLK;
        public byte LWL;
        public byte blk_high_page_per_wl;
        public byte blk_mid_page_per_wl;
        public byte BS_type;
        public byte BL_SPA;
        public UInt16 BOUND_PER_DIE;
        public UInt16 cap_eob_bit0;
        public UInt16 cap_eob_bit1;
        public UInt16 cap_eob_bit2;
        public UInt16 cap_eob_bit3;
        public UInt16 cap_eob_bit4;
        public UInt16 cap_eob_bit5;
        public byte ce_valid_bit0;
        public byte ce_valid_bit1;
        public byte ce_valid_bit2;
        public byte ce_valid_bit3;
        public byte ce_valid_bit4;
        public byte ce_valid_bit5;
        public byte ce_valid_bit6;
        public byte ce_valid_bit7;
        public byte support_bit0;
        /*8'b0000_0000 Super 8'b0000_0001 Stetch 8'b0000_0010 RB_per_40us 8'b0000_0100 TLC Vth shift*/
        public byte function_enable;
        public byte retry_item_sel;
        public byte OTP_Retry_Support;
        public byte rule_bit0;

        public byte readonly_bit0;
        public byte readonly_bit1;
        public byte readonly_bit2;
        public byte readonly_bit3;
        public byte rule_bit1;
    };
#endif

#if PCIE_SSD_COPY // a copy of the struct in header.cs / fae_tool.cs, kept out of the build
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct FlashParameter
    {
        public byte retry_cnt_each_mode;
        public byte feature_addr;
        public byte retry_cnt_each_vtshift_read;
        public byte total_overcheck_level_4k;
        public UInt16 recv_tout;
        public UInt16 overcheck_bit_th;
        public byte BL_tgt_cnt;
        public byte BL_search_num;
        public byte BL_search_step;
        public byte BL_init_vth_MSB;
        public byte BL_init_vth_CSB;
        public byte BL_init_vth_LSB;
        public byte BL_init_vth_TSB;
        public byte BL_init_vth_QSB;
        public byte BL_data_phase_base;
        public byte BL_data_phase_setting;
        public byte BL_data_phase_idx_0;
        public byte BL_data_phase_idx_1;
        public byte BL_data_phase_idx_2;
        public byte BL_data_phase_idx_3;
        public byte BL_data_phase_idx_4;
        public byte BL_data_phase_idx_5;
        public UInt32 BL_tgt_cnt_thrd_low;
        public UInt32 BL_tgt_cnt_thrd_high;
        public UInt32 BL_UEC_thrd_low;
        public UInt32 BL_UEC_thrd_high;
        public UInt16 retry_mode_mapping_idx_0;
        public UInt16 retry_mode_mapping_idx_1;
        public UInt16 retry_mode_mapping_idx_2;
        public UInt16 retry_mode_mapping_idx_3;
        public UInt16 retry_mode_mapping_idx_4;
        public UInt16 retry_mode_mapping_idx_5;
        public UInt16 retry_mode_mapping_idx_6;
        public UInt16 retry_mode_mapping_idx_7;
        public byte vth_shift_center_gap;
        public byte vth_shift_num;
        public byte smart_retry_row;
        public byte skip_known_invalid_setting;
        public byte invalid_block_read_continue;
        public byte paired_pg_retry_limit;
    }
#endif

#if PCIE_SSD_COPY // a copy of the struct in header.cs / fae_tool.cs, kept out of the build
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Flash_Others
    {
        public byte ALL_BLK_end_type; /*cw 69*/
        public byte block_CE_change_en;
        public byte MPP_with_plane_select;
        public byte FW_retry_en;
        public byte Program_readout_check;
        public byte erase_ng_ck_en;
        public byte ONFI_SW_check_en;
        public byte rtd3_mode;
        public byte rtd3_timer;
        public byte warmup_en;
        public byte warmup_enable_lb;
        public byte warmup_enable_hb;
        public byte warmup_command_lb;
        public byte warmup_command_hb;
        public byte warmup_address;
        public byte warmup_wait_t1;
        public byte warmup_wait_t2;
        public byte warmup_count;
        public byte write_latency_en;
/* Write latency setting */
        public byte WL_polling_en;
        public byte WL_polling_time;
        public byte write_speed_en;
        public byte QBT_testmode_en;
        public byte IMLC_rd_cnt_th;
        public byte Temperature_cmp;
        public byte rsv1; //0xdd
        public byte rsv2; //0xde
        public byte rsv3; //0xdf
        public byte support_bit0;
        /*0x80 OTF 0x40 TMR_TRIM 0x20 SSR 0x10 OTF_leak_check(Bit5)*/
        /*0x08 TMR_read2(bit3) 0x04 DZ_45_10(bit2)*/
        public byte readlevel_shift; /*cw74*/
        /*
	8'b0000_TS	SOLVIMEX	STE 
	8'b0001_TL	SOLVIMEX	LTE
	8'b0010_TSU T U
	8'b0100_TLK TL K
	8'b0101_TLU TL U
	8'b1000_ST1 SANDISK A19 TLC
	8'b1001_ST2 SANDISK A19 QLC
	8'b1010_ST3 SANDISK TSB
	8'b1011_ST4 SANDISK KIOXIA
	8'b1100_I01 Insefllh SLC
	8'b1101_I02 Insefllh MLC
	8'b1110_HN1 hynix
	8'b1111_Mic micron	
	*/

        public byte cmd_sequence;
        /*8'b0001: PRE-(15h-5Ah-axh)-(0x00-adr-Value)
	   8'b0010: SET_FEATURE(EFh)_AA	
	   8'b0456: SET_FEATURE(5Ch)_AA
	   8'b0011: LAST(55h)-PRE-(15h-5Ah-axh)-(0x00-adr-Value)	
	   8'b0100: LAST(55h)-SET_FEATURE(EFh)_AA	
	   8'b0101: PRE-(0x00-adr-Value)
	   8'b0256: PRE-(34h-Val - CMD_Table(41h)	
	   8'b0500: I02-35h
	   8'b0550: I02-55h
	   8'b0600: I02-66h
	   8'b0650: I02-72h
	   8'b0700: I02-B6h */

        public byte SS_command;
        /*8'b0000_merge 
	8'b0001_Inc	
	8'b0010_IncReset	
	8'b0011_shift_no_reset	
	8'b0012 normal */

        public byte RB_time_enable;
        public byte RB_time_out;
        public byte PF_CNT;
        public byte ECC_fail_check_bit0;
        public byte ECC_fail_check_bit1;
        public byte ECC_fail_check_bit2;
        public byte ECC_fail_check_bit3;
        public byte retry_step_latch_abort;
        public byte vth_shift_bff_limit;
        public byte read_retry_abort_en;
        public byte BL_rd_boundary_max;
        public byte BL_rd_boundary_min;
        public byte channel_number_2;
                         /*Initial Boundary Scan Value*/
        public byte boundary_scan_1_9;
        public byte boundary_scan_1_8;
        public byte boundary_scan_1_7;
        public byte boundary_scan_1_6;
        public byte boundary_scan_1_5;
        public byte boundary_scan_1_4;
        public byte boundary_scan_1_3;
        public byte boundary_scan_1_2;
        public byte boundary_scan_1_1;
        public byte boundary_scan_1_0;

        public byte boundary_scan_2_7;
        public byte boundary_scan_2_6;
        public byte boundary_scan_2_5;
        public byte boundary_scan_2_4;
        public byte boundary_scan_2_3;
        public byte boundary_scan_2_2;
        public byte boundary_scan_2_1;
        public byte boundary_scan_2_0;

        public byte boundary_scan_3_3;
        public byte boundary_scan_3_2;
        public byte boundary_scan_3_1;
        public byte boundary_scan_3_0;

        public byte boundary_scan_4_9;
        public byte boundary_scan_4_8;
        public byte boundary_scan_4_7;
        public byte boundary_scan_4_6;
        public byte boundary_scan_4_5;
        public byte boundary_scan_4_4;
        public byte boundary_scan_4_3;
        public byte boundary_scan_4_2;
        public byte boundary_scan_4_1;
        public byte boundary_scan_4_0;

        public byte boundary_scan_5_7;
        public byte boundary_scan_5_6;
        public byte boundary_scan_5_5;
        public byte boundary_scan_5_4;
        public byte boundary_scan_5_3;
        public byte boundary_scan_5_2;
        public byte boundary_scan_5_1;
        public byte boundary_scan_5_0;

        public byte boundary_scan_6_3;
        public byte boundary_scan_6_2;
        public byte boundary_scan_6_1;
        public byte boundary_scan_6_0;

        public byte ODT_enable;
        public byte rsv4;

        public UInt16 SLC_BL_rd_boundary;
        public UInt16 SLC_BL_rd_boundary_1;
        public byte QBT_Block_cnt;
        public byte QBT_TinyWordline_cnt;
        public byte QBT_Channel_cnt;
        public byte QBT_CE_cnt;
        public byte QBT_Cycle_cnt;

        /*Temperature & Healthy History Block Counter Check*/
        public UInt32 QBT_Temperature_base;
        public UInt32 QBT_Temperature_gap;

        public byte QBT_ByPass;
        public byte rsv_77;
    };
#endif

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct FLH_DV_t
    {
        public byte ubAll;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct FLH_ODT_t
    {
        public byte ubAll;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct FLH_SETTING_t
    {
        public byte ubAll;
    }
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Flash_Info_5012
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10444)]
        public byte[] flash_info;

    }
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct FW_UPGRADE_HISTORY_INFO_5012
    {

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public FW_VERSION_5012[] version;

    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct FW_VERSION_5012
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] fw_version;
    }
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Feature_Configure_5012
    {
        public UInt16 Extend_reserved_area;

        public byte Reserved_lc_vb_op;

        public byte pfail;   /* 0xC 0 w0  1 w1  2 2c 3 ins f 30 parallel */

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] Reserved;

        /*cw4*/
        public UInt32 CONFIG_EG_FINISH_LOG_SIZE;

        /*cw5*/
        public UInt32 CONFIG_BMU_LOG_SIZE;

        /*cw6*/
        public UInt32 CONFIG_GC_SEARCH_ST3_LOG_SIZE;

        /*cw7*/
        public UInt32 CONFIG_GC_SRC_P2L_LOG_SIZE;

        /*cw8*/
        public UInt32 CONFIG_GC_CLR_SRC_LOG_SIZE;

        /*cw9*/
        public UInt16 CONFIG_C0_READ_FETCH_LOG_SIZE;

        /*cw9*/
        public UInt16 CONFIG_C0_READ_PROC_LOG_SIZE;

        /*cw10*/
        public UInt16 CONFIG_APU_CMD_LOG_ENTRY_CNT;

        /*cw10*/
        public UInt16 rsv_22_23;

        /*cw11*/
        public UInt32 CONFIG_COP0_LOG_SIZE;

        /*cw12*/
        public UInt32 CONFIG_COP0_ERR_HD1_LOG_SIZE;

        /*cw13*/
        public UInt16 CONFIG_DRIVE_CMD_LOG_SIZE;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 18)]
        public byte[] rsv_30_3f; /*0x30~0x3f are 'D' 'R' 'I' 'V' 'E' ' ' 'C' 'O' 'M' 'M' 'A' 'N' 'D' ' ' 'L' 'O' 'G' 0x00*/

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public byte[] SSC_5012; /*0x40 ~ 0x47 SSC Control, 0x40: 0x01: SSC Enable, 0x00: SSC Disable, 0x41: 0x01: SSC Down; 0x00: SSC Up 
                        0x42~0x45:SSC Step, 0x46:SSC Period index*/

       
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 383)]
        public byte[] Reserved2;
           public byte CONFIG_NAND_DDR_valid;       

       
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Eeprom_Data_5012
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 40)]
        public char[] mn;
        public byte rsv_0;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public char[] sn;
        public byte rsv_1;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public char[] fw;
        public byte rsv_2;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public char[] size;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4019)]
        public byte[] rsv;

    }
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct FLH_ERR_INFO
    {       
        public C67_FLH_ERROR_INFO psC6FlhErrorInfo;       
        public C67_FLH_ERROR_INFO psC7FlhErrorInfo;        
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct FLH_FUN_SUPPORT
    {        
        public UInt64 flh_fun_support;       
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct ERROR_HANDLE_VTCHILD_LOG /*cw15*/
    {
        public UInt16 uwFailUnit;       /*cw15-0*/                            
        public UInt32 ulFailUnitEC;     /*cw15-1*/    /*Fail unit EC*/
        public UInt32 ulFailPlaneIdx;   /*cw16-0*/    /*Fail plane index*/
        public Byte   ubNeedMarkBad;    /*cw16-1*/    /*1: mark bad for failed vtchild*/
        public Byte   ubVTChildProgFail;  /*cw16-2*/    
        public Byte   ubVTChildEraseFail; /*cw16-3*/
        public Byte   ubVTChildReadFail;  /*cw17-0*/
        public Byte   ubNeedUpdateSystem; /*cw17-1*/    /*1: need to update system when execute er with arrived er and when execute vtmother er command*/
        public UInt32  ulErrorLog;      /*cw17-2*/    /*3: write back vtchild*/
        public Byte   ubSaveVTC1stProgFail; /*cw18-0*/ /*Indicate save vt mother fail during save vt child*/
        public Byte   ubLaterVTChildFail; /*cw18-1*/   /*Indicate save vt mother block fail*/
        public Byte   ubSaveVTC2ndProgFail; /*cw18-2*/
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public Byte [] ubReserved;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct ERROR_HANDLE_VTCHILD_START_LOG /*cw9*/
    {
        public Byte ubErrorHandleFlag;      /*cw9-0*/
        public UInt32 ulReadFailCnt;        /*cw9-1*/
        public UInt32 ulEraseFailCnt;       /*cw10-0*/
        public UInt32 ulProgramFailCnt;     /*cw10-1*/
        public UInt16 uwErrorLogNum;        /*cw11-0*/
        public UInt16 uwRUTLayer2Using;     /*cw11-1*/
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public UInt32[] ulReserved;             /*cw12*/
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct ERROR_HANDLE_VTCHILD_END_LOG /*cw4*/
    {
        public Byte ubErrorHandleFlag;      /*cw4-0*/
        public UInt16 uwErrorLogNum;         /*cw4-1*/
        public UInt16 uwRUTLayer2Using;      /*cw5-0*/
        public Byte ubNeedUpdateSystem;     /*cw5-1*/
        public Byte ubNeedUpdateVBRMP;      /*cw6-0*/
        public UInt32 ulNewPlaneIdx;        /*cw6-1*/
        public UInt16 uwNewUnit;             /*cw7-0*/
        public UInt32 ulNewUnitEC;           /*cw8-0*/
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public Byte[] ubReserved;		    /*cw12*/
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct ERROR_HANDLE_REPAIR_UNIT_START_LOG /*cw4*/
    {
        public Byte ubErrorHandleFlag;      /*cw4-0*/
        public UInt16 uwErrorLogNum;		/*cw4-1*/
        public UInt32 ulErrorLog;         /*cw5*/
        public UInt16 uwFailUnit;          /*cw6-0*/
        public UInt32 ulFailUnitEC;         /*cw6-1-3*/
        public Byte ubFailPhase;           /*cw7-0*/
        public UInt16 uwRUTLayer2Using;    /*cw7-1-7*/
        public UInt16 uwReducedD3UnitCnt;   /*cw8-0-7*/
        public Byte uwReducedD3SLCUnitCnt;  /*cw8-8-9*/
        public Byte uwReducedD1UnitCnt;     /*cw8-10-15*/
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public Byte[] ubReserved;          /*cw9-12*/
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct ERROR_HANDLE_REPAIR_UNIT_END_LOG /*cw4*/
    {
        public Byte ubErrorHandleFlag;      /*cw4-0*/
        public UInt16 uwErrorLogNum;        /*cw4-1*/
        public UInt16 uwRUTLayer2Using;     /*cw5-0*/
        public UInt16 uwReducedD3UnitCnt;   /*cw5-1*/
        public Byte uwReducedD3SLCUnitCnt;  /*cw6-0*/
        public Byte uwReducedD1UnitCnt;     /*cw6-1*/
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
	    public Byte[] ubReserved;          /*cw7-12*/
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct ERROR_HANDLE_GR_START_LOG /*cw4*/
    {
        public Byte ubErrorHandleFlag;         /*cw4-0*/
        public UInt16 uwDirectCnt;             /*cw4-1-2*/
        public UInt16 uwRescueCnt;             /*cw5-4-5*/            
        public UInt16 uwTableFailCnt;          /*cw5-6-7*/            
        public UInt16 uwGRFailCnt;             /*cw6-0-1*/                
        public UInt16 uwInitInfoFailCnt;       /*cw6-2-3*/          
        public UInt16 uwErrorLogNum;           /*cw7*/         
        public UInt16 uwRUTLayer2Using;        /*cw8-8-15*/       
        public Byte ubRetryCnt;            /*cw8-16-23*/       
        public UInt32 ulGRPlaneIdx;            /*cw8-24-15 //然后cw9-16-23 */         
        public UInt32 ulTablePlaneIdx;         /*cw10 */         
        public Byte ubReserved;            
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct ERROR_HANDLE_PROGRAM_START_LOG /*cw4*/
    {
        public Byte ubErrorHandleFlag;         /*cw4-0*/
        public UInt16 uwDirectCnt;             /*cw4-1-2*/
        public UInt16 uwRescueCnt;             /*cw5-4-5*/            
        public UInt16 uwTableFailCnt;          /*cw5-6-7*/            
        public UInt16 uwGRFailCnt;             /*cw6-0-1*/                
        public UInt16 uwInitInfoFailCnt;       /*cw6-2-3*/          
        public UInt16 uwErrorLogNum;           /*cw7*/         
        public UInt16 uwRUTLayer2Using;        /*cw8-8-15*/       
        public Byte ubRetryCnt;            /*cw8-16-23*/       
        public UInt32 ulGRPlaneIdx;            /*cw8-24-15 //然后cw9-16-23 */         
        public UInt32 ulTablePlaneIdx;         /*cw10 */         
        public Byte ubReserved;            
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct ERROR_HANDLE_GR_END_LOG /*cw4*/
    {
        public Byte ubErrorHandleFlag;         /*cw4-0*/
        public UInt16 uwDirectCnt;             /*cw4-1-2*/
        public UInt16 uwRescueCnt;             /*cw5-4-5*/            
        public UInt16 uwTableFailCnt;          /*cw5-6-7*/            
        public UInt16 uwGRFailCnt;             /*cw6-0-1*/            
        public UInt16 uwInitInfoFailCnt;       /*cw6-2-3*/            
        public UInt16 uwErrorLogNum;           /*cw7*/            
        public UInt16 uwRUTLayer2Using;        /*cw8-8-15*/            
        public Byte ubCopyBlkUncCnt;           /*cw8-16-23*/         
        public UInt16 uwReducedD3UnitCnt;      /*cw9-8-15*/                  
        public Byte uwReducedD3SLCUnitCnt;     /*cw10-0-7*/      
        public Byte uwReducedD1UnitCnt;        /*cw10-8-15*/            
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public Byte[] ubReserved;              /*cw11-12*/      
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct ERROR_HANDLE_PROGRAM_RESCUE_START_LOG /*cw4*/
    {
        public Byte ubErrorHandleFlag;          /*cw4-0*/
        public UInt16 uwDirectCnt;              /*cw4-1-2*/
        public UInt16 uwRescueCnt;              /*cw5-4-5*/
        public UInt16 uwTableFailCnt;           /*cw5-6-7*/
        public UInt16 uwGRFailCnt;              /*cw6-0-1*/
        public UInt16 uwInitInfoFailCnt;        /*cw6-2-3*/
        public UInt16 uwErrorLogNum;            /*cw7*/
        public UInt16 uwRUTLayer2Using;         /*cw8-8-15*/
        public Byte ubRetryCnt;                 /*cw8-16-23*/
        public UInt32 ulInfoUnitPlaneIdx;       /*cw8-24-15 //然后cw9-16-23 */
        public UInt16 uwReducedD3UnitCnt;        /*cw10-0-3*/
        public Byte uwReducedD3SLCUnitCnt;      /*cw10-4-5*/
        public Byte uwReducedD1UnitCnt;         /*cw10-6-11*/
        public Byte ubReserved;                 /*cw11-12*/
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct ERROR_HANDLE_PROGRAM_RESCUE_END_LOG /*cw4*/
    {
        public Byte ubErrorHandleFlag;          /*cw4-0*/
        public UInt16 uwDirectCnt;              /*cw4-1-2*/
        public UInt16 uwRescueCnt;              /*cw5-4-5*/
        public UInt16 uwTableFailCnt;           /*cw5-6-7*/
        public UInt16 uwGRFailCnt;              /*cw6-0-1*/
        public UInt16 uwInitInfoFailCnt;        /*cw6-2-3*/
        public UInt16 uwErrorLogNum;            /*cw7*/
        public UInt16 uwRUTLayer2Using;         /*cw8-8-15*/
        public Byte ubCopyBlkUncCnt;            /*cw8-16-23*/
        public UInt16 uwReducedD3UnitCnt;        /*cw9-8-11*/
        public Byte uwReducedD3SLCUnitCnt;      /*cw10-0-1*/
        public Byte uwReducedD1UnitCnt;         /*cw10-2-7*/
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public Byte[] ubReserved;               /*cw11-0-12*/
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct ERROR_HANDLE_READ_START_LOG /*cw4*/
    {
        public Byte ubErrorHandleFlag;          /*cw4-0*/
        public Byte ubCopyMode;                 /*cw4-1   //0: Normal, 1: D1 replace D2/D3, 2: D2/D3 replace D1*/
        public UInt16 uwReadErrorCnt;           /*cw4-2-3*/
        public UInt16 uwErrorLogNum;            /*cw5*/
        public UInt16 uwRUTLayer2Using;         /*cw6-8-15*/
        public UInt32 ulFailUnitEC;             /*cw6-16-23, cw7-24 */
        public UInt32 ulErrorLog;               /*cw8*/
        public UInt16 uwFailUnit;               /*cw9-0-3*/
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
        public Byte[] ubReserved;  /*cw9-12-15*/
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct ERROR_HANDLE_READ_END_LOG /*cw4*/
    {
        public Byte ubErrorHandleFlag;          /*cw4-0*/
        public UInt16 uwReadErrorCnt;           /*cw4-1-2*/
        public UInt16 uwErrorLogNum;            /*cw5*/
        public UInt16 uwRUTLayer2Using;         /*cw6-3-11*/
        public UInt16 uwCopyTargetUnit;         /*cw7 */
        public UInt32 ulTargetEC;               /*cw8*/
        public UInt32 ulCopyUnitEndPlanePtr;    /*cw9-8-27*/
        public UInt16 uwReducedD3UnitCnt;        /*cw10-4-11*/
        public Byte uwReducedD3SLCUnitCnt;      /*cw10-12-13*/
        public Byte uwReducedD1UnitCnt;         /*cw11-0-1*/
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public Byte[] ubReserved;               /*cw11-12-15*/
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct ERROR_HANDLE_UPDATE_SYSTEM_ERR_LOG /*cw5*/
    {
        public Byte ubErrorHandleFlag;          /*cw4-0*/
        public UInt16 uwErrorLogNum;            /*cw4-1-2*/
        public Byte ubMarkBad;                  /*cw5-4 */
        public UInt32 ulErrorLog;               /*cw6-8-15*/
        public Byte ubFailPhase;                    /*cw7*/
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public Byte[] ubReserved;               /*cw8-12-15*/
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct ERROR_HANDLE_UPDATE_SYSTEM_START_LOG /*cw10 */
    {

        public Byte ubErrorHandleFlag;          /*cw11*/
        public UInt64 uoSystemSerialNum;          /*cw0-cw1 */
        public UInt64 uoDBTRevision;              /*cw2-cw3 */
        public UInt16 uwSystemBlock0;              /*cw4 each bit represent 1 TLC block*/
        public UInt16 uwSystemBlock1;              /*cw5*/
        public UInt16 uwDBTBlock0;                 /*cw6 each bit represent 1 TLC block*/
        public UInt16 uwDBTBlock1;                 /*cw7*/

    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct ERROR_HANDLE_UPDATE_SYSTEM_END_LOG /*cw10 */
    {

        public Byte ubErrorHandleFlag;          /*cw11*/
        public UInt64 uoSystemSerialNum;          /*cw0-cw1 */
        public UInt64 uoDBTRevision;              /*cw2-cw3 */
        public UInt16 uwSystemBlock0;              /*cw4 , each bit represent 1 TLC block*/
        public UInt16 uwSystemBlock1;              /*cw5*/
        public UInt16 uwDBTBlock0;                 /*cw6 each bit represent 1 TLC block*/
        public UInt16 uwDBTBlock1;                 /*cw7*/
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct ERROR_HANDLE_VTMOTHER_LOG /*cw10 */
    {
        public UInt16 uwFailUnit;                  /*cw9-0-2*/
        public Byte    ubFailBlockIdx;            /*cw9-3-4*/        
        public UInt16 uwFailBlockPlaneIdx;       /*cw9-5-7, cw10-0-4*/        
        public UInt32 ulFailPlaneIdx;              /*cw10-5-31*/        
        public Byte   ubNeedMarkBad;             /*cw11-0*/        
        public Byte   ubVTMotherProgFail;        /*cw11-1*/        
        public Byte   ubVTMotherEraseFail;       /*cw11-2*/        
        public Byte   ubVTMotherReadFail;        /*cw11-3*/        
        public Byte   ubNeedUpdateSystem;        /*cw12-0*/        
        public UInt32 ulErrorLog;                  /*cw12-1,2,3 (3)*/
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
        public Byte[] ubReserved;    /*cw13-3*/
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct ERROR_HANDLE_VTMOTHER_START_LOG /*cw10 */
    {
        public Byte ubErrorHandleFlag;          /*cw4-2*/
        public UInt32 ulReadFailCnt;               /*cw4-3 cw5*/
        public UInt32 ulEraseFailCnt;              /*cw6*/
        public UInt32 ulProgramFailCnt;            /*cw7*/
        public UInt32 ulLaterVTMotherFailCnt;      /*cw8*/
        public UInt32 ulSaveVTMotherProgFailCnt;   /*cw9(2)*/
        public UInt16 uwErrorLogNum;                /*cw9-3*/           
        public UInt16 uwRUTLayer2Using;             /*cw9-1, //每个bit 代表一个unit*/
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct ERROR_HANDLE_VTMOTHER_END_LOG
    {
        public Byte ubErrorHandleFlag;
        public UInt16 uwErrorLogNum;
        public UInt16 uwRUTLayer2Using;
        public UInt16 uwNewUnit;
        public Byte ubNewBlockIdx;
        public UInt16 uwNewBlockPlaneIdx;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 15)]
        public Byte[] ubReserved;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct ERROR_HANDLE_VTMOTHER_REPAIR_UNIT_START_LOG /*cw4*/
    {
        public Byte ubErrorHandleFlag;          /*cw4-0*/
        public UInt16 uwErrorLogNum;            /*cw4-1-2*/
        public UInt32 ulErrorLog;               /*cw5*/
        public UInt16 uwFailUnit;               /*cw6-0-1*/
        public UInt32 ulFailUnitEC;             /*cw6-2-3*/
        public Byte ubFailPhase;                /*cw7-0*/
        public UInt16 uwRUTLayer2Using;         /*cw7-1-2*/
        public UInt16 uwReducedD3UnitCnt;        /*cw8-0-7*/
        public Byte uwReducedD3SLCUnitCnt;      /*cw8-8-9*/
        public Byte uwReducedD1UnitCnt;         /*cw8-10-15*/
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
	    public Byte[] ubReserved;              /*cw9-12-15*/
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct ERROR_HANDLE_VTMOTHER_REPAIR_UNIT_END_LOG /*cw4*/
    {
        public Byte ubErrorHandleFlag;          /*cw4-0*/
        public UInt16 uwErrorLogNum;           /*cw4-1-2*/
        public UInt16 uwRUTLayer2Using;         /*cw5-0-2//cw5-7 bit 10*/
        public UInt16 uwReducedD3UnitCnt;        /*cw5-3-6*/
        public Byte uwReducedD3SLCUnitCnt;      /*cw6*/
        public Byte uwReducedD1UnitCnt;         /*cw6-1*/
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public Byte[] ubReserved;              /*cw7-12-15*/
    }
}
