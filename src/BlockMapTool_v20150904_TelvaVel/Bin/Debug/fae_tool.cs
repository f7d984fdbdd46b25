using System;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

using System.Security.Cryptography;
using Microsoft.Win32;

namespace fae_tool
{  
    #region Structure Definition

    //nvme initialization information ()
    [StructLayoutAttribute(LayoutKind.Sequential, Pack = 1)]
    public struct INFO_BLOCK_NVME_CONFIG1_5012
    {
        //:: NVME section 
        public ushort ipw_vid;
        public ushort ipw_ssvid;
        public uint ipl_ieee_oui;
        public uint ipl_nvme_ver;

        /// <summary>
        /// Pack = 1 leaves no padding, so offsets are the running sum of field widths. The four
        /// leading fields take 0..11, this 52-byte run fills 12..63, and the EUI-64 entries start
        /// at 64. Changing any field's width moves every field after it.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 52)]
        public byte[] rsvd_63_12;

        /// <summary>
        /// Each ByValArray has to be allocated with exactly SizeConst elements before the struct is
        /// marshaled out. The eight EUI-64 entries, 8 bytes each, cover 64..127.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] ipb_eui64_ns0;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] ipb_eui64_ns1;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] ipb_eui64_ns2;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] ipb_eui64_ns3;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] ipb_eui64_ns4;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] ipb_eui64_ns5;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] ipb_eui64_ns6;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] ipb_eui64_ns7;

        /// <summary>
        /// Sixteen 8-byte halves cover 128..255, with each namespace's high half placed before its
        /// low half.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] ipb_nguid_ns0_h;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] ipb_nguid_ns0_l;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] ipb_nguid_ns1_h;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] ipb_nguid_ns1_l;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] ipb_nguid_ns2_h;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] ipb_nguid_ns2_l;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] ipb_nguid_ns3_h;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] ipb_nguid_ns3_l;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] ipb_nguid_ns4_h;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] ipb_nguid_ns4_l;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] ipb_nguid_ns5_h;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] ipb_nguid_ns5_l;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] ipb_nguid_ns6_h;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] ipb_nguid_ns6_l;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] ipb_nguid_ns7_h;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] ipb_nguid_ns7_l;

        public ushort ipw_nvme_oacs;            // Support AC in following AC list (bit map)
        public ushort ipw_nvme_oncs;            // Support AC in following NC list (bit map)

        public byte ipb_nvme_frmw;              // FRMW - support format nvm all
        public byte ipb_nvme_lpa;               // Always log phase page actually.
        public byte ipb_nvme_fna;               // NVMe - Features and AC specific parameters
        public byte ipb_nvme_sanicap;           // Indicates which sanitize operations are supported by the NVM subsystem.  

        public uint ipl_nvme_rpmbs;             // Record the RPMBS when device has the RPMB ability.
        public byte ipb_nvme_misc1;             // Vendor Specific NVMe features
        public byte ipb_nvme_misc2;             // Vendor Specific NVMe features
        public byte ipb_nvme_misc3;             // Vendor Specific NVMe features
        public byte ipb_nvme_misc4;             // Vendor Specific NVMe features
        public byte ipb_nvme_mdts;              // Maximum Data Transfer Size(MDTS)  
        public byte ipb_nvme_acl;
        public byte ipb_nvme_aerl;
        public byte ipb_nvme_elpe;
        public byte ipb_nvme_npss;              // Number of Power States Support

        /// <summary>
        /// Keeps offset 277 occupied, so the thresholds that follow start at 278. Dropping it
        /// shifts every later field down one byte.
        /// </summary>
        public byte rsvd_277;

        public ushort ipw_nvme_wctemp;          // Warning Composite Temperature Threshold
        public ushort ipw_nvme_cctemp;          // Critical Composite Temperature Threshold
        public ushort ipw_nvme_mtfa;            // Minimum firmware activation latency time.
        public byte ipb_nvme_fwug;              // Firmware update granularity
        /// <summary>
        /// This field is two bytes wide by its type, so it sits at 285..286 and ipb_nvme_mxtnt at
        /// 287..288, with ipb_nvme_nn at 289.
        /// </summary>
        public ushort ipb_nvme_mntnt;           // Maximum Number of Namespaces
        public ushort ipb_nvme_mxtnt;           // Maximum Total Number of Namespaces
        public byte ipb_nvme_nn;                // Number of Namespaces

