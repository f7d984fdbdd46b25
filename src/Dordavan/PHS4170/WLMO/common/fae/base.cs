/*
 * Defines fixed-layout records named as host NVMe and PCIe logs, so raw bytes can be read into
 * named fields with the interop marshaler. Checked field by field, each record marshals to exactly
 * 25 bytes under Pack = 1. That is one leading byte followed by 24 bytes of payload, which leaves
 * the multi-byte fields at unaligned offsets such as 1 or 5. The PCIe PART1 records share one
 * shape: an event index, a temperature, reserved words, link speed and a recovery counter. The
 * PART2 records share another: a leading byte, five error status words and a reserved word.
 * Reserved arrays are part of the layout and keep every record at the common length.
 */
using System.Runtime;
using System.Runtime.InteropServices;
using System.Windows.Forms;
namespace fae_tool
{
    /// <summary>
    /// Totals 25 bytes: four bytes, two opcode bytes, ulFTLFlag at offset 6, a one-byte
    /// ubWLBQuotaCnt, three ushorts from offset 11, then uints at 17 and 21. The WLB count is one
    /// byte here but a ushort in the shutdown, NSSR and write-protect records, so offsets cannot be
    /// copied across.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct HOST_NVME_CCEN1TO0_LOG
    {
        public byte  ubState;
        public byte  ubOutstandingCmdCnt;
        public byte  ubNRWQueueCnt;
        
        /// <summary>
        /// Sits at offset 3, the same position it has in the shutdown, NSSR and write-protect
        /// records, so the first four bytes line up across all four.
        /// </summary>
        public byte  BitFiled1_Byte;

        public byte  ubNRWOpCode;
        public byte  ubLongestCmdOpcode;
        /// <summary>
        /// Starts at offset 6, one byte later than in the other state records, because two opcode
        /// bytes precede it here.
        /// </summary>
        public uint  ulFTLFlag;
        
        public byte  ubWLBQuotaCnt;
        public ushort  uwRLBQuotaCnt;
        public ushort  uwDelayTime;
        public ushort  uwAPULockStatus;
		
        public uint ulLongestCMDTime;
        public uint  ulFreeUnitCnt;
    };
	
