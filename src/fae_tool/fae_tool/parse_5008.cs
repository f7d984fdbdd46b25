using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace fae_tool
{
    /// <summary>
    /// Byte-exact image of a 512-byte status log. Sequential layout with Pack = 1 keeps every field
    /// at a fixed firmware offset, so adding, removing or resizing a field shifts every field after
    /// it. For example, integrity_word_a5 must end up at bytes 510..511.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct SYSTEM_STATUS_LOG
    {
        /// <summary>
        /// A ByValArray field is marshalled inline as exactly SizeConst elements. When filling this
        /// struct for marshalling out, allocate each array at that length, because one shorter than
        /// SizeConst makes Marshal.StructureToPtr throw.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)] public byte[] fw_internal_version;
        public byte ic_version;
        public byte disk_init_fail;               // 0 disk initialized successfully, !0 disk initialized fail
        public ushort rsv;
        // [public] the state of write protect(root one)
        // [scope] normal , alert , readonly , read_only_full , no_any_cmd 
        // [range] { 0 / 1 / 2 / 3 / 4 }
        public byte write_protect;
        // [public] the root error code of ftl(must < -15)
        // [range] { 0 / -16 ~ -31 }
        // [refer to] $/source/ftl_gl/common/include/ftl_def.h ( ERR_CODE enum )
        public byte ftl_err_path;
        public ushort hardware_initial_error;     // A[0] system initial path flag
                                                  // [0]:system initial failed from power on , none free block found , 0 = no error , 1 = failed
                                                  // [1]:system initial failed from power on , none special free block found , 0 = no error , 1 = failed
                                                  // [2]:system initial failed from power on , none extra free block found , 0 = no error , 1 = failed
                                                  // [3]:system initial failed , ROOT mismatch and 2nd ROOT read fail , 0 = no error , 1 = failed
        public uint fw_code_update_count;
        public byte security_state;
        public byte hpa_state;
        public ushort dco_state;
        public uint hpa_size;
        public uint dco_size;
        public uint power_cycle_count;      // A[4]
        public uint abnormal_power_cycle_count;      // A[5]
        public uint power_on_time;      // A[6]
        public uint auto_idle_power_saving_count;  // A[7]
        public uint device_sleep_power_saveing_count;// A[8]
        public uint flash_ip_reset_count;      // A[9]
        public uint e3d_error_count;      // A[10]
        public uint ddr_ecc_error_count;      // A[11]
        public ulong host_read_count;      // D[6]
        public ulong host_write_count;      // D[7]
        public ulong background_read_count;      // D[8]
        public uint gc_table_trigger_count;      // A[~14]
        public uint gc_data_trigger_count;      // A[~15]
        public byte gc_colletion_block_rate;      // A[~16]
        public byte vendor_aes_set_key_status;
        /*! A[34] SYSTEM_STATUS_LOG */
        public ushort rsv2;
        public uint wear_leveling_check_count;      // A[~35]
        public uint wear_leveling_trigger_count;      // A[~36]
        public byte wear_leveling_block_rate;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)] public byte[] rsv3;
        /*!A[51] System H2S count */
        public uint max_erase_count_d1;
        public uint max_erase_count_d2_d3;
        public uint average_erase_count_d1;
        public uint average_erase_count_d2_d3;
        public ulong total_flash_erase_count_d1;
        public ulong total_flash_erase_count_d2_d3;
        public ulong total_flash_program_count_d1;
        public ulong total_flash_program_count_d2_d3;  //  A[64]
        public ulong total_flash_read_count_d1;
        public ulong total_flash_read_count_d2_d3;
        /*!! A[70] */
        public uint read_flash_unc_retry_ok_count_d1;
        public uint read_flash_unc_retry_ok_count_d2_d3;
        public uint read_flash_unc_retry_fail_count_d1;      // A[73]
        public uint read_flash_unc_retry_fail_count_d2_d3;      // A[74]
        public ulong read_flash_unc_staitc_retry_ok_count_d1;
        public ulong read_flash_unc_staitc_retry_ok_count_d2_d3;
        /*!! A[80] */
        public uint read_flash_unc_staitc_retry_fail_count_d1;      // A[81]
        public uint read_flash_unc_staitc_retry_fail_count_d2_d3;      // A[82]
        public ulong read_flash_unc_dynamic_retry_ok_count_d1;
        public ulong read_flash_unc_dynamic_retry_ok_count_d2_d3;
        /*!! A[87] */
        public uint read_flash_unc_dynamic_retry_fail_count_d1;      // A[88]
        public uint read_flash_unc_dynamic_retry_fail_count_d2_d3;      // A[89]
        public uint raid_ecc_staitc_recovery_ok_count_d1;      // A[90]
        public uint raid_ecc_staitc_recovery_ok_count_d2_d3;      // A[91]
        /*!!A[92]~A[99] h2s_2 count , 20190711 modify */
        public uint raid_ecc_staitc_recovery_fail_count_d1;      // A[100]
        public uint raid_ecc_staitc_recovery_fail_count_d2_d3;      // A[101]
        public uint raid_ecc_dynamic_recovery_ok_count_d1;      // A[102]
        public uint raid_ecc_dynamic_recovery_ok_count_d2_d3;      // A[103]
        public uint raid_ecc_dynamic_recovery_fail_count_d1;      // A[104]
        public uint raid_ecc_dynamic_recovery_fail_count_d2_d3;      // A[105]
        public ushort full_logical_bad_block_count;      // A[~106]
        public ushort paritial_logical_bad_block_count;      // A[~106]
        public ushort total_early_bad_block_count;  // A[107]
        public ushort total_later_bad_block_count;  // A[108]
        public ushort total_rdt_read_fail_block_count_d1;      // A[~109]
        public ushort total_rdt_read_fail_block_count_d2_d3;      // A[~109]
        public ushort total_rdt_program_fail_block_count_d1;      // A[~110]
        public ushort total_rdt_program_fail_block_count_d2_d3;      // A[~110]
        public ushort total_rdt_erase_fail_block_count_d1;      // A[~111]
        public ushort total_rdt_erase_fail_block_count_d2_d3;      // A[~111]
        public ushort total_later_read_fail_block_count_d1;      // A[~112]
        public ushort total_later_read_fail_block_count_d2_d3;      // A[~112]
        public ushort total_later_program_fail_block_count_d1;      // A[~113]
        public ushort total_later_program_fail_block_count_d2_d3;      // A[~113]
        public ushort total_later_erase_fail_block_count_d1;      // A[~114]
        public ushort total_later_erase_fail_block_count_d2_d3;      // A[~114]
        public uint read_ecc_entry;      // A[115] raid_ecc_entry
        public uint read_disturb_count; // A[116]
        public uint rsv4;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] chip_identify;
        /// <summary>
        /// This integrity word sits at bytes 322..323, in the middle of the struct. It is a
        /// separate field from integrity_word_a5 at the end.
        /// </summary>
        public ushort integrity_word;
        /**********simulation FW information & cycle information********/
        public uint burner_version; //A[125]
        public uint rdt_version;
        //Previous precondition firmware function information
        public ulong previous_fw_version;// D[62]
        public ushort previous_fw_time_hour;
        public ushort previous_fw_time_day;
        public ushort previous_fw_time_month;
        public ushort previous_fw_time_year;
        //Previous precondition burner information
        public uint burner_vesion_required;      // A[137] -- 20190607 change from A[141]

        /* basic error phy event log
        * [0] : data_both_gc_ready_1
        * [1] : data_both_gc_ready_2
        * [2] : gc_table_finished_2_data_ongoing
        * [3] : search_free_data_fail_1
        * [4] : search_free_data_fail_2
        * [5] : search_free_table_fail
        * [6] : gc_abnormal_control_1
        * [7] : gc_abnormal_control_2
        * [8] : open_fail_list_is_full
        * [9] : , open_fail_list_is_not_empty_and_new_one,table_encounter_page_false
        * [10]: data_encounter_page_false 
        * [11] : , data_encounter_page_empty
        * [12] : , host_vb_allocate_fail_critical_scenario
        * [13] : , find_free_data_fail_2
        * [14] : ,lock_tables_not_released
        * [15] : ,search_case_exceeds_max
        * [16] : ,victim_not_in_range
        * [17] : ,MODEL_1_GC_RUN_OUT_OF_CONSTRAINT
        * [18] : ,MODEL_1_GC_ENCOUNTER_BAD_BLOCK
        * [19] : ,MODEL_1_GC_RUN_OUT_OF_CONSTRAINT_2ND_FIND_VICTIM
        * [20] : ,LC_THRSLD_CNTRL_ON_FAIL_CODE
        * [21] : ,SORT_IN_CASE_NONE_FREE_DATA_FOUND
        * [22] : ,SORT_RECYCLE_FREE_DATA_FOUND_NOT_OH_VB
        * [23] : ,SORT_RECYCLE_VB_FOUND_NONE_FREE_IN_RTT_AREA
        * [24] : ,SORT_REPLACE_BB_CASE_NONE_FREE_VB_FOUND
        * [25] : ,SORT_STAGE_BB_RECOVERY_FIND_TARGET_VBO_FAIL
        * [26] : ,HOST_SYSTEM_VB_ALLOC_FAIL
        * [27] : ,GC_FIND_FREE_DATA_OTF_INTERRUPT_REACH_RETRY_COUNT_MAX
        * [28] : ,GC_FIND_FREE_TABLE_OTF_INTERRUPT_REACH_RETRY_COUNT_MAX
        * [29] : ,NONE_PBN_FREE_FOR_RESERVE_SLC
        * [30] : ,HR2_FOUND_VBO_IS_NOT_FIND_BEST_VBO
        * [31] : ,NONE_PBN_FREE_FOR_RESERVE_VB
        */
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)] public ushort[] error_phy_event;
        public uint pfail_bad_mark_count_slumber;
        public uint pfail_bad_mark_count;
        public byte dlmc_status;
        public byte enable_flh_drive_odt_dyn_turn;
        public byte product_history;
        public byte sorting_status;
        public byte adject_core_voltage_support;
        public byte vuc_protect;
        public byte protect_state;
        public byte rsv6;
        public ushort key_index;
        /*! A[272] */
        public byte codesign_status;
        public byte rsv7;
        /*!< Input Sector 0 VU0 (Start) */
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)] public byte[] codesign_index;
        /*! A[274] */
        public ushort vb_log_enable;
        public ushort vb_log_size;
        public byte Scan_window_using_ecc_bit_check;
        /// <summary>
        /// The name matches its byte offset, 445. That makes it a quick check that nothing above it
        /// has shifted.
        /// </summary>
        public byte rsv_445;
        public ushort Max_ecc_bit_of_scan_window_cmd;
        public uint vb_size;
        /// <summary>
        /// These 58 bytes (452..509) pad the struct to 512 bytes. A new field must take its bytes
        /// from here, or the total size and the final integrity word move.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 58)] public byte[] rsv8;
        /*! A[127] */
        public ushort integrity_word_a5;
    }

    /// <summary>
    /// 164-byte view whose byte n matches byte 256 + n of Sector_0_CommomInfo_t. The rsvd_* names
    /// give offsets in that 256-based numbering. For example, rsvd_264_264 is byte 8 here, and
    /// power_cycle_count at byte 32 lines up with ulPowerCycleCount at 288.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct SYSTEM_STATUS_LOG_5012
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)] public byte[] fw_internal_version_hour;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)] public byte[] fw_internal_version_date;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)] public byte[] fw_internal_version_month;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)] public byte[] fw_internal_version_year;
        public byte rsvd_264_264;
        public byte disk_init_fail;               // 0 disk initialized successfully, !0 disk initialized fail
        public ushort disk_hw_status;
        public byte write_protect;
        public byte ftl_err_path;
        public ushort hardware_initial_error;     // A[0] system initial path flag
                                                  // [0]:system initial failed from power on none free block found , 0 = no error , 1 = failed
                                                  // [1]:system initial failed from power on , none special free block found , 0 = no error , 1 = failed
                                                  // [2]:system initial failed from power on , none extra free block found , 0 = no error , 1 = failed
                                                  // [3]:system initial failed ROOT mismatch and 2nd ROOT read fail , 0 = no error , 1 = failed
        public uint fw_code_update_count;
        public byte security_state;
        public byte gpio_state;
        public uint pfail_unfinished_cnt;
        public uint pfail_trim_discard_cnt;
        /// <summary>
        /// This 2-byte field covers 286..287 in the 256-based numbering. It is what brings
        /// power_cycle_count to 288, i.e. struct byte 32.
        /// </summary>
        public ushort pcap_runtime_error_count;     // A[7]
        public uint power_cycle_count;      // A[8]
        public uint abnormal_power_cycle_count;      // A[9]
        public uint fw_internal_power_cycle_count;      // A[10]
        public uint power_on_time;      // A[11]
        public uint pcap_init_error_count;      // A[12]
        public uint flash_ip_reset_count;      // A[13]
        public uint host_e3d_err_count;      // A[14]
        public uint flash_e3d_err_count;      // A[15]
        public uint ddr_ecc_err_count;      // A[16]
        public uint dbuf_ecc_err_count;      // A[17]
        public uint gc_table_trigger_count;      // A[~18]
        public uint d1_gc_data_trigger_count;      // A[~19]
        public uint d2_d3_gc_data_trigger_count;      // A[~20]
        public uint dynamic_d1_gc_data_trigger_count;      // A[47] 20200817 add Definition
        public byte d1_gc_block_rate_of_data;      // A[~21]
        public byte d2_d3_gc_block_rate_of_data;      // A[~21]
        public byte dynamic_d1_gc_block_rate_of_data;      // A[68] 20200817 add Definition
        public byte vendor_aes_set_key_status;
        public byte axi_err_slave;
        public byte axi_err_zone;

        /// <summary>
        /// These four bytes are 350..353 in the 256-based numbering, i.e. struct bytes 94..97.
        /// Together with m2_type and tcg_status they place d1_wear_leveling_check_count at 356.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)] public byte[] rsvd_353_350;
        public byte m2_type;
        public byte tcg_status;
        /*!A[44] D1 */
        public uint d1_wear_leveling_check_count;      // A[~45]
        public uint d1_wear_leveling_trigger_count;      // A[~46]
        public byte d1_wear_leveling_block_rate;

        /// <summary>
        /// These three bytes (365..367) move d2_d3_wear_leveling_check_count to 368 after the
        /// 1-byte d1_wear_leveling_block_rate.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)] public byte[] rsvd_367_365;
        /*!A[92] D2_D3 */
        public uint d2_d3_wear_leveling_check_count;      // A[93]
        public uint d2_d3_wear_leveling_trigger_count;      // A[94]
        public byte d2_d3_wear_leveling_block_rate;

        public byte vuc_protect_mode;
        public byte vuc_protect_state;
        public byte code_sign_satus;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)] public byte[] code_sign_key_id;
        public ushort vuc_protect_secure_key_index;
        /*!A[100] get info */
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)] public byte[] fw_capability;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)] public byte[] sub_version;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)] public byte[] ic_version;
        public byte ic_hardware_iteration;
        public byte ic_bootcode_iteration;
        /// <summary>
        /// These two bytes (408..409) put fw_version at 410..417 and fw_version_minor at 418..419,
        /// the last bytes of this view.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)] public byte[] rsvd_409_408;
        /*!A[105] */
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)] public byte[] fw_version;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)] public byte[] fw_version_minor;  // A[110]
    }

    /// <summary>
    /// A[n] in these comments counts 32-bit words. index_vb and auto_preformat share A[262] as two
    /// ushorts, and assert_vb_career starts at A[531] with 640 words, reaching A[1170]. rsv2
    /// therefore covers A[1171]..A[1174], the limit named in its note. assert_info and
    /// assert_vendor_smart are embedded inline, so their struct sizes decide where assert_vb_career
    /// lands.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct SYS_ROOT_5008
    {
        public ushort index_vb;                   // A[262] ROOT VB index
        public ushort auto_preformat;             // A[262] reset to default flag
                                                  // 0 = don't do reset , 1 = reset host zone
        public uint fatal_err;
        public uint ftl_err_path;

        public uint device_total_lc_count;
        public uint native_sector_count;

        public uint assert_num_1;       // A[266] total assert times , include all assert type
        public uint assert_num_2;       // A[267] total assert times , include all assert type
        public uint assert_num_3;       // A[268] total assert times , include all assert type

        //---------------------------------
        // A[269] A[300]
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)] public ASSERT_INFO_STRUCT[] assert_info;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)] public uint[] rsv;  // A[300]
        public VENDOR_SMART_5008_T assert_vendor_smart;       // A[301]
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 640)] public uint[] assert_vb_career;   // A[531]

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)] public uint[] rsv2;  // A[1171] 需要預留到 A[1174] , 若放超過1175 => fw會exception
    }

    /// <summary>
    /// Byte-exact 512-byte sector image. Each RSV_0_NNN name equals its byte offset (RSV_0_22 at
    /// 22, RSV_0_152 at 152, RSV_0_468 at 468), and IntegrityWord_sector0 is at 510..511. If one of
    /// these no longer holds after an edit, a field above it changed size.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Sector_0_CommomInfo_t
    {
        public byte ubCE_num;
        public byte ubCH_num;
        public byte ubBank_num;
        public byte ubMakerCode;
        public byte ubSizePerDie;
        public byte ubFlashProcess1;
        public byte ubFlashProcess2;
        public byte ubFlashProcess3;
        public byte ubBitPerCell;
        public byte ubPageSize;
        public ushort uwPageNumPerBlock;
        public ushort uwPhyBlockNumPerCE;
        public byte ubPhyBlockSize;
        public byte ubDieNumPerCE;
        public byte ubPlaneNumSupport;
        public byte ubPseudoPlane;
        public byte ubTransferModeSupport;
        public byte ubFlahNoSupport;
        public ushort uwPhyBoundaryPerDie;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)] public byte[] RSV_0_22;

        /*!Definition A[~3] */
        public ulong ulFlashCE0_to_64Bitmap;
        public byte LDPC_ECC_Mode;      //  0~3:Frame , 4~7:BCH
        /*!A[24] */
        public byte ubPlaneNumEnable;
        public byte ubTransferModeEnable;
        public byte ubVBShift;
        public ushort uwTotalD1UnitNum;      // total D1 unit no.
        public ushort uwTotalD3SLCUnitNum;      // total D3 SLC unit no.
        public ushort uwTotalD3TLCUnitNum;      // total D3 TLC unit no.
        public ushort RSV_0_42;
        /*!A[0] Additional Flash Information */
        public byte RSV_0_44;
        public byte RSV_0_45;
        /*!A[23] */
        public ushort uwP2L_Size_of_VB_D1;      // P2L_Size_1_VB
        public ushort uwP2L_Size_of_VB_D2_or_D3;      // P2L_Size_2_VB_3_VB
        /*!A[l23] */
        public ushort uwTotablL2PSize;      // 1 = 512KB , 2= 1MB , 4 = 2MB
        /*!A[~37] */
        public uint ulTotalPTENum;

        public ushort uwCPUClock;
        public ushort uwSystemClock;
        /*!Definition A[~39] */
        public ushort uwSecurityIPClock;
        public ushort uwFlashClock;
        /*!A[20] */
        public ushort RSV_0_64;
        /*!A[18] Bit1 [7] */
        public byte RSV_0_66;     // For "int user plane_number" #### One field !!
        // For "int single_ctrl_copy" #### One field !!
        public byte RSV_0_67;
        public byte RSV_0_68;
        public byte RSV_0_69;
        /*!A[0]~A[15] */
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)] public byte[] RSV_0_70;

        /*!Definition A[~18] */
        public uint RSV_0_72;

        /*!Definition A[8] */
        public byte ubCESemaphoreNum;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)] public byte[] ubDQReverse;

        public byte ubCEDecoder;
        public byte ubFioVoltage;
        public byte ubExtendThermalSensor;    // support two thermal sensor
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)] public byte[] RSV_0_84;

        /*********temporary setting*************/
        public uint ulBurberVersionUsed; // spec , HB
        public uint ulRDTVersionUsed;
        //Previous precondition firmware function information
        public ulong uoPreviousFWVersion;// D[26]
        public ushort uwPreviousFWCompileTimeHour;
        public ushort uwPreviousFWCompileTimeDay;
        public ushort uwPreviousFWCompileTimeMonth;
        public ushort uwPreviousFWCompileTimeYear;
        //Previous precondition burner information
        public uint ulBurnerVersionRequired;
        //Chip Indentify 71-76
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)] public byte[] chip_id;
        public ushort uwFWAssertCode; // asert condition , what assert = what number. For host
        public ushort uwFWErrCondition;
        /*!A[80] Error Information */
        //  0011h [3] =  Code block
        public byte ubCodeBlockCopy_0_AddrCE;
        public byte ubCodeBlockCopy_0_AddrPBlock;
        //  0011h [9] = Code block
        public byte ubCodeBlockCopy_1_AddrCE;
        public byte ubCodeBlockCopy_1_AddrPBlock;

        public byte ubCodeBlockCopy_2_AddrCE;
        public byte ubCodeBlockCopy_2_AddrPBlock;

        public byte ubCodeBlockCopy_3_AddrCE;
        public byte ubCodeBlockCopy_3_AddrPBlock;

        public byte ubCodeBlockCopy_4_AddrCE;
        public byte ubCodeBlockCopy_4_AddrPBlock;

        public byte ubCodeBlockCopy_5_AddrCE;
        public byte ubCodeBlockCopy_5_AddrPBlock;

        public byte ubCodeBlockCopy_6_AddrCE;
        public byte ubCodeBlockCopy_6_AddrPBlock;

        public byte ubCodeBlockCopy_7_AddrCE;
        public byte ubCodeBlockCopy_7_AddrPBlock;

        //  0150h [1] =  System PT block
        public byte ubSystemPTBlockCopy_0_AddrCE;
        public byte ubSystemPTBlockCopy_0_AddrPBlock;
        //  0150h [7] = System PT block
        public byte ubSystemPTBlockCopy_1_AddrCE;
        public byte ubSystemPTBlockCopy_1_AddrPBlock;
        //  0150h [A] =  RUT block
        public byte ubRUTBlockCopy_0_AddrCE;
        public byte ubRUTBlockCopy_0_AddrPBlock;
        //  0150h [E] = RUT block
        public byte ubRUTBlockCopy_1_AddrCE;
        public byte ubRUTBlockCopy_1_AddrPBlock;
        /// <summary>
        /// Eight bytes at 152..159. The four ushorts after it and RSV_0_168 bring the layout to
        /// 192.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)] public byte[] RSV_0_152;  // A[79]
        public ushort RSV_0_160;
        public ushort RSV_0_162;
        public ushort RSV_0_164;
        public ushort RSV_0_166;

        // A[90]~A[100] Keep For Future

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 24)] public byte[] RSV_0_168;
        public uint RSV_0_192;
        public uint RSV_0_196;
        public uint RSV_0_200;
        public uint RSV_0_204;
        public uint RSV_0_208;
        public uint RSV_0_212;
        public uint RSV_0_216;
        public uint RSV_0_220;
        public uint RSV_0_224;
        public uint RSV_0_228;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 24)] public byte[] RSV_0_232;
        /*!A[100] FW version */
        public ushort uwFWInternalVersionHour;
        public ushort uwFWInternalVersionDate;
        public ushort uwFWInternalVersionMonth;
        public ushort uwFWInternalVersionYear;
        public byte RSV_0_264;    // Reserve
        public byte ubDiskInitFail;
        /*!Definition A[~2] */
        public ushort uwDiskHWStatus;
        public byte ubWriteProtect;
        public byte ubFTL_ERR_PATH;    // FTL last / root error which occur occur
        public ushort uwGPIO_status_bitmap;    // record GPIO status
        public uint ulFWCodeUpdateCount;
        public byte ubSecurityState;
        /// <summary>
        /// Eleven bytes, 277..287, keeping ulPowerCycleCount at offset 288.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)] public byte[] RSV_0_277;
        public uint ulPowerCycleCount;
        public uint ulAbnormalPowerCycleCount;
        public uint ulFWInternalPowerCycleCount;
        public uint ulPowerOnTime;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)] public byte[] RSV_0_304;
        public uint ulFlashIPResetCount;
        public uint ulHostE3DErrorCount;
        public uint ulFlashE3DErrorCount;
        public uint ulDDR_ECC_ErrorCount;
        public uint ulDBUF_ECC_ErrorCount;
        public uint ulGCforTableTriggerCount;
        public uint ulGCforDataTriggerCount_D1;
        public uint ulGCforDataTriggerCount_D2_or_D3;
        /*! A[~60~61] Dynamic D1 */
        public uint ulGCforDataTriggerCount_DynamicD1;

        public byte ubGCBlockRateofData_D1;
        public byte ubGCBlockRateofData_D2_or_D3;
        /*! A[~64]~A[65]  Dynamic D1 */
        public byte ubGCBlockRateofData_DynamicD1;
        public byte ubVendorAESSetKeyStatus1;
        /// <summary>
        /// Seven bytes, 348..354, so ubVendorAESSetKeyStatus2 sits at 355 and
        /// ulWearLevelingCheckCount_D1 at 356.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)] public byte[] RSV_0_348;
        public byte ubVendorAESSetKeyStatus2;

        /*! A[85]*/
        /*!Definition D54 */
        //WL for Data D1
        public uint ulWearLevelingCheckCount_D1;
        public uint ulWearLevelingTriggerCount_D1;
        public byte ubWearLevelingBlockRate_D1;

        /// <summary>
        /// Three bytes (365..367) after the 1-byte block rate, placing
        /// ulWearLevelingCheckCount_D2_or_D3 at 368.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)] public byte[] RSV_0_365;

        /*!Definition D72 */
        //WL for Data D2_or_D3
        public uint ulWearLevelingCheckCount_D2_or_D3;
        public uint ulWearLevelingTriggerCount_D2_or_D3;
        public byte ubWearLevelingBlockRate_D2_or_D3;
        /*!A[94] SYSTEM_STATUS_LOG */
        public byte vuc_protect_mode;
        public byte vuc_protect_state;
        public byte code_sign_satus;
        /*!Input Sector 0 VU0 (Start) */
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)] public byte[] code_sign_key_id;
        /*! A[97] */
        public ushort vuc_protect_secure_key_index;
        /*! A[98] */
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)] public byte[] RSV_0_386;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)] public byte[] ulFWSubVersion;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)] public byte[] ubICVersion;
        public byte ubICVersion_HardwareIteration;
        public byte ubICVersion_BootCodeIteration;
        public ushort uwSystemInfoFormatVersion;
        // actually = 8 byte will align 2 byte
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)] public byte[] ulTrueFWVersion;

        // Minor version should be VU0_1 , VU0_0 is reserved
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)] public byte[] ubFWMinorVersion;

        // A[110]~A[127] Keep For Future
        public uint RSV_0_420;
        public uint RSV_0_424;
        public uint RSV_0_428;
        public uint RSV_0_432;
        public uint RSV_0_436;
        public uint RSV_0_440;
        public uint RSV_0_444;
        public uint RSV_0_448;
        public uint RSV_0_452;
        public uint RSV_0_456;
        public uint RSV_0_460;
        public uint RSV_0_464;
        /// <summary>
        /// 42 bytes, 468..509, filling the sector up to the integrity word.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 42)] public byte[] RSV_0_468;

        public ushort IntegrityWord_sector0;
    }

    /// <summary>
    /// Byte-exact 512-byte frontend configuration. It ends with the 32-byte ubIPB_TCG_MSID at
    /// 480..511 and has no integrity word. RSV_0_75, RSV_0_112, RSV_0_119, RSV_0_146, RSV_0_163 and
    /// RSV_0_206 start at the offsets their names give.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Sector_0_Frontend_Common_Config_t
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)] public byte[] ubIPB_Name;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)] public byte[] ubIPB_Snumber;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)] public byte[] ubIPB_Version;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 40)] public byte[] ubIPB_Mnumber;
        public byte ubIPB_Interface;
        public byte RSV_0_75;
        /// <summary>
        /// This field is at 76..83, which is not 8-aligned. Pack = 1 keeps it there instead of
        /// padding it to 80.
        /// </summary>
        public ulong uoIPL_LBASIZE;    // unit byte
        public byte ubIPB_PCIe_speed;
        public byte ubIPB_PCIe_lane;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 22)] public byte[] RSV_0_84;

        // 9B MBR
        public ushort uwIPW_TCG_MBR_SIZE;     // unit sectors         // TCG_VALUE
        public byte ubIPB_TCG_SSC;     // TCG_VALUE
                                       // [7][6][5][4][3][2][1][0]
                                       // Reserve [Activate_TCG] [9B SSC] [Starndby] [Opal_SSC] [Mode]

        /* Feature Support*/
        public byte ubIPB_COMMON_FEATURE_SUP;
        /*
        [7][6][5][4][3][2][1][0]
        Reserved[Reserved][Reserved][Enhance 9B][BER Limit][ATA SANITIZE][Prefer NVMe pm_state][GC_Cmp For 9B]
        */
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)] public byte[] RSV_0_112;

        public byte ubIPB_CID;
        /*![116] ~ Critical Information Setting */
        public byte ubIPB_WP_Select;
        public byte ubIPB_Assert_Handle;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21)] public byte[] RSV_0_119;

        /*![136] ~ Feature Setting */
        public byte ubIPB_Setting0;

        /*! Bit 3 : Auto Fresh On */
        public byte ubIPB_Setting1;
        public byte ubIPB_Setting2;
        public byte ubIPB_Setting3;
        public byte ubIPB_Setting4;

        public byte ubIPB_Setting5;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)] public byte[] RSV_0_146;

        /*!![166]  CP (Conditional Check Power) Temperature */
        public ushort uwIPB_CP_Stage1;
        public ushort uwIPB_CP_Stage2;
        public ushort uwIPB_CP_Stage3;
        public byte ubIPB_SMART_Thermal_Threshold;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 27)] public byte[] RSV_0_163;

        /*!![190] Temperature Throttling */
        public byte ubIPB_Throttling_Setting;

        public byte ubIPB_Throttling_Check_Interval;
        public ushort uwIPW_TMT1;    // sensor 1
        public ushort uwIPW_TMT2;    // sensor 2
        public ushort uwIPW_Over_Threshold;    // sensor > over threshold
        public ushort uwIPW_Under_Threshold;    // sensor < under threshold
        /*!![200] */
        public byte ubIPB_Hysteresis;
        /// <summary>
        /// This ushort starts at odd offset 201, after the 1-byte ubIPB_Hysteresis at 200. Only
        /// Pack = 1 allows that.
        /// </summary>
        public ushort uwIPW_Lock_Temp;    // lock temperature

        /*![210] */
        public byte ubIPB_TMT_Delta;
        public ushort uwIPW_TMT_Stable;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)] public byte[] RSV_0_206;

        /*![218] */
        public byte ubIPB_DL_NON_Overwrite;
        public byte ubIPB_DL_Black;
        public byte ubIPB_DL_White;
        /*![222] */
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 115)] public byte[] RSV_0_213;

        /*!![337] LowPower*/
        public ushort uwIPW_LP_StartTime;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 24)] public byte[] RSV_0_330;

        /*!![480] For 8021 */
        public ushort uwIPW_MAX_PECycle;
        /// <summary>
        /// 122 bytes, 356..477, placing uwIPW_Info_Var at 478..479 and the MSID at 480.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 122)] public byte[] RSV_0_356;

        /*!![1000] */
        public ushort uwIPW_Info_Var;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)] public byte[] ubIPB_TCG_MSID; // Only display
    }

    /// <summary>
    /// Byte-exact 512-byte sector image with IntegrityWord_sector1 at 510..511. RSV_1_142,
    /// RSV_1_296, RSV_1_416, RSV_1_448 and RSV_1_480 start at the offsets in their names.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Sector_1_CommomInfo_t
    {
        public uint ulMaxEraseCount_D1;
        public uint ulMaxEraseCount_D2_or_D3;
        public uint ulAverageEraseCount_D1;
        public uint ulAverageEraseCount_D2_or_D3;
        public ulong uoMinEraseCount_D1;
        public ulong uoMinEraseCount_D2_or_D3;
        public ulong uoTotalFlashEraseCount_D1;
        public ulong uoTotalFlashEraseCount_D2_or_D3;
        public ulong uoTotalFlashProgramCount_D1;
        public ulong uoTotalFlashProgramCount_D2_or_D3;
        public ulong uoTotalFlashReadCount;
        public ulong uoTotalFlashWriteCount;

        public uint ulReadFlashUNCRetryokCount_D1;
        public uint ulReadFlashUNCRetryokCount_D2_or_D3;
        public uint ulReadFlashUNCRetryfailCount_D1;     // A[240]
        public uint ulReadFlashUNCRetryfailCount_D2_or_D3;     // A[241]

        /* H2S 8021與8016 不同來源 */
        public uint ulRaidECCRecoveryokCount_D1;     // A[242]
        public uint ulRaidECCRecoveryokCount_D2_or_D3;     // A[243]
        /// <summary>
        /// These RAID recovery fail counts are 2 bytes each (104..107), unlike the 4-byte ok counts
        /// before them. Widening them shifts every later field.
        /// </summary>
        public ushort uwRaidECCRecoveryfailCount_D1;     // A[~244]
        public ushort uwRaidECCRecoveryfailCount_D2_or_D3;     // A[~244]
        public ushort uwLogicalGoodBlockCount_D1;     // A[~245]
        public ushort uwLogicalGoodBlockCount_D2_or_D3;     // A[~245]

        public ushort uwTotalEarlyBadPhysicalBlockCount;   // A[~246]
        public ushort uwTotalLaterBadPhysicalBlockCount;     // A[~246]

        public ushort uwTotalReadFailBlockCount_D1;     // A[~247]
        public ushort uwTotalReadFailBlockCount_D2_or_D3;     // A[~247]
        public ushort uwTotalProgramFailBlockCount_D1;     // A[~248]
        public ushort uwTotalProgramFailBlockCount_D2_or_D3;     // A[~248]
        /// <summary>
        /// Erase fail block counts are 4 bytes each (124..131), while the read and program fail
        /// counts above are 2 bytes.
        /// </summary>
        public uint ulTotalEraseFailBlockCount_D1;     // D125 D125 total erase fail block count for D1 Data , D2/D3 Data
        public uint ulTotalEraseFailBlockCount_D2_or_D3;     // D125 D125 total erase fail block count for D1 Data , D2/D3 Data
        public uint ulRaidECCEntry;     // A[255]  raid_ecc_entry                        20180502 modify , 32bit => 16bit , 20180529 modify , 16bit => 32 bit
        public uint ulReadDisturbCount;     // A[256]

        public ushort uwFlashPECycle; // PE cycle , save into disk , need to be set here , Only for maintenence
                                      //	Check RSV_1_162
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)] public byte[] RSV_1_142;

        /* 20181030 add start */
        public uint ulRandomReadCmd_4KCount;            //D37, random read command 4K count
        public uint ulRandomReadCmd_8KCount;            //D38, random read command 8K count
        public uint ulRandomReadCmd_16KCount;           //D39, random read command 16K count
        public uint ulRandomReadCmd_32KCount;           //D40, random read command 32K count
        public uint ulRandomReadCmd_64KCount;           //D41, random read command 64K count
        public uint ulRandomReadCmd_Other;              //D42, random read command other than 4K, 8K, 16K, 32K, and 64K.

        public uint ulSequentialReadCmd_32KCount;       //D43, sequential read command 32K count
        public uint ulSequentialReadCmd_64KCount;       //D44, sequential read command 64K count
        public uint ulSequentialReadCmd_128KCount;      //D45, sequential read command 128K count
        public uint ulSequentialReadCmd_1MCount;        //D46, sequential read command 1M count
        public uint ulSequentialReadCmd_4MCount;        //D47, sequential read command 4M count
        public uint ulSequentialReadCmd_8MCount;        //D48, sequential read command 8M count
        public uint ulSequentialReadCmd_Other;          //D49, sequential read command other than 32K, 64K, 128K, 1M, 4M, and 8M.

        public uint ulRandomWriteCmd_4KCount;           //D50, random write command 4K count
        public uint ulRandomWriteCmd_8KCount;           //D51, random write command 8K count
        public uint ulRandomWriteCmd_16KCount;          //D52, random write command 16K count
        public uint ulRandomWriteCmd_32KCount;          //D53, random write command 32K count
        public uint ulRandomWriteCmd_64KCount;          //D54, random write command 64K count
        public uint ulRandomWriteCmd_Other;             //D55, random write command other than 4K, 8K, 16K, 32K, and 64K.

        public uint ulSequentialWriteCmd_32KCount;      //D56, sequential write command 32K count
        public uint ulSequentialWriteCmd_64KCount;      //D57, sequential write command 64K count
        public uint ulSequentialWriteCmd_128KCount;     //D58, sequential write command 128K count
        public uint ulSequentialWriteCmd_1MCount;       //D59, sequential write command 1M count
        public uint ulSequentialWriteCmd_4MCount;       //D60, sequential write command 4M count
        public uint ulSequentialWriteCmd_8MCount;       //D61, sequential write command 8M count
        public uint ulSequentialWriteCmd_Other;         //D62, sequential write command other than 32K, 64K, 128K, 1M, 4M, and 8M.
                                                        /* 20181030 add end */

        public ulong uoMaxPCAValue;                     //u64,最大PCA編號

        public uint ulVUCBufferBase;                     //u32, VUC Buffer's base address, belongs to D133
        public uint ulVUCBufferSize;                     //u32, VUC Buffer's size, belongs to D133

        /// <summary>
        /// Host read, host write and background read counts take 8 bytes each, at 272, 280 and 288.
        /// </summary>
        public ulong uoHostReadCount; // 32->64-bit original = ulHostReadCount
        public ulong uoHostWriteCount; // 32->64-bit original = ulHostWriteCount
        public ulong uoBackgroundReadCount; // 32->64-bit original = ulBackgroundReadCount
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 14)] public byte[] RSV_1_296;

        /// <summary>
        /// Seven ushorts fill 310..323. The 92-byte reserve after them then reaches 416, where
        /// RSV_1_416 starts.
        /// </summary>
        public ushort scan_log_bitmap;   // original = defect_scan_log_bitmap           // saving scan log bitmap
        public ushort rdt_dbt_log_page_count; // A[388]
        public ushort rdt_erl_log_page_count;
        public ushort rdt_tdl_log_page_count;
        public ushort rdt_rml_log_page_count;
        public ushort rdt_fml_log_page_count;
        public ushort rdt_prl_log_page_count;
        /* modify 1 byte to 2 byte. (5 Byte -> 10 Byte) */
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 92)] public byte[] RSV_322;
        /// <summary>
        /// Each of these holds four ulongs, 32 bytes: 416..447 and 448..479.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)] public ulong[] RSV_1_416;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)] public ulong[] RSV_1_448;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)] public byte[] RSV_1_480;
        public ushort IntegrityWord_sector1;
    }

}
