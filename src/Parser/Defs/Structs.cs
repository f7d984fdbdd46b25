using System;
using System.Runtime.InteropServices;

namespace fae_tool {

#pragma warning disable CS0169
/// <summary>
/// The whole record is 4096 bytes. Pack = 1 stops the runtime from inserting padding, so every
/// field sits at the exact byte offset the raw buffer uses. Bytes 0..511 hold only Header, the
/// version byte and a reserve, and the named fields start at 512.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct RMA_DATA_5012
{
    /// <summary>
    /// Every SizeConst here is part of the byte layout, and changing one shifts every later field.
    /// In default(RMA_DATA_5012) these arrays are null. They must be allocated at exactly SizeConst
    /// length before Marshal.StructureToPtr is called.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValArray, SizeConst=5)]             public Byte[] Header;
    public Byte   RMA_Debug_Info_Version;
    /// <summary>
    /// 6 + 506 = 512, so FW_Name starts at offset 512.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValArray, SizeConst=506)]           public Byte[] rsvd_6_511;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst=12)]            public Byte[] FW_Name;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst=10)]            public Byte[] IC_Type;
    /// <summary>
    /// This field sits at offset 534 (512 + 12 + 10), which is not 8-byte aligned. It only stays
    /// there because of Pack = 1.
    /// </summary>
    public UInt64 User_Capacity;
    public Byte   CE_Number;
    public Byte   Bit_Per_Die;
    public Byte   Page_Size;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst=8)]             public Byte[] Flash_ID;
    public Byte   CH_Number;
    public UInt32 DDR_Size;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst=40)]            public Byte[] Model_Name;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst=20)]            public Byte[] Serial_Number;
    public UInt16 Form_Factor;
    public Byte   SMART_Customer;
    public Byte   Build_FAT_Table;
    public UInt64 Total_Early_Bad_Block_Count;
    public UInt64 Total_Later_Bad_Block_Count;
    public UInt64 ECC_Count;
    public UInt32 CRC_Count;
    public UInt32 Average_Erase_Count;
    public UInt32 Max_Erase_Count;
    public Byte   Write_Protect;
    public Byte   Industrial_Spec;
    public Byte   Flash_Process_Asc1;
    public Byte   Flash_Process_Asc2;
    public Byte   Flash_Process_Numeric;
    public Byte   Flash_Process_Asc3;
    public Byte   Plane_Number;
    public Byte   Die_Number_per_CE;
    public UInt16 Block_Per_CE;
    public UInt16 Block_Size;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst=8)]             public Byte[] Controll_Lot;
    public UInt16 Assert_Number;
    public Byte   VT_Fail_Log_PTR;
    public UInt64 Total_Erase_Count_D1;
    public UInt64 Total_Erase_Count;
    public UInt32 Program_Fail_Count_D1;
    public UInt32 Program_Fail_Count_D2D3;
    public UInt64 Mark_Bad_Count;
    public UInt64 Power_On_Time_Minute;
    public UInt64 Power_Cycle_Count;
    public UInt64 FW_Update_Count;
    public UInt32 Write_CRC_Count;
    public UInt32 Read_CRC_Count;
    public UInt32 DDR_Error_Log_Count;
    public Byte   LBA_Data_Size;
    public UInt64 Namespace_Size;
    public UInt64 Device_Capacity;
    public UInt64 NANA_Write_Sector; //total host write sector count
    public UInt32 Read_Later_Bad_Block_Count;
    public UInt32 Program_Later_Bad_Block_Count;
    public UInt32 Erase_Later_Bad_Block_Count;
    public UInt32 Read_Retry;
    public UInt32 Copy_ECC;
    public Byte   Host_LRW_CRC;
    public Byte   Host_AXI_Error;
    public UInt32 Host_Read_Ecc_Count;
    public UInt32 Pre_Average_Erase_Count;
    public Byte   E12_IC_Version;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst=16)]            public Byte[] WorkingOrder;
    public UInt32 Read_Flash_UNC_Retry_Fail_Count_D2D3;
    public UInt32 RAID_ECC_Recovery_Success_Count_D2D3;
    public UInt32 RAID_ECC_Recovery_Fail_Count_D2D3;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst=128)]           public Byte[] CE_RAID_ECC_Count;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst=128)]           public Byte[] CE_Softbit_Retry_Count;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst=128)]           public Byte[] CE_Hardbit_Retry_Count;
    public Byte   Bank_Number;
    public UInt32 Total_Softbit_Retry_Count;
    /// <summary>
    /// Embedded inline at offset 1222 (1218 + 4), and it takes 128 bytes.
    /// </summary>
    public RMA_DATA_5012_Host_Check Host_Check;
    public UInt32 Total_Hardbit_Retry_Count;
    public UInt32 Thermal_Protect_Count;
    public UInt32 Current_Recovery_Count;
    /// <summary>
    /// This reserve ends at offset 1535, so Remain_Spare_Uint lands at 1536. If fields above are
    /// added, removed or resized, this count must change by the same number of bytes.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValArray, SizeConst=174)]           public Byte[] rsvd_1358_1535;
    public UInt16	Remain_Spare_Uint;
    public UInt32 Host_AXI_Error_Persistent_Count;
    public Byte   Host_PCIe_AXI_Error_Count;
    public Byte   Program_E2E_Count;
    public Byte   Program_ENC_Count;
    public UInt64 FIP_Timeout_Count;
    public UInt32 Previous_Max_Erase_Count;
    public UInt64 CE_Bit_Map;
    public UInt64 Fail_CE_Bit_Map;
    /// <summary>
    /// 1573 + 2523 = 4096, the end of the record.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValArray, SizeConst=2523)]          public Byte[] rsvd_1573_4095;
}
/// <summary>
/// 128 bytes, used only as RMA_DATA_5012.Host_Check. The numbers in the Rsv_ names are offsets
/// within RMA_DATA_5012, not within this struct. For example, Rsv_1226_1227 is at 1222 + 4.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct RMA_DATA_5012_Host_Check
{
public UInt16	CMGR_FCQ_SRAM_ERR;
public UInt16	CMGR_TCQ_SRAM_ERR;
public UInt16	Rsv_1226_1227;
public UInt16	CMGR_CMGRBUF_SRAM_ERR;
public UInt16	CMGR_Z0_INFO_BUF_SRAM_ERR;
public UInt16	CMGR_PNIDX_BUF_SRAM_ERR;
public UInt16	CMGR_ERRLOG_BUF_SRAM_ERR;
public UInt16	CMGR_Z0_RLBNBUF_SRAM_ERR;
public UInt16	CMGR_Z1_RLBNBUF_SRAM_ERR;
public UInt16	Rsv_1240_1241;
public UInt16	NFE_WCH_SRAM_ERR;
public UInt16	Rsv_1244_1245;
public UInt16	NFE_RCH_SRAM_ERR;
public UInt16	NFE_PNSRAM_ERR;
public UInt16	WR_PRP_RESP_ERR;
public UInt16	RD_PRP_RESP_ERR;
public UInt16	NFE_W_CMD_ERR;
public UInt16	NFE_R_UNC_ERR;
public UInt16	NFE_R_CMD_ERR;
public UInt16	NVME_NFE_CMGR_FSM_ERR;
public UInt16	NVME_NFE_NL0_FSM_ERR;
public UInt16	NVME_NFE_NL1_FSM_ERR;
public UInt16	NL_W_ABN_ADDR;
public UInt16	NL_S0_WDERR;
public UInt16	NL_S1_WDERR;
public UInt16	NL_M0_RDERR;
public UInt16	Rsv_1274_1275;
public UInt16	NL_M0_AXIW_ERR;
public UInt16	NL_M1_AXIW_ERR;
public UInt16	NL_M0_AXIR_ERR;
public UInt16	NL_M1_AXIR_ERR;
public UInt16 invalid_SQ_doorbell_value;
public UInt16 invalid_CQ_doorbell_value;
public UInt16 invalid_SQ_number;
public UInt16 invalid_CQ_number;
public UInt16 w_sram_err_cnt;
public UInt16 r_sram_err_cnt;
public UInt16 r_axi_err_cnt;
public UInt16 r_e3d_cnt;
public UInt16 w_axi_err_cnt;
public UInt16 bresp_axi_err_cnt;
/// <summary>
/// Sits at offset 1304 of the outer record, after 41 two-byte counters.
/// </summary>
[MarshalAs(UnmanagedType.ByValArray, SizeConst= 16)] public Byte[] NVMe_FW_Error;
public UInt16 perst_r_cnt;
public UInt16 phy_rev;
public UInt16 dll_bad_tlp;
public UInt16 dll_bad_dllp;
public UInt16 dll_rev;
public UInt16 tl_ecrc;
public UInt16 tl_malf;
/// <summary>
/// The only 4-byte field in this struct, at outer offset 1334. Changing its width would move every
/// field after it, and Total_Hardbit_Retry_Count too.
/// </summary>
public UInt32 PCIe_Recovery_Count_total;
public UInt16 nvme_timeout_cnt;
public UInt16 wc_flush_timeout_cnt;
public UInt16 internal_temp_max;
public UInt16 internal_temp_min;
public UInt16 external_temp_max;
public UInt16 external_temp_min;

};
/// <summary>
/// Like the other SATA_, SAVE_ and STANDBY_ log structs whose members are all shown, this one adds
/// up to 25 bytes. Their trailing reserves pad each one to that size.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
unsafe struct SATA_ERROR_HANDLE_LOG
{
public byte BitFiled1_Byte;
public byte ubErrorStatus;
public byte ubErrorCode;
public byte ubErrorNCQTag;
public byte ubErrorDevice;
public UInt32 ulSActive;
public UInt16 uwErrorNLB;
/// <summary>
/// Three ushorts are 6 bytes, which puts uoErrorSLBA at offset 11 and ends the struct at 25.
/// </summary>
[MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
public UInt16[] uwReserve;
public UInt64 uoErrorSLBA;
}
[StructLayout(LayoutKind.Sequential, Pack = 1)]
unsafe struct SATA_INTERRUPT_EVENT_LOG
{
public byte BitFiled1_Byte;
public UInt32 ulLongestCmdTime;
public UInt32 ulLongestCmdLBA;
public UInt32 ulFTLFlag;
public UInt32 ulInterruptFlag;
public UInt32 ulErrorEventFlag;
public UInt16 uwNCQErrorInfo;
public byte   ubOutStandingCmdCnt;
public byte   ubLongestCmdOPCode;
}
[StructLayout(LayoutKind.Sequential, Pack = 1)]
unsafe struct SATA_NRW_CMD_LOG
{
public byte ubState;
public byte ubOPCode;
public byte ubFeature;
public byte ubFeature_Exp;
public byte ubSectorCnt;
public byte ubSectorCnt_Exp;
public byte ubLBA_L;
public byte ubLBA_M;
public byte ubLBA_H;
public byte ubLBA_L_Exp;
public byte ubLBA_M_Exp;
public byte ubLBA_H_Exp;
public byte ubDevice;
public byte ubControl;
public byte BitFiled1_Byte;
public byte ubResult;
public byte ubSendD2H;
public byte ubErrorCase;
[MarshalAs(UnmanagedType.ByValArray, SizeConst=3)]
public Byte[] ubReserve;
/// <summary>
/// The 21 bytes before this member are fixed. The total size of this struct depends on
/// fw_allocate_buffer_t.
/// </summary>
public fw_allocate_buffer_t NRWBufMgr;

}
[StructLayout(LayoutKind.Sequential, Pack = 1)]
unsafe struct SATA_RESET_FLOW_LOG
{
public byte ubState;
public UInt16 uwAPUFreeCnt;
public byte ubFIPGroupIndex;
public byte ubFWGroupIdx;
public byte ubFWReserveGroupIdx;
/// <summary>
/// Pads 6 bytes of fields up to 25.
/// </summary>
[MarshalAs(UnmanagedType.ByValArray, SizeConst = 19)]
public Byte[] uwReserve;

}
[StructLayout(LayoutKind.Sequential, Pack = 1)]
unsafe struct SAVE_INIT_INFO_LOG
{
public UInt32 ulFTL;
public UInt32 ulStartPlaneIdx;
public UInt16 uwInfoUnit;
public UInt16 uwPlanesNeeded;
public UInt16 uwGCPlanesNeeded;
public byte ubInitInfoState;
public byte ubLoadInitInfoIsGCMode;//load init info is on GC or not

public byte ubGCBuildGCSAStandbyState;
public byte ubGCCopyDataStandbyState;
public byte ubGCInsertGCSAStandbyState;
public byte ubGCBackupGCSAStandbyState;
[MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
public Byte[] ubReserved;

}
/// <summary>
/// 4 bytes. SDLL_CH_CE_t holds 4 of these (16 bytes), SDLL_CH_t holds 8 of those (128 bytes), and
/// SDLL_t holds two SDLL_CH_t (256 bytes).
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct SDLL_CH_CE_MIN_MAX_t
{
public ushort uwMinValue;
public ushort uwMaxValue;
}
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct SDLL_CH_CE_t
{
/// <summary>
/// Both array lengths are fixed by the layout. Indexing is outer [0..7], then inner [0..3].
/// </summary>
[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
public SDLL_CH_CE_MIN_MAX_t[] uwSDLL_Value_R_CH;
}
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct SDLL_CH_t
{
[MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
public SDLL_CH_CE_t[] SDLL_Value_R_CH;
}
/// <summary>
/// 32 bytes: 8 read values, then 8 write values.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct SDLL_GP_t
{
[MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
public ushort[] uwSDLL_Value_R_Bank;
[MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
public ushort[] uwSDLL_Value_W_Bank;
}
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct SDLL_t
{
public SDLL_CH_t SDLL_Value_R;
public SDLL_CH_t SDLL_Value_W;
}
/// <summary>
/// 28 bytes, laid out as the NVMe device self-test result entry. poh starts at offset 4 and
/// failing_lba at 16, both unaligned under Pack = 1.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct SELF_TEST_RESULT
{
public byte status;
public byte segment_number;
public byte valid_info;
public byte rsv;
public ulong poh;
public uint nsid;
public ulong failing_lba;
public byte status_code_type;
public byte status_code;
public ushort vendor_spec;
}
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct SPC_SET
{
public uint spc_set;
}
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct SPEED_SUPPORT
{
public byte speed_support;
}
/// <summary>
/// 512 bytes, laid out as the NVMe SMART / Health Information log page. The 16-byte counters are
/// 128-bit little-endian values with no matching primitive, so they are kept as raw bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct STANDARD_SMART
{
public byte CriticalWarning;
/// <summary>
/// Offset 1, unaligned. NVMe reports this temperature in Kelvin.
/// </summary>
public ushort CompositeTemperature;
public byte AvailSpare;
public byte AvailSpareThreshold;
public byte PercentageUsed;
[MarshalAs(UnmanagedType.ByValArray, SizeConst = 26)]
public byte[] reserved1;
[MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
public byte[] DataUnitRead;
[MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
public byte[] DataUnitWrite;
[MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
public byte[] HostRdCmds;
[MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
public byte[] HostWTCmds;
[MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
public byte[] CntlrBusyTime;
[MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
public byte[] PowerCycle;
[MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
public byte[] PowerOnHours;
[MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
public byte[] UnsafeShutdowns;
[MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
public byte[] MediaErr;
[MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
public byte[] NumOfErrInfoLogEntries;
/// <summary>
/// The 16-byte counters start at 32 and end at 192, so this field is at offset 192.
/// </summary>
public uint WarningCompositeTemperatureTimeMins;
public uint CriticalCompositeTemperatureTimeMins;
public ushort TemperatureSensor1;

public ushort TemperatureSensor2;

public ushort TemperatureSensor3;

public ushort TemperatureSensor4;

public ushort TemperatureSensor5;

public ushort TemperatureSensor6;

public ushort TemperatureSensor7;

public ushort TemperatureSensor8;

public uint Thermal_Management_Temperature_1_Transition;

public uint Thermal_Management_Temperature_2_Transition;

public uint Total_Time_For_Thermal_Management_Temperature_1;

public uint Total_Time_For_Thermal_Management_Temperature_2;
/// <summary>
/// 232 + 280 = 512.
/// </summary>
[MarshalAs(UnmanagedType.ByValArray, SizeConst = 280)]
public byte[] reserved2;
}
[StructLayout(LayoutKind.Sequential, Pack = 1)]
unsafe struct STANDBY_DOING_TIME_OVER_ONE_SECOND_LOG
{
public byte ubStandbyState;
public UInt32 ulFTL;
public byte ubGCState;
public byte ubGCLoadPTEState;
public byte ubGCBuildGCSAState;
public byte ubGCCopyDataState;
public byte ubGCBackupGCSAState;
public byte ubGCInsertGCSAState;
public byte ubWLState;
public byte ubWLCopyDataState;
public UInt32 ulWLCopyDataPlanePtr;
public byte ubReadVerifyState;
public UInt32 ulReadVerifyPlanePtr;
public byte ubBGState;
public byte ubTableUpdateState;
public byte ubTableGCState;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
unsafe struct STANDBY_FILL_SHARE_PAGE_LOG
{
public UInt16 uwGRUnit;
public UInt32 ulGRPlaneIdx;
[MarshalAs(UnmanagedType.ByValArray, SizeConst = 19)]
public Byte[] ubReserved;
}
[StructLayout(LayoutKind.Sequential, Pack = 1)]
unsafe struct STANDBY_WAIT_ALL_CMD_DONE_LOG
{
public byte ubState;
public byte ubOutstandingCmdCnt;
public byte ubNRWQueueCnt;
public byte BitFiled1_Byte;
public byte ubNRWOpCode;
public UInt32 ulFTLFlag;
public UInt16 uwWLBQuotaCnt;
public UInt16 uwRLBQuotaCnt;
public UInt16 uwDelayTime;
public UInt16 uwAPULockStatus;
public UInt32 ulLongestCMDTime;
public UInt32 ulFreeUnitCnt;
}
[StructLayout(LayoutKind.Sequential, Pack = 1)]
unsafe struct STANDBY_WAIT_FTL_LOG
{
public UInt32 ulFTL;
public UInt64 uoReserved;
public byte ubBG;
public byte ubReadVerifyNowDoingEvent;
public byte WaitFTL;
[MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
public Byte[] ubReserved;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
unsafe struct STANDBY_WAIT_FTL_TABLE_UPDATE_DOING_EVENT_LOG
{
public TableEventForDriveLog_t TableUpdateDoingEvent;
}
[StructLayout(LayoutKind.Sequential, Pack = 1)]
unsafe struct STANDBY_WAIT_WRITE_FIFO_EMPTY_LOG
{
public UInt32 ulFTL;
public UInt32 ulNeedCopyGCSAPlaneCnt;
public UInt32 ulNeedCopyGCTablePlaneCnt;
public UInt16 uwAPURemain4KCnt;
public UInt16 uwAPUFWCmdRemain4KCnt;
public UInt16 uwWLBLength;
[MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
public Byte[] ubReserved;
}
/// <summary>
/// 512 bytes. With the default Ansi CharSet, each char in a ByValArray marshals as one byte, so sn,
/// mn and fr take 20, 40 and 8 bytes. rsv_87 then really sits at offset 87. Switching to Unicode
/// would double those arrays and shift everything after them.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct BRIBELIX_INFO
{
[MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
public char[] sn;
[MarshalAs(UnmanagedType.ByValArray, SizeConst = 40)]
public char[] mn;
[MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
public char[] fr;
[MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
public byte[] controller_id;
public byte ce_number;
public byte over_provision;
public byte reduced_lane;
public byte pcie_versions;
public uint pcie_vid_pid;
public byte gen1_amplitude;
public byte gen2_amplitude;
public byte gen3_amplitude;
public byte rsv_87;
public ushort gen1_emphasis_0p;
public ushort gen1_emphasis_1p;
[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
public ushort[] gen2_emphasis_0p;
[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
public ushort[] gen2_emphasis_1p;
/// <summary>
/// 42 ushorts is 84 bytes each, so these two arrays end at offset 268.
/// </summary>
[MarshalAs(UnmanagedType.ByValArray, SizeConst = 42)]
public ushort[] gen3_emphasis_0p;
[MarshalAs(UnmanagedType.ByValArray, SizeConst = 42)]
public ushort[] gen3_emphasis_1p;
public ushort background_media_scan_eot_threshold;
public ushort minimun_spare_block_for_eol;
public byte later_bad_threshold;
public byte eol_behavior;
public byte apst_disable;
public byte ps3_ps4_disable;
public byte unc_err_behavior;
public byte das_led_resistor_setting;
public byte tt_lower_bound;
public byte tt_trigger_point;
public byte tt_upper_bound;
public byte tt_upper_bound2;
public byte tt_delay_gap;
/// <summary>
/// The fields before this reserve end at 283, and 283 + 229 = 512.
/// </summary>
[MarshalAs(UnmanagedType.ByValArray, SizeConst = 229)]
public byte[] rsv;
}
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct SYSTEM_INFO_5007
{
public FLH_INFO       sFlhInfo;
public DDR_INFO       sDdrInfo;
public HOST_INFO      sHostInfo;
public FTL_INFO       sFtlInfo;
public DEV_INFO       sDevInfo;
public FLH_ERR_INFO   sFlhErrInfo;
}
/// <summary>
/// The char arrays here also marshal at one byte per element under the default Ansi CharSet.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct SYSTEM_INFO_5008
{
public FLASH_CONFIGURATION flash_conf;
public FLASH_SETTING flash_set;
public SYSTEM_SETTING system_set;
public TABLE_ADDRESS table_address;
public RDT_INFORMATION rdt_info;
[MarshalAs(UnmanagedType.ByValArray, SizeConst = 49)]
public byte[] rsv3;
public byte ocm_read;
public uint original_ce_bitmap;
[MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
public byte[] ib_table_info;
[MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
public char[] controller_id;
[MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
public char[] controller_ic_version;
[MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
public byte[] fw_version;
public OUTPUT_SIZE out_size; //< size of retrieved data
[MarshalAs(UnmanagedType.ByValArray, SizeConst = 36)]
public byte[] rsv;
public SYSTEM_STATUS_LOG system_sta_log;
[MarshalAs(UnmanagedType.ByValArray, SizeConst = 512)]
public byte[] total_read_retry_execution_count;
[MarshalAs(UnmanagedType.ByValArray, SizeConst = 512)]
public byte[] total_read_retry_iteration_count;
[MarshalAs(UnmanagedType.ByValArray, SizeConst = 512)]
public byte[] total_raid_recovery_execution_count;
public DDR_LOG ddr_log;
[MarshalAs(UnmanagedType.ByValArray, SizeConst = 1024)]
public byte[] rsv2;
}
/// <summary>
/// Members follow the on-device sector order given in the trailing comments.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct SYSTEM_INFO_5012
{
public COMMON_INFO0_5012 common_info0_content;        // Sector 0.
public COMMON_INFO1_5012 common_info1_content;        // Sector 1.
/// <summary>
/// This reserve fills all 512 bytes of sector 2, so the members after it keep their sector
/// positions.
/// </summary>
[MarshalAs(UnmanagedType.ByValArray, SizeConst = 512)]
public byte[] rsvd_nvme;                              // Sector 2.
public NAND_INFO0_5012 nand_info0_content;            // Sector 3.
public NAND_INFO1_5012 nand_info1_content;            // Sector 4.
public NAND_INFO2_5012 nand_info2_content;            // Sector 5.
public DDR_INFO_5012 ddr_info_content;                // Sector 6.
public FW_UPGRADE_HISTORY_INFO_5012 fw_upgrade_history_info_content; // Sector 7.
}
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct SYSTEM_INFO_5013
{
public Sector_0_CommomInfo_t Sector0_Info;
public Sector_1_CommomInfo_t Sector1_Info;
public Sector_2_NVMEInfo_t Sector2_nvme_Info;
public Sector_3_NANDInfo_1_t Sector3_Info;
public Sector_4_NANDInfo_2_t Sector4_Info;
public Sector_5_NANDInfo_3_t Sector5_Info;
public Sector_6_EfuseInfo_t Sector6_Info;
public Sector_7_FWUpdateHistoryInfo_t Sector7_Info;
}

/// <summary>
/// 72 bytes. ddr_total_size starts at offset 12 and wp_result at 56.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct SYSTEM_SETTING
{
public ushort cpu_clock;
public ushort security_ip__clock;
public ushort flash_clock;
public ushort ddr_clock;
public byte   ddr_bit_width;
public byte   ddr_rank_number;
public byte   ddr_rank_size;
public byte   rsv;
public uint ddr_total_size;
public uint ddr_zone1_base;
public uint ddr_zone1_size;
public uint ddr_zone2_base;
public uint ddr_zone2_size;
public uint ddr_zone3_base;
public uint ddr_zone3_size;
[MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
public byte[] rsv2;
public uint wp_result;
public uint flash_error_bit_map;   
[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
public byte[] rsv3;
public byte flh_clock_write_533_enable;
public byte fw_rebuild_fail_mark;
public ushort fw_assert_code;
public ushort fw_error_condition;         
}
/// <summary>
/// 32 bytes. write_buffer_size sits at offset 22 and mp_capability at 24.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct SYSTEM_SETTING_5012
{   
    public UInt16 cpu_clock;
    public UInt16 sys_clock;        /* MC, for bus */
    public UInt16 security_ip_clock;/* Security IP */
    public Byte   rd_clk_ref;
    public Byte   wr_clk_ref;
    public UInt16 ddr_clock;        /* DDR */
    public Byte   ddr_bit_width;    /* DDR bit width */
    public Byte   ddr_rank_number;  /* DDR rank number */
    public Byte   ddr_rank_size;    /* DDR rank size */
    /// <summary>
    /// The numbers in this comment are raw ddr_type values.
    /// </summary>
    public Byte   ddr_type;         /* DDR type, 5: DDR3, 7:mDDR, 8: mLPDDR4 */
    public Byte   ddr_rank_bitmap;  /* DDR rank bitmap. bit N = 1, rank N exist */
    public Byte   form_factor;
    public UInt32 ddr_total_size;   // DDR total size. 

    public Byte   ce_semaphore_number;   // CE semaphore number for R/W/E.
    public Byte   controller_type; // controller type
    public UInt16 write_buffer_size; // Write Buffer Size, in MBytes
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
    public Byte[] mp_capability;  // B0[31:28], B1[27:24], B2[23:20], B3[19:16]. Each field size is 4 bits.
}
}