	/// <summary>
	/// 25 bytes: one reserved byte, read and write error words at offsets 1 and 5, four opcode and
	/// tag bytes from offset 9, ulFTLFlag at 13, and 8 reserved bytes from 17.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct HOST_NVME_CMD_ERROR_INTERRUPT_LOG
    {
        public byte  ubReserved0;
        public uint ulReadCmdError;
        public uint ulWriteCmdError;

        public byte ubWriteOpCode;
        public byte ubWriteCTag;
        public byte ubReadOpCode;
        public byte ubReadCTag;
        
        public uint   ulFTLFlag;
        
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] ubReserved1;
       
    };
    /// <summary>
    /// Five leading bytes put the 8-byte uoErrorLBA at offset 5, and the three command dwords
    /// follow at 13, 17 and 21, ending at 25.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct HOST_NVME_CMD_ERROR_LOG
    {
        public byte ubCTag;                  
        public byte ubOpCode;                
        public byte ubSC;
        public byte ubSCT;
       
        public byte   BitFiled1_Byte;
        
        public ulong uoErrorLBA;
        public uint  ulDW10;
        public uint  ulDW11;
        public uint  ulDW12;
    };
	/// <summary>
	/// Three uints at offsets 1, 5 and 9 are followed by ulReserved1, which is a byte array despite
	/// its prefix, so it adds 12 bytes, not 12 uints.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct HOST_NVME_HOST_RDY_TIME
    {
        public byte  ubReserved0;
        
        public uint ulHostRdyTime;
        public uint ulHostEvtMaxS;
        public uint ulFTL;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public byte[] ulReserved1;
    };
    /// <summary>
    /// Four ushorts fill offsets 5 to 12, ulInternalError sits at 13 and ulCmgrSramError at 17, and
    /// four reserved bytes bring the record to 25.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct HOST_NVME_NL_AER_FATAL_ERROR_LOG
    {
        public byte  ubReserved0;
        
        public uint ulNLError;
        
        public ushort uwInvalidSQDBValue;
        public ushort uwInvalidCQDBValue;
        public ushort uwInvalidSQDBReg;
        public ushort uwInvalidCQDBReg;
        public uint ulInternalError;
        
        public uint ulCmgrSramError;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] ubReserved1;

    };
    /// <summary>
    /// Has the same layout for its first 15 bytes as the NSSR and write-protect records. The two
    /// single-byte bitmaps at 15 and 16 take the place of their uwReserved3, so uwAPULockStatus
    /// stays at offset 17 in all three.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct HOST_NVME_NORMAL_SHUTDOWN_LOG
    {
        public byte  ubState;
        public byte  ubOutstandingCmdCnt;
        public byte  ubNRWQueueCnt;
        
        public byte  BitFiled1_Byte;

        public byte  ubNRWOpCode;
        
        public uint  ulFTLFlag;
        public ushort  uwWLBQuotaCnt;
        public ushort  uwRLBQuotaCnt;
        public ushort  uwDelayTime;
        public byte  ubSQValidBitmap;
        public byte  ubCQValidBitmap;
        public ushort  uwAPULockStatus;
		
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public ushort[] uwReserved4;
    };

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct HOST_NVME_NSSR_LOG
    {
        public byte  ubReserved;
        public byte  ubOutstandingCmdCnt;
        public byte  ubNRWQueueCnt;
        
        public byte  BitFiled1_Byte;

        public byte  ubNRWOpCode;
        public uint  ulFTLFlag;
        public ushort  uwWLBQuotaCnt;
        public ushort  uwRLBQuotaCnt;
        public ushort  uwDelayTime;
        /// <summary>
        /// Fills offsets 15-16 so that uwAPULockStatus lands at 17, matching the shutdown record.
        /// </summary>
        public ushort uwReserved3;
        
        public ushort  uwAPULockStatus;
        
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public ushort[] uwReserved4;
    };
    /// <summary>
    /// The error LBA is a 4-byte uint at offset 1, and SizeConst (1*20) is a constant expression
    /// giving 20 reserved bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct HOST_NVME_R_UNC_INTERRUPT_LOG
    {
        public byte ubErrNsid;
        public uint ulErrLba;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (1*20))]
        public byte [] ubReserved0;
    };
    /// <summary>
    /// Field for field the same layout and names as HOST_NVME_NSSR_LOG, so the two differ only in
    /// type.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct HOST_NVME_WRITE_PROTECT_EVENT_LOG
    {
        public byte  ubReserved;
        public byte  ubOutstandingCmdCnt;
        public byte  ubNRWQueueCnt;
        
        public byte  BitFiled1_Byte;

        public byte  ubNRWOpCode;
        public uint  ulFTLFlag;
        public ushort  uwWLBQuotaCnt;
        public ushort  uwRLBQuotaCnt;
        public ushort  uwDelayTime;
        public ushort uwReserved3;
        public ushort  uwAPULockStatus;
		
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public ushort[] uwReserved4;
    };

    /// <summary>
    /// After the event index byte, two status words at offsets 1 and 5 precede four address words
    /// at 9, 13, 17 and 21.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct HOST_PCIE_AXI_SLAVE_RD_ERR_ADDR
    {
        public byte ubHostEventIdx;
        public uint ulAerrUncorSts;
        public uint ulPldaLocalSts;
        /// <summary>
        /// Each slave address is split into low and high 32-bit words; the full value is (high
        /// &lt;&lt; 32) | low, so high 0x1 and low 0x2000 give 0x100002000.
        /// </summary>
        public uint ulaxiSlv0RdAddrL;
        public uint ulaxiSlv0RdAddrH; // PCIe AXI Slave 0 Read Error Address High DW
        public uint ulaxiSlv1RdAddrL; // PCIe AXI Slave 1 Read Error Address Low DW
        public uint ulaxiSlv1RdAddrH;
    };
	/// <summary>
	/// Same layout as the read-error record, with write-error addresses in the last four words.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct HOST_PCIE_AXI_SLAVE_WR_ERR_ADDR
    {
        public byte ubHostEventIdx;
        public uint ulAerrUncorSts;
        public uint ulPldaLocalSts;
        public uint ulaxiSlv0WrtAddrL; //PCIe AXI Slave 0 Write Error Address Low DW
        public uint ulaxiSlv0WrtAddrH; // PCIe AXI Slave 0 Write Error Address High DW
        public uint ulaxiSlv1WrtAddrL; // PCIe AXI Slave 1 Write Error Address Low DW
        public uint ulaxiSlv1WrtAddrH;
    };

    /// <summary>
    /// Same layout as the rising record: index, temperature and a reserved uint, then two reserved
    /// ulongs (16 bytes) from offset 9.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct HOST_PCIE_BME_FALLING_LOG
    {
        public byte ubHostEventIdx;
        public uint ulFlashTemperature;
        public uint ulReserved;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public ulong[] uoReserved;
    }
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct HOST_PCIE_BME_RISING_LOG
    {
        public byte ubHostEventIdx;
        public uint ulFlashTemperature;
        public uint ulReserved;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public ulong[] uoReserved;
    };
    
    /// <summary>
    /// Twelve reserved bytes from offset 5 put ulLinkSpeed at 17 and ulRecoveryCnt at 21; the FLR,
    /// LINKUP_FALLING, local-interrupt and preset first-part records use the same offsets.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct HOST_PCIE_D3_PART1_LOG
    {
        public byte ubHostEventIdx;
        public uint ulFlashTemperature;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public uint[] ulReserved;
        public uint ulLinkSpeed;
        public uint ulRecoveryCnt; //PCS recovery counter
    };
    /// <summary>
    /// The five status words sit at offsets 1, 5, 9, 13 and 17, with ulReserved2 at 21.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct HOST_PCIE_D3_PART2_LOG
    {
        public byte ubReserved;
        public uint ulErrorStatus0;
        public uint ulErrorStatus1;
        public uint ulErrorStatus2;
        public uint ulErrorStatus3;
        public uint ulErrorStatus4;
        public uint ulReserved2;
    };
	
	/// <summary>
	/// One leading byte followed by six payload words at offsets 1, 5, 9, 13, 17 and 21.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct HOST_PCIE_EQ_PRESET
    {
        public byte ubSN;
        public uint ulPayload_1;
        public uint ulPayload_2;
        public uint ulPayload_3;
        public uint ulPayload_4;
        public uint ulPayload_5;
        public uint ulPayload_6;
    };
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct HOST_PCIE_FLR_PART1_LOG
    {
        public byte ubHostEventIdx;
        public uint ulFlashTemperature;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public uint[] ulReserved;
        public uint ulLinkSpeed;
        public uint ulRecoveryCnt; //PCS recovery counter
    };
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct HOST_PCIE_FLR_PART2_LOG
    {
        public byte ubReserved;
        public uint ulErrorStatus0;
        public uint ulErrorStatus1;
        public uint ulErrorStatus2;
        public uint ulErrorStatus3;
        public uint ulErrorStatus4;
        public uint ulReserved2;
    };
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct HOST_PCIE_LINKUP_FALLING_PART1_LOG
    {
        public byte ubHostEventIdx;
        public uint ulFlashTemperature;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public uint[] ulReserved;
        public uint ulLinkSpeed;
        public uint ulRecoveryCnt; //PCS recovery counter
    };
    /// <summary>
    /// The first byte is named ubState here rather than ubReserved, but the layout matches the
    /// other second-part records.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct HOST_PCIE_LINKUP_FALLING_PART2_LOG
    {
        public byte ubState;
        public uint ulErrorStatus0;
        public uint ulErrorStatus1;
        public uint ulErrorStatus2;
        public uint ulErrorStatus3;
        public uint ulErrorStatus4;
        public uint ulReserved2;
    };
    /// <summary>
    /// The two words after the temperature carry the EQ values where the other first-part records
    /// reserve space; link speed and recovery count stay at offsets 17 and 21.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct HOST_PCIE_LINKUP_RISING_LOG
    {
        public byte ubHostEventIdx;
        public uint ulFlashTemperature;
        /// <summary>
        /// Gen2 case: EQ_LF 3 and EQ_FS 10 give (3 &lt;&lt; 5) + 10 = 106; value &gt;&gt; 5 and
        /// value &amp; 0x1F recover them only while EQ_FS stays below 32.
        /// </summary>
        public uint ulEQBest; // if Gen3, EQ_BEST; else if Gen2, (EQ_LF << 5) + EQ_FS; else if Gen1, EQ_FS
        public uint ulBestPreset; // if Gen3, EQ Best Preset; else Gen1 or Gen2, 0
        public uint ulReserved;
        public uint ulLinkSpeed;
        public uint ulRecoveryCnt; //PCS recovery counter
    };
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct HOST_PCIE_LOCAL_INTERRUPT_NO_LINKUP_FALLING_NO_D3_PART1_LOG
    {
        public byte ubHostEventIdx;
        public uint ulFlashTemperature;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public uint[] ulReserved;
        public uint ulLinkSpeed;
        public uint ulRecoveryCnt; //PCS recovery counter
    }
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct HOST_PCIE_LOCAL_INTERRUPT_NO_LINKUP_FALLING_NO_D3_PART2_LOG
    {
        public byte ubReserved;
        public uint ulErrorStatus0;
        public uint ulErrorStatus1;
        public uint ulErrorStatus2;
        public uint ulErrorStatus3;
        public uint ulErrorStatus4;
        public uint ulReserved2;
    };
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct HOST_PCIE_PRESET_FALLING_LOG
    {
        public byte ubHostEventIdx;
        public uint ulFlashTemperature;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public uint[] ulReserved;
        public uint ulLinkSpeed;
        public uint ulRecoveryCnt; //PCS recovery counter
    };
    /// <summary>
    /// The first byte is named ubState where the falling record has ubHostEventIdx; every other
    /// field has the same offset as there.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct HOST_PCIE_PRESET_RISING_LOG
    {
        public byte ubState;
        public uint ulFlashTemperature;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public uint[] ulReserved;
        public uint ulLinkSpeed;
        public uint ulRecoveryCnt; //PCS recovery counter
    };
}
