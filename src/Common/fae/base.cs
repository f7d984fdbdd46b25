/*
 * Declares byte-exact managed mirrors of settings blocks, so raw buffers can be converted to and
 * from these structs with the interop marshaler. Each struct uses sequential layout with Pack = 1.
 * Fields therefore follow declaration order with no padding, and each offset is the sum of the
 * sizes before it. Fixed-length arrays are stored inline through ByValArray, so a default instance
 * carries null arrays that must be allocated to their SizeConst length before the struct is
 * written out. IB_HW_SETTING and IB_VN_SETTING embed other structs whose size is defined
 * elsewhere.
 */
using System;
using System.Runtime;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace fae_tool
{
	/// <summary>
	/// Marshals to 416 bytes: the 4-byte sRRInfo, four inline 100-byte tables, and three reserved
	/// uints (12 bytes).
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct IB_FLH_EXTRA_SETTING
    {
        public uint sRRInfo;
        /// <summary>
        /// Each table takes exactly 100 bytes at a fixed offset; this first one starts at offset 4,
        /// right after sRRInfo.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 100)]
        public byte[] ubRRD1DataTable;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 100)]
        public byte[] ubRRD1AddrTable;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 100)]
        public byte[] ubRRD23DataTable;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 100)]
        public byte[] ubRRD23AddrTable;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public uint[] ulRsv;
    }
	
	/// <summary>
	/// Totals 32 bytes: four single bytes, ushorts at offsets 4 and 6, five bytes ending at offset
	/// 13, then 19 reserved bytes that fill out the block.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct IB_PF_SETTING
    {
        public byte ubBuildDbtMode;
		public byte ubDLMCWithPreformat;
		public byte pf_setting;
		public byte ubRsv3;
		public ushort uwMainGBPerDev;
		public ushort uwSet_Ddr_SizeMB;
		public Byte ubSet_Fla_CePerCh;
		public Byte ubSet_Fla_ChPerDev;
		public Byte ubSet_Fla_CEIntsPerGroup;
		public Byte ubSet_Fla_DieIntsPerCE;
		public Byte ubSet_Fla_PagesPerMultiPage;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 19)]
        public byte[] ubRsv4;
    }

    /// <summary>
    /// After the two embedded structs come 56 bytes: 8-byte groups for clock, timing, flash drive,
    /// DDR and host, most closed off by their own reserved array, and then a 16-byte tail.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct IB_HW_SETTING
    {
        public SPC_SET sSpcSet;
        public CHG_SET sChgSet;
    
        public byte ubSet_Clk_System;
        public byte ubSet_Clk_Security;
        public byte ubSet_Clk_FlashCorrect;
        public byte ubSet_Clk_FlashCore;
        public byte ubSet_Clk_Ddr;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] ubSet_Clk_Rsv;
    
        public byte ubSet_Timing_Enable;
        public byte ubSet_Timing_DqsDelay;
        public byte ubSet_Timing_DdrReadDelay;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public byte[] ubSet_Timing_Rsv;
    
        public byte ubSet_FlaDrv_Enable;
        public byte ubSet_FlaDrv_AleClePads;
        public byte ubSet_FlaDrv_nWenRePads;
        public byte ubSet_FlaDrv_FRdyPads;
        public byte ubSet_FlaDrv_nWpPads;
        public byte ubSet_FlaDrv_DqsPads;
        public byte ubSet_FlaDrv_DataPads;
        public byte ubSet_FlaDrv_nCePads;
    
        public byte ubSet_Ddr_EccBits;
        public byte ubSet_Ddr_Phase;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] ubSet_Ddr_Rsv;
        
        public byte ubSet_Host_GenX;
        public byte ubSet_Host_EnL1SS;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] ubSet_Host_Rsv;

        public byte ubDumpUarToMemory;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 15)]
        public byte[] ubHwSettingRsv;
    }
    /// <summary>
    /// Totals 32 bytes; the reserved arrays close each group on a boundary: 0-7, 8-15, 16-23, 24-27
    /// and 28-31.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct IB_DBG_SETTING
    {
        public byte flash;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
        public byte[] ubRsv0;
        public byte btDbgClrUnSafePwrDwnCntEn;
        public byte ubDbgClrUnSafePwrDwnCntPeriod;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] ubRsv1;
        public byte host;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
        public byte[] ubRsv2;
        public byte btAccpetPrevFW;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] ubRsv3;
        public byte btChkSysTblCRC;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] ubRsv4;
    }
    /// <summary>
    /// Marshals to 64 bytes: the five uints fill offsets 0-19, ulAutoCheckReadPeriod lands at
    /// offset 52, and ubRsv7 closes the block at 64.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct IB_FW_SETTING
    {
        public uint sFlashSet;
        public uint sFtlSet;
        public uint sHostSet;
        public uint sGpioSet;
        public uint sOthers;

        public byte ubAvailableSpareThreshold;
        public byte ubRsv4;
        public byte ubGCMode;
        public byte ubSet_Fla_UserEccBitsTh;
        public byte ubSet_Fla_TableEccBitsTh;

        public byte ubSet_Ftl_WL_TableECDelta;
        public byte ubSet_Ftl_WL_UserECDelta;
        public byte ubSet_Ftl_WP_SpareUnitTh;
        public byte ubSet_Ftl_SSW_SizeGB;
        public byte ubSet_Ftl_SLLMode;

        public byte ubSet_Host_DetoMs;
        public byte ubSet_Smart_FixTempValue;
        public byte ubSet_I2C_Addr;
        public byte ubSet_LPM_CeBusyCntPerCh;
        public byte ubSet_LPM_CeBusyCntPerDev;
        public byte ubRsv6;
        /// <summary>
        /// SizeConst counts elements, not bytes, so each two-element ushort array takes 4 bytes;
        /// these two sit at offsets 36 and 40.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public UInt16[] uwSet_LPM_CeDelayCnt;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public UInt16[] uwSet_LPM_CmdDelayCnt;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] ubSet_LPM_TempLevel;
        public byte ubHostMaxDataTransferSize;
        public byte ubPowerOnDelayOfLowPower_Sec;
        public UInt16 uwPS0TimerThreshold;
        public uint ulAutoCheckReadPeriod;
        public byte ubReadReatryLoopCnt;
        public byte ubErrBitForReadDisturb;
        public byte ubGetUnitStrategy;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public byte[] ubRsv7;
    }
    /// <summary>
    /// Under the default Ansi character set, each char of the 8-element array at the start marshals
    /// as one byte, so it takes 8 bytes, not 16.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct IB_VN_SETTING
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public char[] u8bNorroNiaE7Mark;//[8];
        public VN_SET sVNSet;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] ubIEEEOuiIdtf;
        public UInt16 uwVID;
        public UInt16 uwSSVID;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] ubFwRevision;//[8];
        /// <summary>
        /// Four ushorts make 8 bytes here, and the 31-element array below takes 62.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public UInt16[] uwWorldWideName;//[4]
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 31)]
        public UInt16[] uwVenderSpecArray;//[31]
        public UInt16 uwCompanyID;
        public UInt16 uwVendorID;
        public UInt16 uwDeviceID;
        /// <summary>
        /// Serial and model number buffers are a fixed 20 and 40 bytes with no length field, so a
        /// shorter value still has to be held in a full-length array.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public byte[] ubSerialNumber;//[20]
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 40)]
        public byte[] ubModelNumber;//[40]
    }
}
