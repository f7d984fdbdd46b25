/*
 * Declares byte-exact layouts for reading binary dump data: a 512-byte section header of size and
 * offset pairs, a 512-byte DDR configuration block, a 32-byte log record, a 12-byte log header,
 * 25-byte payload layouts for individual log events, and the numeric event ids in DriveLogEvent.
 * Every struct except Die_Sdll_5012 uses sequential layout with Pack=1, so fields sit back to back
 * with no alignment padding and each offset is the running sum of the field sizes before it.
 * Marshalling a byte buffer into one of these types depends on that exact order and width, so
 * reordering, retyping or resizing any field shifts every later field.
 */
namespace fae_tool
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Layout is a 1-byte lead field followed by six 4-byte counters, 1 + 6×4 = 25 bytes; with
    /// Pack=1 the counters start at offsets 1, 5, 9, 13, 17 and 21 instead of being aligned to 4,
    /// so dropping ubReserved would misread every counter by one byte.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=1)]
    internal struct DRIVE_LOG_PERIODICAL6_LOG
    {
        public byte ubReserved;
        public uint ulEVENT_CNT_DATA_GC_D1_2_D1;
        public uint ulEVENT_CNT_DATA_GC_D3S_2_D3S;
        public uint ulEVENT_CNT_DATA_GC_D3S_2_D3T;
        public uint ulEVENT_CNT_DATA_GC_D3T_2_D3T;
        public uint ulEVENT_CNT_TABLE_GC;
        public uint ulEVENT_CNT_TRIM;
    }

    /// <summary>
    /// Same 1 + 6×4 = 25-byte shape as the other numbered periodical payloads; the counters are
    /// filled strictly in declaration order, so that order is the byte order.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=1)]
    internal struct DRIVE_LOG_PERIODICAL7_LOG
    {
        public byte ubReserved;
        public uint ulEVENT_CNT_WL_COPY_UNIT_USED;
        public uint ulEVENT_CNT_WL_D1_ACTIVATE;
        public uint ulEVENT_CNT_WL_D3S_ACTIVATE;
        public uint ulEVENT_CNT_WL_D3T_ACTIVATE;
        public uint ulEVENT_CNT_WL_D1_CHECK_TRIGGER;
        public uint ulEVENT_CNT_WL_D3S_CHECK_TRIGGER;
    }

    /// <summary>
    /// Again 25 bytes: one lead byte and six uint counters at offsets 1 through 21.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=1)]
    internal struct DRIVE_LOG_PERIODICAL8_LOG
    {
        public byte ubReserved;
        public uint ulEVENT_CNT_WL_D3T_CHECK_TRIGGER;
        public uint ulEVENT_CNT_POWERSTATE1_ENTER;
        public uint ulEVENT_CNT_POWERSTATE2_ENTER;
        public uint ulEVENT_CNT_POWERSTATE3_ENTER;
        public uint ulEVENT_CNT_POWERSTATE4_ENTER;
        public uint ulEVENT_CNT_LPM1_ENTER;
    }

    /// <summary>
    /// Again 25 bytes: one lead byte and six uint counters at offsets 1 through 21.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=1)]
    internal struct DRIVE_LOG_PERIODICAL9_LOG
    {
        public byte ubReserved;
        public uint ulEVENT_CNT_LPM2_ENTER;
        public uint ulEVENT_CNT_LPM3_ENTER;
        public uint ulEVENT_CNT_TRIM_TIME_OUT;
        public uint ulEVENT_CNT_LPM_NO_WAKEUP_EVENT;
        public uint ulEVENT_CNT_LPM_RECEIVE_UNIMPORTANT_INTERRUPT;
        public uint ulEVENT_CNT_DEFRAG_CNT;
    }

    /// <summary>
    /// 1 + 6×4 = 25 bytes, the same width as the numbered periodical payloads, with the six words
    /// kept as an array instead of named counters.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=1)]
    internal struct DRIVE_LOG_PERIODICALEND_LOG
    {
        public byte ubReserved;
        /// <summary>
        /// ByValArray with SizeConst=6 makes the marshaller copy six uints inline rather than a
        /// pointer; as a struct field the managed array is null until a value is marshalled in or
        /// assigned.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=6)]
        public uint[] ulReserved;
    }

    /// <summary>
    /// 1 + 0x18 (24) = 25 bytes, the same payload width as the other event layouts in this file;
    /// the lead field is read as one whole byte and not split here.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=1)]
    internal struct DRIVE_LOG_POWER_DROP_LOG
    {
        public byte BitFiled1_Byte;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=0x18)]
        public byte[] ubReserved;
    }

    /// <summary>
    /// Five single-byte fields at offsets 0 to 4 plus 20 reserved bytes give 25; the field list
    /// matches DRIVE_LOG_SEQ_UPDATE_REGION byte for byte, but the two are separate types, so
    /// editing one leaves the other unchanged.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=1)]
    internal struct DRIVE_LOG_SEQ_CAL_REGION
    {
        public byte ubDSAStartIdx;
        public byte ubDSAEndIdx;
        public byte ubDSASeqTableCnt;
        public byte ubNextDSASeqTableCnt;
        public byte ubTempSeqTableCnt;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=20)]
        public byte[] ubReserved;
    }

    /// <summary>
    /// Offsets with Pack=1: ubWriteIdx 0, ulPTEIdx 1–4, ulPCA 5–8, ubTempSeqTableCnt 9, ubReserved
    /// 10–12, ulReserved 13–24, 25 bytes in total.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=1)]
    internal struct DRIVE_LOG_SEQ_INSERT
    {
        public byte ubWriteIdx;
        public uint ulPTEIdx;
        public uint ulPCA;
        public byte ubTempSeqTableCnt;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=3)]
        public byte[] ubReserved;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=3)]
        public uint[] ulReserved;
    }

    /// <summary>
    /// Same 5 + 20 = 25-byte layout as DRIVE_LOG_SEQ_CAL_REGION.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=1)]
    internal struct DRIVE_LOG_SEQ_UPDATE_REGION
    {
        public byte ubDSAStartIdx;
        public byte ubDSAEndIdx;
        public byte ubDSASeqTableCnt;
        public byte ubNextDSASeqTableCnt;
        public byte ubTempSeqTableCnt;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=20)]
        public byte[] ubReserved;
    }

    /// <summary>
    /// 21 size/offset uint pairs take 168 bytes, then 310 reserved bytes, a 30-byte ToolVersion at
    /// offset 478 and controller_id at 508, for exactly 512 bytes; unlike the payload layouts this
    /// type is public.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=1)]
    public struct DUMP_HEADER
    {
        /// <summary>
        /// Each section is described by a size followed by its offset; position, not name, decides
        /// which header bytes land in which field, so the pairs must keep this order.
        /// </summary>
        public uint infoblock_size;
        public uint infoblock_offset;
        public uint standard_smart_size;
        public uint standard_smart_offset;
        public uint vendor_smart_size;
        public uint vendor_smart_offset;
        public uint system_info_size;
        public uint system_info_offset;
        public uint identify_controller_size;
        public uint identify_controller_offset;
        public uint identify_namespace_size;
        public uint identify_namespace_offset;
        public uint dbt_size;
        public uint dbt_offset;
        public uint error_information_size;
        public uint error_information_offset;
        public uint variable_table_size;
        public uint variable_table_offset;
        public uint drive_size;
        public uint drive_offset;
        public uint uart_log_size;
        public uint uart_log_offset;
        public uint vb_log_size;
        public uint vb_log_offset;
        public uint id_page_size;
        public uint id_page_offset;
        public uint assert_log_size;
        public uint assert_log_offset;
        public uint production_history_size;
        public uint production_history_offset;
        public uint host_log_size;
        public uint host_log_offset;
        public uint ftl_log_size;
        public uint ftl_log_offset;
        public uint fpl_log_size;
        public uint fpl_log_offset;
        public uint list_data_buffer_size;
        public uint list_data_buffer_offset;
        public uint list_bad_block_size;
        public uint list_bad_block_offset;
        public uint erase_count_size;
        public uint erase_count_offset;
        /// <summary>
        /// These 310 bytes place ToolVersion at 168 + 310 = 478 and controller_id at 508; changing
        /// SizeConst moves both and changes the 512-byte total.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=310)]
        public byte[] rsv;
        /// <summary>
        /// Kept as 30 raw bytes; no text encoding or terminator handling is applied here.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=30)]
        public byte[] ToolVersion;
        public uint controller_id;
    }

    /// <summary>
    /// The four nested structs are laid inline in declaration order, so this type's size depends on
    /// theirs; the two ushort counts follow them and 0xfc (252) reserved bytes close it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=1)]
    public struct Data_Size_5012
    {
        public Host_5012 host;
        public Ftl_5012 ftl;
        public Fpl_5012 fpl;
        public Code_Dump_5012 code_dump;
        public ushort nand_drive_log;
        public ushort ddr_drive_log;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=0xfc)]
        public byte[] rsv;
    }

    /// <summary>
    /// Values start at 1, so zero has no name; casting a zeroed byte gives an unnamed value whose
    /// ToString is the number itself.
    /// </summary>
    internal enum Ddr_Conf_5012
    {
        ddr_initial = 1,
        ddr_size_testing = 2
    }

    /// <summary>
    /// Totals 512 bytes with Pack=1: 4 bytes to ddr_size, twelve single bytes to offset 0x0F, 16
    /// reserved to 0x1F, 256 bytes of parameters, 180 window bytes, three uints, then the rank and
    /// window arrays ending at 0x1FF.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=1)]
    public struct Ddr_Configure_5012
    {
        public byte ddr_structure_version;
        public byte ddr_structure_state;
        /// <summary>
        /// Two-byte value at offset 2, directly after the two leading bytes; no padding is inserted
        /// before it.
        /// </summary>
        public ushort ddr_size;
        public byte ddr_rank;
        public byte ddr_bank;
        public byte ddr_bit_width;
        public byte ddr_type;
        public byte ddr_tfsel;
        public byte ddr_rank_size;
        public byte mdll_backup;
        public byte ddr_tpzqp;
        public byte ddr_tnzqnb;
        public byte ddr_rank_status;
        public byte form_factor;
        public byte m2_type;
        /// <summary>
        /// 16 bytes at offsets 0x10 to 0x1F, which puts ddr_parameter at 0x20.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=0x10)]
        public byte[] rsv_c9_c1f;
        /// <summary>
        /// 0x40 uints = 256 bytes, occupying offsets 0x20 to 0x11F.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=0x40)]
        public uint[] ddr_parameter;
        /// <summary>
        /// 180 bytes starting at 0x120 (288), ending just before 468.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=180)]
        public byte[] ddr_window_parameter;
        /// <summary>
        /// The three uint registers sit at 468, 472 and 476 (0x1D4, 0x1D8, 0x1DC).
        /// </summary>
        public uint ddr_phy_cfg21;
        public uint ddr_phy_cfg22;
        public uint ddr_phy_cfg23;
        /// <summary>
        /// Four ushorts, 8 bytes at 0x1E0 (480) to 0x1E7.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=4)]
        public ushort[] ddr_odt_odi_rank;
        /// <summary>
        /// The six 4-byte window arrays fill 0x1E8 to 0x1FF, so the last one ends exactly at byte
        /// 512.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=4)]
        public byte[] ch0_read_window;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=4)]
        public byte[] ch1_read_window;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=4)]
        public byte[] ch0_write_window_max;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=4)]
        public byte[] ch1_write_window_max;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=4)]
        public byte[] ch0_write_window_min;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=4)]
        public byte[] ch1_write_window_min;
    }

    /// <summary>
    /// Has no StructLayout attribute, so default sequential layout applies; two ushorts still fall
    /// at offsets 0 and 2 with no padding, giving 4 bytes.
    /// </summary>
    public struct Die_Sdll_5012
    {
        public ushort sdll_min;
        public ushort sdll_max;
    }

    /// <summary>
    /// Four ulongs, 32 bytes; the first field is read as one 64-bit integer and not split into
    /// parts here.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=1)]
    public struct DriveLog
    {
        public ulong BitFiled1_UInt64;
        public ulong uoPayload_2;
        public ulong uoPayload_3;
        public ulong uoPayload_4;
    }

    /// <summary>
    /// Ids are fixed numbers with gaps, written in mixed hex and decimal; runs stay contiguous
    /// despite the notation, and only the numeric values matter, so members can be reordered but
    /// values must not change.
    /// </summary>
    public enum DriveLogEvent
    {
        HOST_PCIE_LINKUP_RISING_LOG = 0,
        HOST_PCIE_LINKUP_FALLING_PART1_LOG = 1,
        HOST_PCIE_LINKUP_FALLING_PART2_LOG = 2,
        HOST_PCIE_PRESET_RISING_LOG = 3,
        HOST_PCIE_PRESET_FALLING_LOG = 4,
        HOST_PCIE_BME_RISING_LOG = 5,
        HOST_PCIE_BME_FALLING_LOG = 6,
        HOST_PCIE_LOCAL_INTERRUPT_NO_LINKUP_FALLING_NO_D3_PART1_LOG = 7,
        HOST_PCIE_LOCAL_INTERRUPT_NO_LINKUP_FALLING_NO_D3_PART2_LOG = 8,
        HOST_PCIE_D3_PART1_LOG = 9,
        HOST_PCIE_D3_PART2_LOG = 10,
        HOST_PCIE_FLR_PART1_LOG = 11,
        HOST_PCIE_FLR_PART2_LOG = 12,
        HOST_PCIE_MAXPAYLOAD_ERR_LOG = 13,
        HOST_PCIE_ABORT_HMB_LOG = 14,
        HOST_PCIE_CPU_ACCESS_PHY_PLDA_TO = 15,
        HOST_PCIE_EQ_PRESET = 0x10,
        HOST_PCIE_ERR_Monitor = 0x11,
        HOST_PCIE_TURN_OFF = 0x12,
        HOST_PCIE_AXI_SLAVE_RD_ERR_ADDR = 0x13,
        /// <summary>
        /// 20 is 0x14, so this continues the run after 0x13 without a gap.
        /// </summary>
        HOST_PCIE_AXI_SLAVE_WR_ERR_ADDR = 20,
        HOST_NVME_CCEN0TO1_LOG = 0x15,
        HOST_NVME_CCEN1TO0_LOG = 0x16,
        HOST_NVME_NORMAL_SHUTDOWN_LOG = 0x17,
        HOST_NVME_ABNORMAL_SHUTDOWN_LOG = 0x18,
        HOST_NVME_NSSR_LOG = 0x19,
        HOST_NVME_WRITE_PROTECT_EVENT_LOG = 0x1a,
        HOST_NVME_CMD_ERROR_LOG = 0x1b,
        HOST_NVME_CMD_ERROR_INTERRUPT_LOG = 0x1c,
        HOST_NVME_R_UNC_INTERRUPT_LOG = 0x1d,
        HOST_NVME_NL_AER_FATAL_ERROR_LOG = 30,
        HOST_NVME_HOST_WRITE_LOG = 0x1f,
        HOST_NVME_HOST_RDY_TIME = 0x20,
        /// <summary>
        /// Ids 0x21 to 0x28 have no name; an id in such a gap still casts to DriveLogEvent, and its
        /// ToString returns the number.
        /// </summary>
        HOST_APU_E3D4K_ERROR_PART1_LOG = 0x29,
        HOST_APU_E3D4K_ERROR_PART2_LOG = 0x2a,
        HOST_APU_WRITE_ERROR_LOG = 0x2b,
        HOST_APU_ERROR_LOG = 0x2c,
        HOST_FW_HOST_TABLE_SAVE_CHANGE_LOAD_LOG = 0x33,
        HOST_FW_COMPLETE_NORMAL_SHUTDOWN_LOG = 0x34,
        HOST_FW_SAVE_LOG_BY_TIME_LOG = 0x35,
        HOST_FW_CREATE_SQ_LOG = 0x36,
        HOST_FW_FCF_ERR_LOG = 0x37,
        HOST_FW_DB_LOG_MSG_LOG = 0x38,
        HOST_FW_RCQ_ERR_LOG = 0x39,
        HOST_FW_CREATE_CQ_LOG = 0x3a,
        GET_FREE_LOG = 0x3d,
        ADD_FREE_LOG = 0x3e,
        TABLE_EVENT_START_LOG = 0x47,
        TABLE_EVENT_END_LOG = 0x48,
        TABLE_SYNC_ADDFREE_VC_ZERO_LOG = 0x49,
        TABLE_SYNC_ADDFREE_GC_VC_ZERO_DEBUG_LOG = 0x4a,
        TABLE_SYNC_ADDFREE_GC_SRC_VC_ZERO_DEBUG_LOG = 0x4b,
        TABLE_SYNC_ADDFREE_GC_VC_ZERO_LOG = 0x4c,
        TABLE_SYNC_ADDFREE_GC_SRC_VC_ZERO_LOG = 0x4d,
        TABLE_SYNC_ADDFREE_INSERT_GCSA_GC_SRC_STATIC_CLEAR_LOG = 0x4e,
        TABLE_SYNC_ADDFREE_INSERT_GCSA_GC_SRC_STATIC_SETUP_LOG = 0x4f,
        TABLE_SYNC_ADDFREE_INSERT_GCSA_GC_TARGET_LOG = 80,
        TABLE_EVENT_ADD_EVENT_LOG = 0x51,
        TABLE_EVENT_TRIM_PTE_LOG = 0x52,
        TABLE_EVENT_TRIM_PMD_LOG = 0x53,
        TABLE_EVENT_TRIM_CONDITION_LOG = 0x54,
        TABLE_EVENT_INSERT_DSA_LOG = 0x55,
        TABLE_EVENT_INSERT_GCSA_LOG = 0x56,
        TABLE_EVENT_UPDATE_PMD_LOG = 0x57,
        TABLE_EVENT_RELEASE_DSA_LOG = 0x58,
        TABLE_EVENT_SYNC_LOG = 0x59,
        TABLE_EVENT_SYNC_TABLE_EVENT_LOG = 90,
        TABLE_EVENT_MISC_INFO_LOG = 0x5b,
        TABLE_EVENT_MISC_INFO_GR_PLANE_IDX_LOG = 0x5c,
        TABLE_EVENT_MISC_INFO_GR_CURRENT_SYNC_PTR_LOG = 0x5d,
        TABLE_EVENT_MISC_INFO_LATEST_SAFE_SYNC_PTR_LOG = 0x5e,
        TABLE_EVENT_CMD_PARTIAL_DONE_LOG = 0x5f,
        TABLE_EVENT_CMD_PARTIAL_DONE_TABLE_EVENT_LOG = 0x60,
        TABLE_UPDATE_SET_STATIC_BIT_FOR_GR_LIST_LOG = 0x61,
        TABLE_UPDATE_SET_STATIC_BIT_FOR_TABLE_LIST_LOG = 0x62,
        TABLE_UPDATE_FLUSH_PGD_VC_SET_STATIC_BIT_LOG = 0x63,
        TABLE_UPDATE_UPDATE_LATEST_SAFE_PTR_LOG = 100,
        TABLE_UPDATE_UPDATE_LATEST_SAFE_PTR_OLD_SYNC_PTR_LOG = 0x65,
        TABLE_UPDATE_UPDATE_LATEST_SAFE_PTR_NEW_SYNC_PTR_LOG = 0x66,
        TABLE_GC_START_LOG = 0x6f,
        STANDBY_WAIT_ALL_CMD_DONE_LOG = 0x79,
        STANDBY_WAIT_WRITE_FIFO_EMPTY_LOG = 0x7a,
        STANDBY_FILL_SHARE_PAGE_LOG = 0x7b,
        STANDBY_WAIT_FTL_LOG = 0x7c,
        STANDBY_WAIT_FTL_TABLE_UPDATE_DOING_EVENT_LOG = 0x7d,
        SAVE_INIT_INFO_LOG = 0x7e,
        COPY_INIT_INFO_LOG = 0x7f,
        GC_FIND_SRC_LOG = 0x83,
        GC_STATIC_CLEAR_UNIT_LOG = 0x84,
        GC_SET_SRC_INFO_LOG = 0x85,
        GC_BACKUP_GCSA_LOG = 0x86,
        GC_INSERT_GCSA_START_LOG = 0x87,
        GC_INSERT_GCSA_DONE_LOG = 0x88,
        GC_DONE_LOG = 0x89,
        GC_STANDBY_LOG = 0x8a,
        WL_FIND_SRC_LOG = 0x8b,
        WL_STATIC_CLEAR_UNIT_LOG = 140,
        WL_COPY_UNIT_DELAY_LOG = 0x8d,
        WL_FREE_RESOURCE_LOG = 0x8e,
        ERROR_HANDLE_PROGRAM_START_LOG = 0x97,
        ERROR_HANDLE_PROGRAM_RESCUE_START_LOG = 0x98,
        ERROR_HANDLE_PROGRAM_LOG = 0x99,
        ERROR_HANDLE_PROGRAM_RESCUE_END_LOG = 0x9a,
        ERROR_HANDLE_PROGRAM_END_LOG = 0x9b,
        ERROR_HANDLE_VTCHILD_START_LOG = 0x9c,
        ERROR_HANDLE_VTCHILD_LOG = 0x9d,
        ERROR_HANDLE_VTCHILD_END_LOG = 0x9e,
        ERROR_HANDLE_VTMOTHER_START_LOG = 0x9f,
        ERROR_HANDLE_VTMOTHER_LOG = 160,
        ERROR_HANDLE_VTMOTHER_END_LOG = 0xa1,
        ERROR_HANDLE_VTMOTHER_REPAIR_UNIT_START_LOG = 0xa2,
        ERROR_HANDLE_VTMOTHER_REPAIR_UNIT_END_LOG = 0xa3,
        ERROR_HANDLE_UPDATE_SYSTEM_START_LOG = 0xa4,
        ERROR_HANDLE_UPDATE_SYSTEM_END_LOG = 0xa5,
        ERROR_HANDLE_UPDATE_SYSTEM_ERR_LOG = 0xa6,
        ERROR_HANDLE_MARK_BAD_LOG = 0xa7,
        ERROR_HANDLE_HANDLE_SINGLE_LOG_START_LOG = 0xa8,
        ERROR_HANDLE_HANDLE_SINGLE_LOG_END_LOG = 0xa9,
        ERROR_HANDLE_REPAIR_UNIT_START_LOG = 170,
        ERROR_HANDLE_REPAIR_UNIT_END_LOG = 0xab,
        ERROR_HANDLE_READ_START_LOG = 0xac,
        ERROR_HANDLE_READ_END_LOG = 0xad,
        ERROR_HANDLE_CHECK_STATUS_FAIL_LOG = 0xae,
        INIT_SCAN_VT_DONE_LOG = 0xb5,
        INIT_NORMAL_LOAD_INITINFO_LOG = 0xb6,
        INIT_POWER_CYCLE_SCAN_GR_LOG = 0xb7,
        INIT_POWER_CYCLE_MOVE_TABLE_LOG = 0xb8,
        INIT_POWER_CYCLE_REMOVE_TABLE_LOG = 0xb9,
        INIT_POWER_CYCLE_GC_SRC_ADD_FREE_STATIC_CLEAR_LOG = 0xba,
        INIT_POWER_CYCLE_GC_SRC_ADD_FREE_STATIC_SETUP_LOG = 0xbb,
        INIT_POWER_CYCLE_REFRESH_LAST_GR_READ_UNC = 0xbc,
        INIT_POWER_CYCLE_SPOR_TIME_SUMMARY = 0xbd,
        INIT_POWER_CYCLE_FIRST_TIMESTAMP_UNCORRECT = 190,
        INIT_END_LOG = 0xbf,
        LPM3_START_LOG = 0xc0,
        CMD_OVER_THRESHOLD_LOG = 0xc3,
        DRIVE_LOG_POWER_DROP_LOG = 0xc5,
        UNC_LOG = 0xc9,
        RAIDECC_DECODE_LOG = 0xca,
        DRIVE_LOG_LATE_SAVE_HANDLE_LOG = 0xce,
        DRIVE_LOG_START = 0xcf,
        DRIVE_LOG_RESTORE_FAIL = 0xd0,
        TRIM_LOG = 0xd3,
        TRIM_RAW_RANGE_LOG = 0xd4,
        TRIM_SYNC_LOG = 0xd5,
        /// <summary>
        /// 220 is 0xDC, the first id after the 0xD5 trim entry.
        /// </summary>
        READ_DISTURB_LOG = 220,
        STANDBY_DOING_TIME_OVER_ONE_SECOND_LOG = 230,
        CCEN1TO0_HANDLE_TIME_OVER_ONE_SECOND_LOG = 0xe7,
        HMB_LOG = 0xe8,
        D2H_LOG = 0xe9,
        SATA_INTERRUPT_EVENT_LOG = 240,
        SATA_RESET_FLOW_LOG = 0xf1,
        SATA_HRST_LOG = 0xf2,
        SATA_SRST_LOG = 0xf3,
        SATA_ERROR_HANDLE_LOG = 0xf4,
        SATA_NRW_CMD_LOG = 0xf5,
        TT_LOG = 250,
        DRIVE_LOG_IOR_PUSH_FIP_FIFO_LOG = 0xfb,
        DRIVE_LOG_IOR_RETURN_BOOKING_CNT_LOG = 0xfc,
        DRIVE_LOG_IOR_DECREASE_LOWER_LIMIT_LOG = 0xfd,
        DRIVE_LOG_IOR_INCREASE_LOWER_LIMIT_LOG = 0xfe,
        DRIVE_LOG_IOR_PUSH_APU_IOT_LOG = 0xff,
        COPY_UNIT_SUSPEND_LOG = 260,
        DRIVE_LOG_XBOX_DEBUG_LOG = 0x105,
        DRIVE_LOG_SEQ_UPDATE_REGION = 270,
        DRIVE_LOG_SEQ_CAL_REGION = 0x10f,
        DRIVE_LOG_SEQ_INSERT = 0x110,
        DRIVE_LOG_ASSERT_MESSAGE = 280,
        TT_TIMEOUT_LOG = 0x119,
        DRIVE_LOG_CTM_INT_LOG = 300,
        /// <summary>
        /// Each numbered periodical id is 350 plus its number: PERIODICAL6 = 350 + 6 = 356 = 0x164,
        /// and PERIODICAL48 = 398 = 0x18E.
        /// </summary>
        DRIVE_LOG_PERIODICAL0_LOG = 350,
        DRIVE_LOG_PERIODICAL1_LOG = 0x15f,
        DRIVE_LOG_PERIODICAL2_LOG = 0x160,
        DRIVE_LOG_PERIODICAL3_LOG = 0x161,
        DRIVE_LOG_PERIODICAL4_LOG = 0x162,
        DRIVE_LOG_PERIODICAL5_LOG = 0x163,
        DRIVE_LOG_PERIODICAL6_LOG = 0x164,
        DRIVE_LOG_PERIODICAL7_LOG = 0x165,
        DRIVE_LOG_PERIODICAL8_LOG = 0x166,
        DRIVE_LOG_PERIODICAL9_LOG = 0x167,
        DRIVE_LOG_PERIODICAL10_LOG = 0x168,
        DRIVE_LOG_PERIODICAL11_LOG = 0x169,
        DRIVE_LOG_PERIODICAL12_LOG = 0x16a,
        DRIVE_LOG_PERIODICAL13_LOG = 0x16b,
        DRIVE_LOG_PERIODICAL14_LOG = 0x16c,
        DRIVE_LOG_PERIODICAL15_LOG = 0x16d,
        DRIVE_LOG_PERIODICAL16_LOG = 0x16e,
        DRIVE_LOG_PERIODICAL17_LOG = 0x16f,
        DRIVE_LOG_PERIODICAL18_LOG = 0x170,
        DRIVE_LOG_PERIODICAL19_LOG = 0x171,
        DRIVE_LOG_PERIODICAL20_LOG = 370,
        DRIVE_LOG_PERIODICAL21_LOG = 0x173,
        DRIVE_LOG_PERIODICAL22_LOG = 0x174,
        DRIVE_LOG_PERIODICAL23_LOG = 0x175,
        DRIVE_LOG_PERIODICAL24_LOG = 0x176,
        DRIVE_LOG_PERIODICAL25_LOG = 0x177,
        DRIVE_LOG_PERIODICAL26_LOG = 0x178,
        DRIVE_LOG_PERIODICAL27_LOG = 0x179,
        DRIVE_LOG_PERIODICAL28_LOG = 0x17a,
        DRIVE_LOG_PERIODICAL29_LOG = 0x17b,
        DRIVE_LOG_PERIODICAL30_LOG = 380,
        DRIVE_LOG_PERIODICAL31_LOG = 0x17d,
        DRIVE_LOG_PERIODICAL32_LOG = 0x17e,
        DRIVE_LOG_PERIODICAL33_LOG = 0x17f,
        DRIVE_LOG_PERIODICAL34_LOG = 0x180,
        DRIVE_LOG_PERIODICAL35_LOG = 0x181,
        DRIVE_LOG_PERIODICAL36_LOG = 0x182,
        DRIVE_LOG_PERIODICAL37_LOG = 0x183,
        DRIVE_LOG_PERIODICAL38_LOG = 0x184,
        DRIVE_LOG_PERIODICAL39_LOG = 0x185,
        DRIVE_LOG_PERIODICAL40_LOG = 390,
        DRIVE_LOG_PERIODICAL41_LOG = 0x187,
        DRIVE_LOG_PERIODICAL42_LOG = 0x188,
        DRIVE_LOG_PERIODICAL43_LOG = 0x189,
        DRIVE_LOG_PERIODICAL44_LOG = 0x18a,
        DRIVE_LOG_PERIODICAL45_LOG = 0x18b,
        DRIVE_LOG_PERIODICAL46_LOG = 0x18c,
        DRIVE_LOG_PERIODICAL47_LOG = 0x18d,
        DRIVE_LOG_PERIODICAL48_LOG = 0x18e,
        DRIVE_LOG_PERIODICALEND_LOG = 0x18f,
        /// <summary>
        /// 400 is one past DRIVE_LOG_PERIODICALEND_LOG (399), the highest named id, so a 400-entry
        /// array indexed by id covers every named value.
        /// </summary>
        DRIVE_LOG_EVENT_NUM = 400
    }

    /// <summary>
    /// 12 bytes: time_stamp at 0–7, temperature at 8, cpu_id_payload at 9 and log_id at 10–11; a
    /// ushort id can hold DriveLogEvent values above 255, such as 400.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=1)]
    public struct Dump_Log_Header_5012
    {
        public ulong time_stamp;
        public byte temperature;
        public byte cpu_id_payload;
        public ushort log_id;
    }

    /// <summary>
    /// A single 4-byte value read as one integer; no parts are split out here.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=1)]
    internal struct E13_ValidCount_t
    {
        public uint BitFiled1_UInt32;
    }

    /// <summary>
    /// Offsets: ubCmd 0, ulErrorPCA 1–4, ulErrorFSA 5–8, five status bytes 9–13, 11 reserved bytes
    /// 14–24, 25 bytes in total.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=1)]
    internal struct ERROR_HANDLE_CHECK_STATUS_FAIL_LOG
    {
        public byte ubCmd;
        public uint ulErrorPCA;
        public uint ulErrorFSA;
        public byte ubALURule;
        public byte ubOPT_STS;
        public byte ubSystemAreaLog;
        public byte ubFailStatus;
        public byte ubErrorFrom;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=11)]
        public byte[] ubReserved;
    }

    /// <summary>
    /// One flag byte and four ushorts (1 + 8 = 9) plus 16 reserved bytes give 25; the first five
    /// fields match the start-log layout field for field.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=1)]
    internal struct ERROR_HANDLE_HANDLE_SINGLE_LOG_END_LOG
    {
        public byte ubErrorHandleFlag;
        public ushort uwErrorLogNum;
        public ushort uwEraseErrorCnt;
        public ushort uwGCProgramErrorCnt;
        public ushort uwCopyUnitProgramErrorCnt;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=0x10)]
        public byte[] ubReserved;
    }

    /// <summary>
    /// Shares the 9-byte prefix of the end log, then ubLogType at 9, three ushort units at 10–15,
    /// ulFTL at 16–19 and 5 reserved bytes, 25 in total.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=1)]
    internal struct ERROR_HANDLE_HANDLE_SINGLE_LOG_START_LOG
    {
        public byte ubErrorHandleFlag;
        public ushort uwErrorLogNum;
        public ushort uwEraseErrorCnt;
        public ushort uwGCProgramErrorCnt;
        public ushort uwCopyUnitProgramErrorCnt;
        public byte ubLogType;
        public ushort uwFailUnit;
        public ushort uwGCGRTargetUnit;
        public ushort uwReadErrorTargetUnit;
        public uint ulFTL;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=5)]
        public byte[] ubReserved;
    }

    /// <summary>
    /// Eleven bytes of fields (uwDBTLogNum at 1–2, uwBlockOrder at 5–6) plus 14 reserved bytes make
    /// 25.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=1)]
    internal struct ERROR_HANDLE_MARK_BAD_LOG
    {
        public byte ubErrorHandleFlag;
        public ushort uwDBTLogNum;
        public byte ubBadType;
        public byte ubD1Mark;
        public ushort uwBlockOrder;
        public byte ubChannel;
        public byte ubCEinChannel;
        public byte ubDie;
        public byte ubUserCnt;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=14)]
        public byte[] ubReserved;
    }

    /// <summary>
    /// Flag at 0, seven ushort counters at 1–14, ubCopyBlkUncCnt at 15, uwReducedD3UnitCnt at
    /// 16–17, two single bytes at 18 and 19, and 5 reserved bytes, 25 in total.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=1)]
    internal struct ERROR_HANDLE_PROGRAM_END_LOG
    {
        public byte ubErrorHandleFlag;
        public ushort uwDirectCnt;
        public ushort uwRescueCnt;
        public ushort uwTableFailCnt;
        public ushort uwGRFailCnt;
        public ushort uwInitInfoFailCnt;
        public ushort uwErrorLogNum;
        public ushort uwRUTLayer2Using;
        public byte ubCopyBlkUncCnt;
        public ushort uwReducedD3UnitCnt;
        /// <summary>
        /// This field and the next are declared as byte, so each is one byte wide despite the uw
        /// prefix; the declared type sets the width.
        /// </summary>
        public byte uwReducedD3SLCUnitCnt;
        public byte uwReducedD1UnitCnt;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=5)]
        public byte[] ubReserved;
    }

    /// <summary>
    /// Starts with a ushort instead of a flag byte: uwFailUnit 0–1, three uints 2–13,
    /// uwFailPhysicalPage 14–15, three bytes 16–18, uwRUTLayer2Using 19–20, two bytes 21–22 and 2
    /// reserved bytes, again 25 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=1)]
    internal struct ERROR_HANDLE_PROGRAM_LOG
    {
        public ushort uwFailUnit;
        public uint ulFailUnitEC;
        public uint ulFailBlock;
        public uint ulTargetBlock;
        public ushort uwFailPhysicalPage;
        public byte ubFailLMU;
        public byte ubLogHandlingCnt;
        public byte ubRSMode;
        public ushort uwRUTLayer2Using;
        public byte ubCopyBlkUncCnt;
        public byte OtherFlag;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=2)]
        public byte[] ubReserved;
    }
}
