/*
 * Declares byte-exact struct layouts and two enums for converting raw binary records to and from
 * managed values through interop marshaling. There are no methods, shared state or required call
 * order: each struct is a passive template whose field order, field types and SizeConst values
 * alone set the unmanaged offsets. FlashParameter, FlashSupport and Flash_Others carry flash
 * geometry and tuning values, while the 24 structs named with a _LOG suffix are fixed-width log
 * records. Every _LOG struct but HOST_FW_FCF_ERR_LOG marshals to exactly 25 bytes, with reserved
 * arrays filling the space the named fields leave. Changing any type, order or SizeConst moves
 * every later field in that struct.
 */
using System;

namespace fae_tool {
    /// <summary>
    /// With Pack = 1 each field starts right after the previous one with no alignment padding, so
    /// declaration order alone fixes every offset. Inserting, removing, reordering or resizing a
    /// field, including changing a SizeConst, shifts all later fields. Marshaling fills each
    /// ByValArray field with an array of its SizeConst length. A default-constructed value leaves
    /// those array fields null.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1)]
    public struct FlashParameter
    {
        /// <summary>
        /// ubFlashID takes offsets 0 to 7. The two four-byte feature arrays that follow end at
        /// offset 16, so ubChannelPerDev begins there.
        /// </summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] ubFlashID;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] ubFlashSpeedFeatureData;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] ubDrivingFeatureData;

        /// <summary>
        /// The four single-byte channel fields occupy offsets 16 to 19.
        /// </summary>
        public byte ubChannelPerDev;
        public byte ubChannelPerDevLog;
        public byte ubChannelPerDevMask;
        public byte ubChannelLogicalVldBitMask;