        public uint ipl_nvme_hmpre;             // Host Memory Buffer Preferred Size
        public uint ipl_nvme_hmmin;             // Host Memory Buffer Minimum Size

        public ushort ipw_nvme_edstt;           // Eng Dur Short Time Limit
        public ushort ipw_nvme_awun;            // Atomic Write Unit Normal
        public ushort ipw_nvme_awupf;           // Atomic Write Unit Powerfail
        public ushort ipw_nvme_kas;             // Keep Alive Support
        public ushort ipw_nvme_maxcmd;          // Maximum Outstanding Commands
        public uint ipw_nvme_rtd3r;
        public uint ipw_nvme_rtd3e;
        public ushort ipw_nvme_aec;
        public ushort rsvd_318_319;

        /// <summary>
        /// Eight 32-bit entries at 320..351, followed by 32 reserved bytes at 352..383.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public uint[] ipl_nvme_ns;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public byte[] rsvd_383_352;

        public uint ipl_nvme_feature_sup;       // NVMe Feature support information 
        public uint ipl_nvme_feature_chg;       // NVMe Feature has changeable parameter
        public uint ipl_nvme_feature_save;      // NVMe Feature information

        public byte ipb_nvme_avl_spare_thr;
        public byte ipb_lpm_pwr_on_delay;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] rsvd_399_398;