        /// <summary>
        /// ubChannelPerIp takes offsets 20 and 21, and uwRsv takes 22 and 23. The reserved ushort
        /// still counts toward the layout, and dropping it would pull ubCEPerDev back from offset
        /// 24 to 22.
        /// </summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] ubChannelPerIp;
        public ushort uwRsv;
        public byte ubCEPerDev;
        public byte ubCEPerChannel;

        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] ubCEPerIp;
        /// <summary>
        /// The three CE group bytes and ubRsv2 end the header at offset 32. That is
        /// 8+4+4+4+2+2+1+1+2+4, so sFlashCEL2PTable0 starts at offset 32.
        /// </summary>
        public byte ubCEGroupPerDev;
        public byte ubCEGroupPerDevMask;
        public byte ubCEGroupPerDevLog2;
        public byte ubRsv2;
        /// <summary>
        /// Each of the eight tables holds eight FlashCEInfo records inline, 64 records in all. The
        /// offset of every field from uoDieSize onward therefore depends on the marshaled size of
        /// FlashCEInfo, not only on the fields declared here.
        /// </summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 8)]
        public FlashCEInfo[] sFlashCEL2PTable0;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 8)]
        public FlashCEInfo[] sFlashCEL2PTable1;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 8)]
        public FlashCEInfo[] sFlashCEL2PTable2;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 8)]
        public FlashCEInfo[] sFlashCEL2PTable3;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 8)]
        public FlashCEInfo[] sFlashCEL2PTable4;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 8)]
        public FlashCEInfo[] sFlashCEL2PTable5;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 8)]
        public FlashCEInfo[] sFlashCEL2PTable6;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 8)]
        public FlashCEInfo[] sFlashCEL2PTable7;
        /// <summary>
        /// uoDieSize is the only ulong in this struct. Under Pack = 1 it sits wherever the tables
        /// end, with no eight-byte alignment applied.
        /// </summary>
        public ulong uoDieSize;
        public byte ubDiesPerCE;
        public byte ubDiesPerCEMask;
        public byte ubDiesPerCELog;
        public byte ubDIEGroupPerDev;
        public byte ubDIEGroupPerDevLog2;
        public byte ubRsv4;
        public ushort uwStatusCntPerGroup;
        public byte ubPlanesPerCE;
        public byte ubPlaneBitMask;
        public byte ubPlanesPerDie;
        public byte ubPlanesPerDieMask;
        /// <summary>
        /// From here the block counts are ushorts of two bytes each, and ulBlockSize is the first
        /// uint after uoDieSize.
        /// </summary>
        public ushort uwBlocksPerDie;
        public ushort uwMainBlocks;
        public ushort uwExtendBlocks;
        public ushort uwMaxBlockCntPerDie;
        public ushort uwMaxBlockCntPerDieMask;
        public ushort uwBlockAddressGap;
        public ushort uwBlocksPerCE;
        public ushort uwBlocksPerPlane;
        public uint ulBlockSize;
        public byte ubMaxBlockCntPerDieLog;
        public byte ubRsv5;
        public ushort uwBlocksPerCEPlane;
        public ushort uwBlocksPerUnit;
        public ushort uwRsv6;
        /// <summary>
        /// Fields with SizeConst = 2 hold two entries stored back to back. For example,
        /// uwSuperPagesPerUnit takes four bytes and ulPagesPerUnit takes eight. The struct never
        /// indexes them.
        /// </summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 2)]
        public ushort[] uwSuperPagesPerUnit;
        public byte ubMultiPagesPerSuperPage;
        /// <summary>
        /// ubMultiPagesPerSuperPage together with these three reserved bytes fills four bytes, so
        /// the following arrays start four bytes after uwSuperPagesPerUnit ends.
        /// </summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] ubRsv7;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] ubPagesPerBlockLog;
        public byte ubPagesPerMultiPage;
        public byte ubPageDataSizeLog;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 2)]
        public ushort[] uwPagesPerBlock;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 2)]
        public ushort[] uwPagesPerBlockMask;

        public ushort uwPageTotalSize;
        public ushort uwPageDataSize;
        public ushort uwPagesPerSuperPage;
        public byte ubPagesPerSuperPageLog;
        public byte ubRsv8;
        public ushort uwPagesPerPlanePage;
        public ushort uwRsv3;
        /// <summary>
        /// The four uint arrays here each take eight bytes, 32 bytes in total.
        /// </summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 2)]
        public uint[] ulPagesPerUnit;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 2)]
        public uint[] ulPagesPerUnitMask;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 2)]
        public uint[] ulClustersPerUnit;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 2)]
        public uint[] ulClustersPerUnitMask;
        /// <summary>
        /// ubClustersPerUnitLog is a two-byte array, while ubUnitPCAShiftBits and ubClusterSizeLog
        /// after it are single bytes.
        /// </summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] ubClustersPerUnitLog;
        public byte ubUnitPCAShiftBits;
        public byte ubClusterSizeLog;
        public ushort uwClusterSize;
        public ushort uwClustersPerPage;
        public ushort uwClustersPerPageMask;
        public ushort uwClustersPerSuperPage;
        public byte ubClustersPerPageLog;
        public byte ubClustersPerSuperPageLog;
        public ushort uwRsv9;
        public uint ulSectorsPerPlane;
        /// <summary>
        /// These sector arrays mix widths: ulSectorsPerUnit is 8 bytes, the two byte arrays are 2
        /// bytes each, uwSectorsPerBlock is 4 bytes, ubSectorsPerBlockLog and ubRsv10 are 2 bytes
        /// each, and uwSectorsPerBlockMask is 4 bytes. Changing one element type moves everything
        /// after it.
        /// </summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 2)]
        public uint[] ulSectorsPerUnit;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] ubSectorsPerUnitLog;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] ubSectorsPerUnitMask;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 2)]
        public ushort[] uwSectorsPerBlock;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] ubSectorsPerBlockLog;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] ubRsv10;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 2)]
        public ushort[] uwSectorsPerBlockMask;
        public byte ubSectorsPerPage;
        public byte ubSectorsPerPageLog;
        public byte ubSectorsPerPageMask;
        public byte ubSectorsPerCluster;
        public byte ubSectorsPerClusterLog;
        public byte ubSectorsPerClusterMask;
        public ushort uwSectorSize;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] ubReadRetryStep;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] ubRsv11;
        public ushort uwMainGBPerDev;
        public ushort uwTotalGBPerDev;
        public uint ulTotalPCAsPerDev;
        public uint ulTotalLCAsPerDev;
        public uint ulRsv;
        public uint ulTotalLBAsPerDev;
        public uint ulMediaLBAsPerDev;
        public uint ulMinVenderLBAsPerDev;
        public uint ulVenderLBAsPerDev;
        public uint ulVenderStartLBA;
        public ushort uwMaxUnitsPerDev;
        public ushort uwTotNeedUnitsPerDev;
        public ushort uwMinUserDataUnits;
        public ushort uwRsv2;
        public uint ulSectorsPerMU;
        public uint ulMetaPagesPerMU;
        public byte ubTotMixUnits;
        public byte ubMinMixUnits;
        public byte ubTotTableUnits;
        public byte ubMinInitSpareUnits;
        public ushort uwMinGCSpareUnits;
        public ushort uwMinGCUnits;
        /// <summary>
        /// uwSpareUnitThreshold holds four ushorts, which is eight bytes, unlike the two-entry
        /// arrays around it.
        /// </summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 4)]
        public ushort[] uwSpareUnitThreshold;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] ubFullPageFrameCount;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] ubRsv12;
        public byte ub2KDataMaxFrameCnt;
        public byte ub2KTableMaxFrameCnt;
        public byte ub512BTableMaxFrameCnt;
        public byte ubFwCodeMaxFrameCnt;
        public ushort uw2KFrameDataPageSize;
        public ushort uw2KFrameTablePageSize;
        public ushort uw512BFrameTablePageSize;
        public ushort uwFwCodePageSize;
        public byte ubRSType;
        public byte ubRsv15;
        /// <summary>
        /// ubRSDecP2LPageNum is two bytes. The ushort and uint counters after it are stored in
        /// declaration order with no gaps.
        /// </summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] ubRSDecP2LPageNum;
        public ushort uwRSFramesPerRSGroup;
        public ushort uwParityPagesPerRSGroup;
        public ushort uwParityClustersPerRSGroup;
        public ushort uwRsv15;
        public uint ulTotalPagesPerRSGroup;
        public uint ulTotalClustersPerRSGroup;
        public uint ulDataPagesPerRSGroup;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 2)]
        public ushort[] uwRSGroupsPerUnit;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 2)]
        public ushort[] uwRSFramesPerUnit;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 2)]
        public ushort[] uwParityPagesPerUnit;
        /// <summary>
        /// ulRsgLastStartPageIdx0 is a two-entry array, while ulRsgStartPageIdx0 and
        /// ulRsgStartPageIdx1 after it are separate scalar uints, not a combined array.
        /// </summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 2)]
        public uint[] ulRsgLastStartPageIdx0;
        public uint ulRsgStartPageIdx0;
        public uint ulRsgStartPageIdx1;
        public uint ulRsgStartClusterIdx;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 2)]
        public ushort[] uwP2LPagesPerUnit;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 2)]
        public ushort[] uwP2LClustersPerUnit;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 2)]
        public uint[] ulDataPagesPerUnit;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 2)]
        public uint[] ulDataClustersPerUnit;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 2)]
        public uint[] ulUnitP2LStartPageIdx;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 2)]
        public uint[] ulUnitP2LStartClusterIdx;

        /// <summary>
        /// These eight single-byte fields, ending with ubRsv16, form one eight-byte run.
        /// </summary>
        public byte ubDieIntsPerCE;
        public byte ubDieIntsPerCEMask;
        public byte ubDieIntsPerCELog;
        public byte ubCEIntsPerGroup;
        public byte ubCEIntsPerGroupMask;
        public byte ubCEIntsPerGroupLog;
        public byte ubIsUltraMLC;
        public byte ubRsv16;

        public ushort uwTotalSysBlkCnt;
        public byte ubChannelForStCnt;
        public byte ubHostMode;
        /// <summary>
        /// The five trailing uints close the struct and are kept here as raw 32-bit unsigned
        /// values. Nothing in the struct interprets them.
        /// </summary>
        public uint ulPowerSavingRsvAddr;
        public uint ulPowerSavingRsvSize;
        public uint ulCPU1FlashSupAddr;
        public uint ulCPU1FlashFeaAddr;
        public uint ulCPU1FlashVarAddr;
    };

    /// <summary>
    /// FlashSupport packs FLH_FUN_SUPPORT, three SPEED_SUPPORT values, one byte and one uint with
    /// no padding. Its size is the sum of those marshaled sizes plus five bytes, and a change to
    /// SPEED_SUPPORT moves fields in three places.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1)]
    public struct FlashSupport{
        public FLH_FUN_SUPPORT sSupport;
        public SPEED_SUPPORT sSDRSpeedSupport;
        public SPEED_SUPPORT sToggleDDRSpeedSupport;
        public SPEED_SUPPORT sSyncDDRSpeedSupport;
        public byte ubRsv;
        public uint ulRsv;
    }

    /// <summary>
    /// Unlike its neighbours, this struct has no StructLayout attribute. C# structs default to
    /// sequential layout, but packing then follows the default rather than Pack = 1, so alignment
    /// of Channel_Rw_Sdll_5012's fields can add padding.
    /// </summary>
    public struct Flash_Fae_Log_5012{
        /// <summary>
        /// Sixteen Channel_Rw_Sdll_5012 records are stored inline, in order.
        /// </summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 16)]
        public Channel_Rw_Sdll_5012[] rw_sdll;
    }

    /// <summary>
    /// Flash_Others marshals to eight bytes: five single-byte fields plus the three-byte ubRsv.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1)]
    public struct Flash_Others{
        public byte ubFlaUserEccBitsTh;
        public byte ubFlaTableEccBitsTh;
        public byte ubFlaOverEccBitsTh;
        public byte ubForceCePerChNumber;
        public byte ubForceChPerDevNumber;

        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] ubRsv;
    };

    /// <summary>
    /// not_support is 0, and each later member takes the next integer, so the members after it are
    /// 1 through 5 in declaration order. Inserting a member anywhere but the end renumbers those
    /// after it and changes any stored or exchanged numeric value.
    /// </summary>
    public enum Flash_Type{
        not_support =0,
        bisc2,
        bisc3,
        nm_15,
        sandisk,
        micron
    }

    /// <summary>
    /// The six flags are numbered 0 to 5, and GC_STANDBY_CHECK_NUM = 6 equals their count. A flag
    /// added before it needs the count raised to keep that equality.
    /// </summary>
    internal enum GCStanbyCheckFlagEnum
    {
        GC_STANDBY_LOAD_PTE_FINISH = 0,
        GC_STANDBY_SCAN_ZCODE0_FINISH = 1,
        GC_STANDBY_SCAN_ZCODE1_FINISH = 2,
        GC_STANDBY_BUILD_GCSA_FINISH = 3,
        GC_STANDBY_COPYDATA_FINISH = 4,
        GC_STANDBY_INSERT_GCSA_FINISH = 5,
        GC_STANDBY_CHECK_NUM = 6,
    }

    /// <summary>
    /// Marshals to 25 bytes: 1 + 4 + six ushorts (12) + two uints (8). ulGRPlaneIdx starts at
    /// offset 1, unaligned, which only this packing allows.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1)]
    internal struct GC_BACKUP_GCSA_LOG
    {
        public byte ubSrcNum;
        public UInt32 ulGRPlaneIdx;
        public UInt16 uwCopyDataDuration;
        public UInt16 uwExpectInsertGCSACnt;
        public UInt16 uwDelay;
        public UInt16 uwGCSAIdx;
        public UInt16 uwDummyIdx;
        public UInt16 uwProgramGCSACnt;
        public UInt32 ulPTELoadCnt;
        public UInt32 ulGCTargetPlaneIdx;
    };

    /// <summary>
    /// 13 bytes of named fields (4+4+1+2+1+1) plus the 12-byte ulReserved make 25. uwD3FreeCnt sits
    /// at offset 9.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1)]
    internal struct GC_DONE_LOG
    {
        public UInt32 ulGRPlaneIdx;
        public UInt32 ulFTL;

        public byte ubTotalSrcUnit;
        public UInt16 uwD3FreeCnt;
        public byte ubTotalReservedCnt;
        public byte ubGCReservedCnt;

        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 3)]
        public UInt32[] ulReserved;
    }

    /// <summary>
    /// The named fields total 14 bytes (1+4+4+2+2+1), and the 11-byte ubReserved brings the record
    /// to 25.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1)]
    internal struct GC_FIND_SRC_LOG
    {
        public byte ubSrcNum;
        public UInt32 ulGCTargetPlaneIdx;
        public UInt32 ulGRPlaneIdx;
        public UInt16 uwDelay;
        public UInt16 uwExpectInsertGCSACnt;
        public byte ubExpectGCCnt;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 11)]
        public byte[] ubReserved;
    };

    /// <summary>
    /// The named fields total 13 bytes, and three reserved uints add 12, giving 25.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1)]
    internal struct GC_INSERT_GCSA_DONE_LOG
    {
        public byte ubSrcNum;
        public UInt32 ulGRPlaneIdx;
        public UInt16 uwInsertGCSADuration;
        public UInt16 uwExpectInsertGCSACnt;
        public UInt16 uwDelay;
        public UInt16 uwRemainGCSACnt;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 3)]
        public UInt32[] ulReserved;
    };

    /// <summary>
    /// No reserved bytes are needed here: 1 + four ushorts (8) + eight uwSrcUnit entries of two
    /// bytes (16) = 25.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1)]
    internal struct GC_INSERT_GCSA_START_LOG
    {
        public byte ubSrcNum;
        public UInt16 uwDelay;
        public UInt16 uwGCSAIdx;
        public UInt16 uwDummyIdx;
        public UInt16 uwRemainGCSACnt;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 8)]
        public UInt16[] uwSrcUnit;
    };

    /// <summary>
    /// 1 + 1 + 4 + sixteen bytes of uwSrcUnit + 3 reserved = 25. ulMustFreeUnitVC starts at offset
    /// 2.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1)]
    internal struct GC_SET_SRC_INFO_LOG
    {
        public byte ubSrcNum;
        public byte ubSrcNoPTEBMP;
        public UInt32 ulMustFreeUnitVC;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 8)]
        public UInt16[] uwSrcUnit;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] ubReserved;
    };

    /// <summary>
    /// ubGCState is six bytes, the same count as the flags before GC_STANDBY_CHECK_NUM. With three
    /// uints (12), three ushorts (6) and one reserved byte, the record is 25 bytes.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1)]
    internal struct GC_STANDBY_LOG
    {
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] ubGCState;
        public UInt32 ulGCTargetPlaneIdx;
        public UInt32 ulTargetUnitExpectP4KCnt;
        public UInt32 ulFTL;
        public UInt16 uwGCSAIdx;
        public UInt16 uwReadIdx;
        public UInt16 uwProgramIdx;
        public byte ubReserved;
    };

    /// <summary>
    /// Eight ushort unit entries (16 bytes) plus nine reserved bytes make 25.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1)]
    internal struct GC_STATIC_CLEAR_UNIT_LOG
    {
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 8)]
        public UInt16[] uwStaticClearUnit;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 9)]
        public byte[] ubReserved;
    };

    /// <summary>
    /// Marshals to 12 bytes: four single bytes, three ushorts, then byte_count and rsv. value,
    /// worst and data sit at offsets 4, 6 and 8.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1)]
    public struct GETLOG_VENDOR_SMART_MP_STRUCT
    {
        public byte attribute_id;
        public byte threshold;
        public byte flag1;
        public byte flag2;
        public UInt16 value;
        public UInt16 worst;
        public UInt16 data;
        public byte byte_count;
        public byte rsv;
    };

    /// <summary>
    /// Nine single bytes, four ushorts (8) and two uints (8) make 25 bytes. ulVCBMP starts at
    /// offset 17.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1)]
    internal struct GET_FREE_LOG
    {
        public byte ubSelectD1D3;
        public byte ubSelectUnit;
        public byte ubSelectStatic;
        public byte ubSelectTyte;
        public byte ubTotalReservedCnt;
        public byte ubTableReservedCnt;
        public byte ubMetaReservedCnt;
        public byte ubGCReservedCnt;
        public byte ubErrorReservedCnt;
        public UInt16 uwReducedUnitCnt;
        public UInt16 uwD1FreeCnt;
        public UInt16 uwD3FreeCnt;
        public UInt16 uwAddGetFreeUnit;
        public UInt32 ulVCBMP;
        public UInt32 ulFTL;
    };

    /// <summary>
    /// 1 + 2 + five uints (20) + 2 bytes = 25. ulFTLFlag starts at offset 3.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1)]
    internal struct HMB_LOG
    {
        public byte ubState;
        public UInt16 uwDelayTime;
        public UInt32 ulFTLFlag;
        public UInt32 ulLongestCMDTime;
        public UInt32 ulD2HZ1Size;
        public UInt32 ulStartTime;
        public UInt32 ulSRAM2HMBTimeOutAbortCnt;
        public byte ubHMBEvent;
        public byte BitFiled1_Byte;
    };

    /// <summary>
    /// One reserved byte and six uints make 25 bytes, so each uint begins at an odd offset.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1)]
    internal struct HOST_APU_E3D4K_ERROR_PART1_LOG
    {
        public byte ubReserved;
        public UInt32 ulErrorRCacheEntry0;
        public UInt32 ulErrorRCacheEntry1;
        public UInt32 ulErrorRCacheEntry2;
        public UInt32 ulErrorRCacheEntry3;
        public UInt32 ulE3DinBMU;
        public UInt32 ulE3DinData;
    };

    /// <summary>
    /// BitFiled1_Byte is kept as one raw byte and is not split into fields here. Four uints and two
    /// reserved uints follow, for 25 bytes.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1)]
    internal struct HOST_APU_E3D4K_ERROR_PART2_LOG
    {
        public byte BitFiled1_Byte;
        public UInt32 ulE3DCalculatebyAPU;
        public UInt32 ulLCAStart;
        public UInt32 ulLCAEnd;
        public UInt32 ulFTLFlag;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 2)]
        public UInt32[] ulReserved;
    }

    /// <summary>
    /// One byte, two uints and 16 reserved bytes make 25.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1)]
    internal struct HOST_APU_ERROR_LOG
    {
        public byte ubReserved0;
        public UInt32 ulAPUInterruptState;
        public UInt32 ulFTLFlag;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] ubReserved1;
    }

    /// <summary>
    /// Five single bytes put ulLCA at offset 5. After uwCID, ubCtag and ubRetryFail, the 12
    /// reserved bytes end the record at 25.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1)]
    internal struct HOST_APU_WRITE_ERROR_LOG
    {
        public byte ubReserved0;
        public byte ubWBErrorBMP;
        public byte ubCheckSV;
        public byte ubSignSV;
        public byte ubCacheID;
        public UInt32 ulLCA;
        public UInt16 uwCID;
        public byte ubCtag;
        public byte ubRetryFail;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 12)]
        public byte[] ubReserved1;
    };

    /// <summary>
    /// Five bytes, ulFTLFlag, three ushorts, two bitmap bytes, uwAPULockStatus at offset 17, and
    /// three reserved ushorts make 25 bytes.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1)]
    internal struct HOST_FW_COMPLETE_NORMAL_SHUTDOWN_LOG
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
        public byte ubSQValidBitmap;
        public byte ubCQValidBitmap;
        public UInt16 uwAPULockStatus;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 3)]
        public UInt16[] uwReserved4;
    }

    /// <summary>
    /// ulReserved is declared byte[] with SizeConst 10, so it takes ten bytes. uoCQAddr starts at
    /// offset 7, and the record is 25 bytes.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1)]
    internal struct HOST_FW_CREATE_CQ_LOG
    {
        public UInt16 uwCqid;
        public UInt16 uwCqsize;
        public byte BitFiled1_Byte;
        public UInt16 uwIntVec;
        public UInt64 uoCQAddr;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 10)]
        public byte[] ulReserved;
    };

    /// <summary>
    /// Three ushorts and one byte put uoSQAddr at offset 7. The ten-byte ulReserved, a byte array,
    /// completes 25 bytes.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1)]
    internal struct HOST_FW_CREATE_SQ_LOG
    {
        public UInt16 uwSqId;
        public UInt16 uwSqSize;
        public UInt16 uwSqCqid;
        public byte BitFiled1_Byte;
        public UInt64 uoSQAddr;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 10)]
        public byte[] ulReserved;
    };

    /// <summary>
    /// 8 + 1 + 16 = 25. ubSrcID follows the ulong directly at offset 8.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1)]
    internal struct HOST_FW_DB_LOG_MSG_LOG
    {
        public UInt64 ullIPdefine;
        public byte ubSrcID;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] ulReserved0;
    };

    /// <summary>
    /// Marshals to 22 bytes: one uint, three single bytes and a 15-byte reserved array.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1)]
    internal struct HOST_FW_FCF_ERR_LOG
    {
        public UInt32 ulFcfErrFlag;
        public byte ubCtag;
        public byte ubAdm;
        public byte ubOpc;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 15)]
        public byte[] ulReserved0;
    };

    /// <summary>
    /// Three single bytes and 22 reserved bytes make 25.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1)]
    internal struct HOST_FW_HOST_TABLE_SAVE_CHANGE_LOAD_LOG
    {
        public byte ubReserved0;
        public byte ubMode;
        public byte ubFeatureID;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 22)]
        public byte[] ubReserved1;
    }

    /// <summary>
    /// Both named fields are declared UInt32, including ubError, so each takes four bytes. With 17
    /// reserved bytes the record is 25.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1)]
    internal struct HOST_FW_RCQ_ERR_LOG
    {
        public UInt32 btXZIPError;
        public UInt32 ubError;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 17)]
        public byte[] ulReserved0;
    }

    /// <summary>
    /// 1 + three uints (12) + five bytes + 3 reserved puts BitFiled1_Byte at offset 21. The last
    /// three reserved bytes end the record at 25.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1)]
    internal struct HOST_FW_SAVE_LOG_BY_TIME_LOG
    {
        public byte ubOutstandingCmdCnt;
        public UInt32 ulFTL;
        public UInt32 ulHostEvent;
        public UInt32 ulLongestCMDTime;
        public byte ubTrimMode;
        public byte ubHCmdOPCode;
        public byte ubHCmdBufCmdCnt;
        public byte ubEnteringStandby;
        public byte ubHMBEvent;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] ubReserved0;
        public byte BitFiled1_Byte;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] ubReserved1;
    }

    /// <summary>
    /// HOST_INFO is a single 512-byte inline array with no named fields, so marshaling copies the
    /// block whole and leaves the contents to whatever reads ubRsv.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1)]
    public struct HOST_INFO
    {
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 512)]
        public byte[] ubRsv;
    }

    /// <summary>
    /// The first fields match HOST_FW_COMPLETE_NORMAL_SHUTDOWN_LOG through uwDelayTime. Here
    /// uwReserved3 takes the two bytes used there by the two bitmap bytes, so uwAPULockStatus stays
    /// at offset 17 and the total stays 25.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1)]
    internal struct HOST_NVME_ABNORMAL_SHUTDOWN_LOG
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
        public UInt16 uwReserved3;
        public UInt16 uwAPULockStatus;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 3)]
        public UInt16[] uwReserved4;
    }

    /// <summary>
    /// ubState, BitFiled1_Byte and ubOutstandingCmdCnt put uwAdminSQTail at offset 3. uwAdminSQHead
    /// and 18 reserved bytes follow, for 25 bytes.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1)]
    internal struct HOST_NVME_CCEN0TO1_LOG
    {
        public byte ubState;
        public byte BitFiled1_Byte;
        public byte ubOutstandingCmdCnt;
        public UInt16 uwAdminSQTail;
        public UInt16 uwAdminSQHead;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 18)]
        public byte[] ubReserved;
    }
}