        public ushort ipw_nvme_cap_mqes;
        public byte ipb_nvme_cap_to;
        public byte ipb_nvme_cap_mps;
        public byte ipb_nvme_cap_misc;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] rsvd_410_405;

        /// <summary>
        /// The one-byte control sits at 411, so the HIQD value takes 412..415 with no padding in
        /// between.
        /// </summary>
        public byte IPL_NVMe_INT_COA_CTRL;           // Device Dynamic Control Interrupt Coalescing.
        public uint IPL_NVMe_INT_COA_HIQD_VAL;       // Interrupt Coalescing HIQD Value.

        public byte ipb_nvme_dsm_attr;          // Refer to DSM spec
        public byte ipb_nvme_flush_mode;        // Indicate flush cmd is real flush, or just TCG flush

        public byte IPB_NVME_TEST_TOOL_MODE;    // NVMe standard compliance test procedure
        public byte IPB_NVME_NIDT;
        public byte IPB_NVME_VENDOR_FEATURE;    // W_POWER_LOSS_LAT_NQUIRY enable or not

        /// <summary>
        /// Five 4-byte entries, PS0..PS4, at 421..440.
        /// </summary>
        public uint IPL_NVME_PS0_APST_INFO;
        public uint IPL_NVME_PS1_APST_INFO;
        public uint IPL_NVME_PS2_APST_INFO;
        public uint IPL_NVME_PS3_APST_INFO;
        public uint IPL_NVME_PS4_APST_INFO;

        /// <summary>
        /// Eight 64-bit values at 441..504. They are unaligned, which Pack = 1 allows.
        /// </summary>
        public UInt64 IPB_UUID_NS4_H;
        public UInt64 IPB_UUID_NS4_L;
        public UInt64 IPB_UUID_NS5_H;
        public UInt64 IPB_UUID_NS5_L;
        public UInt64 IPB_UUID_NS6_H;
        public UInt64 IPB_UUID_NS6_L;
        public UInt64 IPB_UUID_NS7_H;
        public UInt64 IPB_UUID_NS8_L;

        /// <summary>
        /// These seven bytes at 505..511 make the struct total 512 bytes. Any width added above has
        /// to be taken out of this run to keep that total.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
        public byte[] rsvd_511_418;
    }

    //nvme initialization information ()
    [StructLayoutAttribute(LayoutKind.Sequential, Pack = 1)]
    public struct INFO_BLOCK_NVME_CONFIG2_5012
    {
        //nvme initialization information ()
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public NVME_PS_DES_5012[] ips_nvme_ps;

        /// <summary>
        /// These 200 bytes follow the eight power-state descriptors. The 50 reserved bytes below
        /// end at 511 only if the descriptors total 256 bytes (32 each), which places this table at
        /// 256..455.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 100)]
        public ushort[] ipw_vendor_logid;

        //:: LPM PCIE LTR section
        public ushort ipw_pcie_ltr_enter_lpm_value;
        /// <summary>
        /// This one-byte scale pairs with the two-byte enter value before it: value 456..457, scale
        /// 458.
        /// </summary>
        public byte ipw_pcie_ltr_enter_lpm_scale;
        /// <summary>
        /// The leave setting uses the same value-then-scale pair: value 459..460, scale 461.
        /// </summary>
        public ushort ipw_pcie_ltr_leave_lpm_value;
        public byte ipw_pcie_ltr_leave_lpm_scale;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)]
        public byte[] rsvd_511_462;
    }

    /// <summary>
    /// Marshals to 512 bytes. Actual offsets come from the field widths, not the reserved suffixes.
    /// For example, rsvd_149_112 sits at 114..149 and rsvd_511_158 at 178..511.
    /// </summary>
    [StructLayoutAttribute(LayoutKind.Sequential, Pack = 1)]
    public struct INFO_BLOCK_NAND_CONFIG_5012
    {
        //:: Common setting
        public byte ipb_flh_seting0;
        public byte ipb_flg_seting1;                // bit[3]  :

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 18)]
        public byte[] rsvd_19_2;

        // Tbl Item for DPS
        public byte ipb_dps_slc_set_tblcnt;           //      SLC Set   Tbl Item Count
        public byte ipb_dps_slc_plus_tblcnt;          //      SLC Plus  Tbl Item Count
        public byte ipb_dps_slc_mimus_tblcnt;         //      SLC Minus Tbl Item Count
        public byte ipb_dps_tlc_set_tblcnt;           //      TLC Set   Tbl Item Count
        public byte ipb_dps_tlc_plus_tblcnt;          //      TLC Plus  Tbl Item Count
        public byte ipb_dps_tlc_mimus_tblcnt;         //      TLC Minus Tbl Item Count
        /// <summary>
        /// 77 bytes at 26..102, directly after the six count bytes at 20..25.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 77)]
        public byte[] ipb_dps_tbl_base;
        public byte rsvd_103;

        /// <summary>
        /// Two 4-byte thresholds at 104..111, right after rsvd_103.
        /// </summary>
        public uint ipl_slc_dps_threshold;
        public uint ipl_tlc_dps_threshold;

        /// <summary>
        /// The two CE limits take 112..113, and the 36 reserved bytes after them run to 149. The
        /// per-channel offsets therefore start at 150.
        /// </summary>
        public byte ipb_max_active_ce;
        public byte ipb_max_erase_ce;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 36)]
        public byte[] rsvd_149_112;

        // dll & sdll offset
        public byte ipb_dll_sdll_offset_ch0;
        public byte ipb_dll_sdll_offset_ch1;
        public byte ipb_dll_sdll_offset_ch2;
        public byte ipb_dll_sdll_offset_ch3;
        public byte ipb_dll_sdll_offset_ch4;
        public byte ipb_dll_sdll_offset_ch5;
        public byte ipb_dll_sdll_offset_ch6;
        public byte ipb_dll_sdll_offset_ch7;

        //:: Tune table for DA module
        public ushort tlc_slc_prog_timeout_cnt;
        public ushort tlc_slc_read_timeout_cnt;

        /// <summary>
        /// The two 8-byte tables take 162..177, after the timeout counts at 158..161.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] default_read_table;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] default_read_table_2;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 334)]
        public byte[] rsvd_511_158;
    }


    /// <summary>
    /// Marshals to 512 bytes. Communication settings are at 20..25, the I2C type at 130,
    /// background-management fields at 180..189, and GC thresholds from 348 onward.
    /// </summary>
    [StructLayoutAttribute(LayoutKind.Sequential, Pack = 1)]
    public struct INFO_BLOCK_BACKEND_CONFIG_5012
    {
        //:: Format section
        public byte ipb_preformat_option;          // none 0~3
        public ushort ipw_preformat_inherit_stats;
        public byte rsv_3;
        public byte ipb_revoke_thres_option;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 15)]
        public byte[] rsv_19_5;

        //:: communication setting
        public byte ipb_comm_setting0;
        public byte ipb_comm_setting1;
        public byte ipb_comm_setting2;
        public byte ipb_comm_setting3;         //bit[0]: UART_enable bit[1]: ISP_debug_info
        public byte ipb_comm_setting4;
        public byte ipb_comm_setting5;        // bit[4:0]->test tool mode

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 104)]
        public byte[] rsv_129_26;

        //:: I2C setting
        public byte ipb_i2ctype;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 49)]
        public byte[] rsv_179_131;

        //:: Background Management setting
        public uint ipl_bgms_expire_time;
        public uint ipl_bgms_time_interval;
        public ushort ipl_bgms_start_pe_cnt;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public byte[] rsv_199_188;

        //: FW advance setting
        public ushort ipw_idlebkops_time;         //unit: minute
        public byte ipb_adv_setting0;
        public byte rsv_203;

        //:: VB list
        public uint ipl_vb_list_save_period;
        public byte ipb_en_static_d1;
        /// <summary>
        /// Both read-count times are two bytes at odd offsets, 209..210 and 211..212, because
        /// ipb_en_static_d1 takes the single byte at 208.
        /// </summary>
        public ushort ipw_readcnt_normal_time;
        public ushort ipw_readcnt_active_time;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
        public byte[] rsv_219_209;

        //// GC speed
        public byte ipb_gc_speed_per;            // ratio : 25~100 (ex: 25 mean 25%)
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] rsv_223_221;

        public uint ipl_area_bitmap;

        /// <summary>
        /// These reserved bytes end at 347, so the GC threshold block starts at 348, matching the
        /// 224 + 124 in the note.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 120)]
        public byte[] rsv_347_228;      ///NVMe start address 224 + 124

        // GC Threshold
        public ushort ipw_d1_bg_gc_threshold;        // Sync GC threshold
        public ushort ipw_d3_bg_gc_threshold;        // Sync GC Threshold - relative to d1.
        public ushort ipw_d1_max_retry_cnt;
        public ushort ipw_d3_max_retry_cnt;
        public ushort ipw_d1_gc_threshold;           // BG GC Threshold
        public ushort ipw_d3_gc_threshold;           // BG GC Threshold

        public ushort ipw_d1_build_gc_src_vc_threshold;
        public ushort ipw_d3_build_gc_src_vc_threshold;

        public ushort ipw_d1_build_gc_src_vb_threshold;
        public ushort ipw_d3_build_gc_src_vb_threshold;

        public ushort ipw_save_pmd_dirty_pte_cnt_threshold;
        public ushort ipw_save_pmd_dirty_vb_threshold;
        // Dynamic WL
        public ushort ipw_d1_wl_chk_cnt_threshold;
        public ushort ipw_d1_max_min_gap;
        public ushort ipw_d1_wl_trig_gap;

        public ushort ipw_d2_d3_wl_chk_cnt_threshold;
        public ushort ipw_d2_d3_max_min_gap;
        public ushort ipw_d2_d3_wl_trig_gap;

        public ushort ipw_free_vb_percentage_to_non_slc;
        public byte ipb_detect_Seq_w;
        public byte rsvd_387;

        // GC D1 EC based
        public uint ipl_dynamic_slc_vcnt_threshold;
        public uint ipl_dynamic_slc_bg_vcnt_threshold;

        // Dynamic SLC mode
        public ushort ipw_dynamic_slc_max_pe_count;

        public byte ipb_d1_gc_vc_weight;
        public byte ipb_d1_ec_weight;

        public byte ipb_d3_gc_vc_weight;
        public byte ipb_d3_ec_weight;

        /// <summary>
        /// 110 bytes at 402..511 bring the struct to 512.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 110)]
        public byte[] rsv_511_402;

    }


    /// <summary>
    /// Marshals to 512 bytes. ipb_check_sum takes the last four, 508..511, so no field can be added
    /// after it without moving past 512.
    /// </summary>
    [StructLayoutAttribute(LayoutKind.Sequential, Pack = 1)]
    public struct INFO_BLOCK_FW_ADVANCE_CONFIG_5012
    {
        public byte ipb_geofence_group;
        public byte ipb_bgms_test;   //PE Cycle change to Test Mode! only can be modify before CP1.
        public byte adjust_valid_blk_mode;
        public ushort adjust_valid_blk_value;

        public byte IPB_Customized_TMT_en;
        public ushort IPW_Customized_TMT1;
        public ushort IPW_Customized_TMT2;
        public ushort IPW_Customized_TMT_Protect;
        public ushort IPW_Customized_TMT_Stable;
        public byte IPB_Customized_Hysteresis;
        /// <summary>
        /// Ends at offset 16, so the fields from offset 0 through this one take 17 bytes.
        /// </summary>
        public ushort IPW_Customized_INT_Protect;  // 16 byte

        /// <summary>
        /// The TT and PS fields take 17..24, and rsv_32_25 then fills 25..32.
        /// </summary>
        public byte IPB_TT_CE_FIXED;
        public byte IPB_TT_CLK_MODE_FIXED;
        public ushort IPW_PS_WRITE_PARA;
        public ushort IPW_PS_READ_PARA_0;
        public ushort IPW_PS_READ_PARA_1;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] rsv_32_25;

        public byte IPB_PCIE_GEN2_wa_Delta;
        public byte IPB_LED_Flicker_Enable;
        public byte IPB_Damper_Limit_Mode;
        /// <summary>
        /// This 4-byte value sits at 36..39, unaligned under Pack = 1. The enable byte follows at
        /// 40.
        /// </summary>
        public uint IPL_Damper_Limit_Random_Performance;
        public byte IPB_Damper_Limit_Random_Enable;

        /// <summary>
        /// 215 bytes at 41..255, so the customer area starts exactly at 256.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 215)]
        public byte[] rsv_255_2;

        //:: customer setting
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public byte[] rsv_for_all_customer;

        /// <summary>
        /// 200 bytes at 276..475, after the 20-byte customer area at 256..275.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 200)]
        public byte[] rsvd_475_276;

        // Write Operation
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] wo;
        /// <summary>
        /// wo takes 476..491 and ap_rsv takes 492..507, right before the checksum.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] ap_rsv;
        public uint ipb_check_sum;
    }


    /// <summary>
    /// Marshals to 512 bytes. The fixed-width text fields sit at name 0..5, serial 6..25, version
    /// 26..33, and model 34..73.
    /// </summary>
    [StructLayoutAttribute(LayoutKind.Sequential, Pack = 1)]
    public struct INFO_BLOCK_COMMON_CONFIG_5012
    {
        //Common section here
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] ipb_name;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public byte[] ipb_snumber;          // Serial number

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] ipb_version;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 40)]
        public byte[] ipb_mnumber;          //Model name
        public byte ipb_interface;          // Interface
        public byte rsvd_75;

        /// <summary>
        /// Eight bytes at 76..83. They are unaligned, which Pack = 1 allows.
        /// </summary>
        public ulong ipll_lbasize;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 24)]
        public byte[] rsvd_107_84;

        // for TCG setting
        public ushort ipw_tcg_mbr_size;     // MBR Area size (Unit : 1MB)
        public byte ipb_tcg_ssc;                // SSC Feature Type (0x00 : Opal or default, 0x10 : Pyrite)
        public byte ipb_common_feature_sup;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] rsvd_115_112;

        /// <summary>
        /// Chip ID 116, WP select 117, assert handle 118. The 21 reserved bytes after them fill
        /// 119..139.
        /// </summary>
        public byte ipb_cid;    // Chip ID value
        public byte ipb_wp_select;  //WP select

        public byte ipb_assert_handle;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21)]
        public byte[] rsvd_139_118;

        public byte ipb_setting0;
        public byte ipb_setting1;
        public byte ipb_setting2;
        public byte ipb_setting3;           // bit[7:3]: Per-DIE BI sample size 
        // bit[1]: Enhance Performance Mode
        // bit[0]: OTP override enable (often refer in NPO mode)
        public byte ipb_setting4;
        public byte ipb_setting5;           // bit[7]: unaligned WR for 16K page mode (should same with LA)
        // bit[6]: Reserved for IOX (host i/f F/W only)

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public byte[] rsvd_155_146;

        /// <summary>
        /// Three two-byte stage values at 156..161, then the thermal threshold byte at 162.
        /// </summary>
        public ushort ipb_cp_stage1;
        public ushort ipb_cp_stage2;
        public ushort ipb_cp_stage3;
        public byte ipb_smart_thermal_threshold;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 27)]
        public byte[] rsvd_189_163;

        //:: Libra thermal management information
        public byte ipb_throttling_setting;
        public byte ipb_throttling_check_interval;
        /// <summary>
        /// The thermal block runs from 190 to 205, mixing one- and two-byte fields with no padding.
        /// </summary>
        public ushort ipw_tmt1;
        public ushort ipw_tmt2;
        public ushort ipw_over_threshold;
        public ushort ipw_under_threshold;
        public byte ipb_hysteresis;
        public ushort ipw_lock_temp;
        public byte ipb_tmt_delta1;
        public ushort ipw_tmt_stable;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] rsvd_209_206;

        //:: Libra firmware download management
        public byte ipb_dl_non_overweite;
        public byte ipb_dl_back;
        public byte ipb_dl_white;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 115)]
        public byte[] rsvd_327_213;


        // Power Monitor
        public ushort ipw_lp_starttime;

        // ABT section here
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 24)]
        public byte[] rsvd_353_330;

        public ushort ipw_max_pecycle;

        /// <summary>
        /// 122 bytes at 356..477. ipw_info_ver (478..479) and the 32-byte MSID (480..511) after it
        /// fill the end of the 512 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 122)]
        public byte[] rsvd_511_356;

        //:: NVMe info version section
        public ushort ipw_info_ver;

        //:: TCG section
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public byte[] ipb_tcg_msid;

    }

    /// <summary>
    /// The total is 512 bytes only if APU_SETTING_STRUCT_5012 marshals to 10 bytes. The reserved
    /// run before it ends at 93 and the next one starts at 104.
    /// </summary>
    [StructLayoutAttribute(LayoutKind.Sequential, Pack = 1)]
    public struct INFO_BLOCK_COMMON2_CONFIG_5012
    {
        /// <summary>
        /// Ten 32-bit entries at 0..39.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public uint[] ipw_sdk_param;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 54)]
        public byte[] rsvd_93_40;

        public APU_SETTING_STRUCT_5012 apu_setting;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] rsvd_105_104;

        public byte ipb_alloc_split_size;

        // Pre-read setting
        public byte ipb_pre_read_en_num;
        public ushort ipw_pre_read_break_cnt;
        public byte ipb_pre_read_keep_size;
        public byte ipb_pre_read_msg_size;
        public byte ipb_pre_read_min_lc_size;
        public byte ipb_pre_read_std_lc_size;
        public ushort ipw_pre_read_dram_break_cnt;
        public byte ipb_pre_read_dram_keep_size;
        public byte ipb_pre_read_dram_msg_size;
        public byte ipb_pre_read_hit_thr;
        public byte ipb_pre_read_chk_miss_thr;

        /// <summary>
        /// Each fixed pre-read entry is an LCA (4), a size (2), an NSID (1) and a pad byte, taking
        /// 120..127 and 128..135. The third entry has no pad and ends at 142.
        /// </summary>
        public uint ipl_pre_read_fix_lca_1;
        public ushort ipw_pre_read_fix_size_1;
        public byte ipb_pre_read_fix_nsid_1;
        public byte rsvd_127;

        public uint ipl_pre_read_fix_lca_2;
        public ushort ipw_pre_read_fix_size_2;
        public byte ipb_pre_read_fix_nsid_2;
        public byte rsvd_135;

        public uint ipl_pre_read_fix_lca_3;
        public ushort ipw_pre_read_fix_size_3;
        public byte ipb_pre_read_fix_nsid_3;

        /// <summary>
        /// 257 bytes at 143..399, covering the byte the third entry lacks, so the ATA erase times
        /// land at 400..401.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 257)]
        public byte[] rsvd_399_143;

        public byte ipb_ata_sec_erase_time;
        public byte ipb_ata_sec_enhan_erase_time;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 24)]
        public byte[] rsvd_425_402;

        public byte ipb_product_history;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 45)]
        public byte[] rsvd_471_427;

        /// <summary>
        /// Eight one-byte entries at 472..479, followed by two eight-entry ushort tables at
        /// 480..495 and 496..511.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] ipw_ps_to_lpm;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public ushort[] ipw_pd_wutime;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public ushort[] ipw_pd_entime;
    }
    #endregion

    #region ABT Information

    /// <summary>
    /// 25 bytes: 20 bytes of fields and 5 reserved.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct INIT_END_LOG
    {
        public UInt16 uwD3FreeCnt;
        public UInt32 ulFTL;
        public UInt16 uwGRUnit;
        public UInt32 ulGRPlaneIdx;
        public UInt64 uoInitTime;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public Byte[] ubReserved;                             // Reserved
    }

    /// <summary>
    /// 25 bytes: 20 bytes of fields and 5 reserved.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct INIT_NORMAL_LOAD_INITINFO_LOG
    {
        public UInt32 ulFTL;
        public UInt32 ulStartPlaneIdx;
        public UInt16 uwInfoUnit;
        public UInt16 uwPlanesNeeded;
        public UInt16 uwGCPlanesNeeded;

        public Byte ubInitInfoState;
        public Byte ubLoadInitInfoIsGCMode;

        // Normal/PMD Load Status
        public Byte ubGCBuildGCSAStandbyState;
        public Byte ubGCCopyDataStandbyState;
        public Byte ubGCInsertGCSAStandbyState;
        public Byte ubGCBackupGCSAStandbyState;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public Byte[] ubReserved;                             // Reserved
    }

    /// <summary>
    /// 25 bytes: 4 for the next timestamp, 16 for the four GR timestamps, and 5 reserved.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct INIT_POWER_CYCLE_FIRST_TIMESTAMP_UNCORRECT
    {
        public UInt32 ulNextTimeStamp;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public UInt32[] ulGRTimeStamp;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public Byte[] ubReserved;                             // Reserved
    }

    /// <summary>
    /// 16 bytes of units, then ulFirstUnitVC, then 5 reserved. The total depends on how
    /// E13_ValidCount_t marshals.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct INIT_POWER_CYCLE_GC_SRC_ADD_FREE_STATIC_SETUP_LOG
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public UInt16[] uwStaticSetupUnit;                    // 16
        public E13_ValidCount_t ulFirstUnitVC;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public Byte[] ubReserved;                             // Reserved
    }

    /// <summary>
    /// 25 bytes: 16 bytes of units and 9 reserved.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct INIT_POWER_CYCLE_GC_SRC_ADD_FREE_STATIC_CLEAR_LOG
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public UInt16[] uwStaticClearUnit;                    // 16
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 9)]
        public Byte[] ubReserved;                            // Reserved
    }

    /// <summary>
    /// 25 bytes. The trailing "// n" figures are each field's end offset: 2, 4, 5, 6, 10, 14.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct INIT_POWER_CYCLE_SCAN_GR_LOG
    {
        public UInt16 uwLastGRUnit;          //= 1;		previous copy unit. // 2
        public UInt16 uwSyncGRUnit;          //= 2;	previous sync unit.     // 4
        public Byte ubGRIdxBackup;           //= 3;		previous copy GR type. // 5
        public Byte ubGRSyncIdxBackup;       //= 4;	sync synic GR type.         // 6
        public UInt32 ulSyncPlaneIdx;        //= 5;	sync GR plane num.            // 10
        public UInt32 ulPlaneIdx;            //= 9;	copy GR plane num.                // 14
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
        public Byte[] ubReserved;        //= 13;	Reserved;                               #ifndef 32(20)
    }

    /// <summary>
    /// 25 bytes: 10 bytes of fields and 15 reserved. The trailing figures are end offsets 2, 4, 6
    /// and 10.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct INIT_POWER_CYCLE_MOVE_TABLE_LOG
    {
        public UInt16 uwOldTableUnit;        //= 1; T2 unit.                                                     //2
        public UInt16 uwNewTableUnit;        //= 2;	SPARE unit.                                                 //4
        public UInt16 uwUnitIdx;             //= 3;	T2(Spare) unit idx.                                               //6
        public UInt32 ulSyncPlaneIdx;        //= 5;	Progrmaed plane idx.                                        //10
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 15)]
        public Byte[] ubReserved;        //= 9;	Reserved;						#ifndef /32(24)
    }

    /// <summary>
    /// 24 bytes, one fewer than the other logs here: 17 bytes of fields from BitFiled1_Byte at 0,
    /// plus 7 reserved. The "= n" notes match the marshaled offsets.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct INIT_POWER_CYCLE_REFRESH_LAST_GR_READ_UNC
    {
        // 1 byte
        public byte BitFiled1_Byte;

        public Byte ubCurGRType;             // = 1; Current PLR GR Type 1 byte */
        public Byte ubRSV_0;                 // = 2;											 # ifndef = 1 byte */
        public UInt16 uwSourceUnit;          // = 3; Restore in MOSD First GR Source Unit, 2 byte */
        public UInt16 uwTargetUnit;          // = 5; Restore In MOSD First GR Target Unit, 2 byte */
        public UInt32 ulSourcePlaneIdx;      // = 7; Restore in Source Plane Index, 4 byte */
        public UInt32 ulTargetPlaneIdx;      // = 11; Restore in Target Plane Index, 4 byte */
        public UInt16 uwCopyBufferPtr;       // = 15; Restore in Copy Buffer Ptr = ulGRFirst_Copy_Buffer_PTR, 2 byte */
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
        public Byte[] ubRSV_1;        //= 17/ Reserved 	;         # if 32(24)?7:H(16) */
    }

    #endregion
    
}
