/*
 * Declares fixed byte layouts for binary records such as firmware log contents, an NVMe dataset
 * management range and a cumulative log page, so that raw buffers can be turned into typed fields
 * and back through System.Runtime.InteropServices marshaling. Every struct is sequential with Pack
 * = 1, so fields sit back to back in declaration order with no padding, and each offset is the sum
 * of the sizes declared before it. Inline arrays always take exactly their SizeConst elements, and
 * several structs embed other structs, so their total size also depends on those nested layouts.
 * The enum at the end lists 7-bit bus addresses used for peripheral detection.
 */
using System;
using System.Runtime.InteropServices;

namespace fae_tool
{
    #region *** Boot Code Download Related
    /// <summary>
    /// Four bytes in all: one 16-bit word followed by uwLBOffset. The field widths listed in the
    /// first word's comment (5 + 5 + 5 + 1) add up to exactly 16 bits, so the word has no spare
    /// bits. Nothing here splits it, so reading one sub-field takes a shift and a mask on
    /// BitFiled1_UInt16.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct fw_allocate_buffer_t
    {
        public UInt16 BitFiled1_UInt16; // (uwSecLen:5)
                                        // (uwTPSize:5)
                                        // (uwSecLen2:5)
                                        // (uwTag:1)
         public UInt16 uwLBOffset;
    };
    #endregion
        #region *** Firmware Log Buffer Content Structure
#pragma warning disable 649

    /// <summary>
    /// Offsets from sVTEntry onward depend on the sizes of BlockInUnitEnt, PageInUnitEnt,
    /// PU_INFO_TABLE and PUT_LINK_INFO, so the total size is not fixed by this file alone. Warning
    /// 649 is disabled around these structs because their fields are filled only by marshaling,
    /// never by assignment. When marshaling to unmanaged memory, every ByValArray field must be
    /// non-null with exactly SizeConst elements, otherwise marshaling throws. A default-constructed
    /// struct has null arrays, whereas PtrToStructure allocates them at full length.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct VT_TABLE_INFO
    {
        public BlockInUnitEnt sVTEntry;
        public BlockInUnitEnt sWUTEntry;
        public PageInUnitEnt sPUTEntry;
        public UInt32 ulDRTUnitIdx;
        public UInt32 ulLastTP2LPcaIdx;
        public UInt32 ulDRTUnitSwitchCnt;
        public UInt32 ulPUTUnitSwitchCnt;
        public UInt64 ullPUTSaveCnt;
        public UInt64 ullWUTSaveCnt;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public UInt32[] ulRsv0;
        public PU_INFO_TABLE sDrtPUInfoTbl;
        public PU_INFO_TABLE sPutPUInfoTbl;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public UInt32[] ulRsv1;
        /// <summary>
        /// 512 UInt16 entries take 1024 bytes inline.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 512)]
        public UInt16[] uwRUTOfDRT;
        /// <summary>
        /// Takes 32 times the size of PUT_LINK_INFO, so any change to that type shifts every field
        /// after this one.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public PUT_LINK_INFO[] sPULinkInfo;
        public UInt32 ulUserFreeToTblFreeNeedCnt;
        public UInt32 ulUserFreeToTblFreeDoneCnt;
        public UInt32 ulWutBlkSwitchCnt;
        public UInt32 ulGCRLastPCluster;
        public UInt32 ulP2LPageStartIdx;
        public UInt16 uwActUnitNo;
        public byte ubActUnitState;
        public byte ubRsv;
        public UInt32 ulP2LTimestampPri;
        public UInt16 uwP2LTimestampSec;
        public UInt16 uwUnfinGCRUnitNo;
    };

    /// <summary>
    /// 128 bytes in total. The four UInt32 values take 16 bytes, then bytes and Int16 values run to
    /// offset 24, the two 8-byte revision arrays end at 40, the two Int16 thresholds end at 44,
    /// ulNumberOfQueue ends at 48, ubCurLbaType and ubRsv end at 52, and the reserved tail of 76
    /// bytes reaches 128.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct VT_DEV_FEATURE
    {
        public UInt32 ulTemp1Threshold;
        public UInt32 ulTemp2Threshold;
        public UInt32 ulTemp3Threshold;
        public UInt32 ulErrorRecoveryTimeLimited;
        public byte ubVolatileWriteCacheEnable;
        public byte ubWriteAtomicityEnable;
        /// <summary>
        /// Declared Int16 despite the uw prefix, so raw values above 0x7FFF read back as negative
        /// numbers; the same holds for the two temperature thresholds below.
        /// </summary>
        public Int16 uwAsyncEventConfig;
        public byte ubAutoPowerStateEnable;
        public byte ubSoftwareProgressMaker;
        public byte ubRSV;
        public byte ubActiveFirmwareSlot;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] ubFirmwareSlotRevision1;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] ubFirmwareSlotRevision2;
        public Int16 uwWarningCompositeTempThreshold;
        public Int16 uwCriticalCompositeTempThreshold;
        public UInt32 ulNumberOfQueue;
        public byte ubCurLbaType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] ubRsv;
        /// <summary>
        /// 0x4C is 76 bytes. It pads the struct from 52 to 128 bytes, so adding a field means
        /// shrinking this array by the same amount to keep the size.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 0x4C)]
        public byte[] ubReserved;
    };

    /// <summary>
    /// 96 bytes in total: 1 + 3 + 1 + 1 + 2 = 8 bytes of header, the two 32-byte arrays at offsets
    /// 8 and 40, and 24 reserved bytes ending at 96.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct VT_SECURITY_INFO
    {
        public byte ubEnabledIEEE1667;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] ubRsv1;
        public byte ubSecMode;
        public byte ubRsv2;
        public UInt16 uwSecMasterID;
        /// <summary>
        /// Kept as raw byte arrays: marshaling applies no text encoding and no terminator, so any
        /// conversion to or from text happens outside this struct.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public byte[] ubSecMasterPW;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public byte[] ubSecUserPW;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 24)]
        public byte[] ubRsv3;
    };

    /// <summary>
    /// 128 bytes in total. Traced: three UInt16 and two bytes give 8, four UInt32 give 24, the
    /// UInt64 gives 32, two UInt16 give 36, ulCurUnitPageIdx gives 40, ulRsv gives 52, five UInt32
    /// totals give 72, five UInt64 counters give 112, ulGetUnitCnt gives 116, and ulRSV ends it at
    /// 128.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct VT_MIX_TABLE_INFO
    {
        public UInt16 uwMUIdxOfCurTL2P;
        public UInt16 uwMUIdxOfPVCZoneL2P;
        public UInt16 uwMUIdxOfLZoneL2P;
        public byte ubMTUnitCurLen;
        public byte btPSA4ByteMode;
        public UInt32 ulL2TZoneL2PUnitPageIdx;
        public UInt32 ulPVCZoneL2PUnitPageIdx;
        public UInt32 ulLZoneL2PUnitPageIdx;
        public UInt32 ulLZoneValidCnt;
        /// <summary>
        /// Starts at offset 24 and so ends at byte 32; with Pack = 1, marshaling reads it in place
        /// even if the buffer itself is not 8-byte aligned.
        /// </summary>
        public UInt64 ullAccmulatedMUVSC;
        public UInt16 uwRsv;
        public UInt16 uwCurMUUnitIdx;
        public UInt32 ulCurUnitPageIdx;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public UInt32[] ulRsv;
        public UInt32 ulTotalLBAsPerDev;
        public UInt32 ulTotalLCAsPerDev;
        public UInt32 ulTotalPCAsPerDev;
        public UInt32 ulSaveMixTblCnt;
        public UInt32 ulGCSrcCnt;
        public UInt64 ullAccGCValidCnt;
        public UInt64 ullAccLZoneDirtyCnt;
        public UInt64 ullAccL2TZoneDirtyCnt;
        public UInt64 ullAccPVCZoneDirtyCnt;
        public UInt64 ullAccProgDataPageCnt;
        public UInt32 ulGetUnitCnt;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public UInt32[] ulRSV;
    };

    /// <summary>
    /// Its size depends on the embedded SmartAttribute, SmartAttributeExt and UNIQUE_LOG types as
    /// well as the arrays here, so no fixed total can be read off this file. The large reserved
    /// arrays hold later fields at fixed offsets, so any insertion must take its bytes from a
    /// reserved array before it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct VT_SM_INFO
    {
        public SmartAttribute sSmartAttribute;
        /// <summary>
        /// Like the other Int16 fields in this struct, it reads as negative when the raw value
        /// exceeds 0x7FFF.
        /// </summary>
        public Int16 uwTotDevUnitsPerDev;
        public Int16 uwTotTableUnitsPerDev;
        public Int16 uwTotWriteUnitsPerDev;
        public Int16 uwTotUserUnitsPerDev;
        public Int16 uwInitSpareUnitsPerDev;
        public Int16 uwRsvSpareUnitsPerDev;
        public Int16 uwUsedSpareUnitsPerDev;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public Int16[] uwRsvUnitsPerDev;
        public byte ubIsInitSprCapWell;
        public byte ubRsvUnitsPerDev;
        public UInt32 ulInitScanP2LCnt;
        public UInt32 ulInitRebuildP2LCnt;
        public UInt32 ulGCRebuildP2LCnt;
        public UInt32 ulFgRSDecPassCnt;
        public UInt32 ulFgRSDecFailCnt;
        public UInt32 ulBgRSDecPassCnt;
        public UInt32 ulBgRSDecFailCnt;
        public UInt32 ulInitScanRsvCnt;
        public UInt32 ulTotGCWriteUnitCnt;
        public UInt32 ulTotGCWearlevelingCnt;
        public UInt32 ulTotGCReadDisturbCnt;
        public UInt32 ulTotGCReallocatedEventCnt;
        public UInt32 ulTotReadGCWUnitCnt;
        public UInt32 ulTotGCRsvCnt;
        public Int16 uwExtraFreeCnt;
        public Int16 uwTotGCRsvCnt;
        public Int16 uwFreeUnitNumGCThreshold;
        public byte ubGCWUnitIdx;
        public byte ubTotGCRsvCnt;
        public UInt64 u8bTotDevEraseCnt;
        public UInt64 u8bTotUserEraseCnt;
        public UInt64 u8bTotTableEraseCnt;
        public UInt64 u8bTotRsvEraseCnt;
        public UInt32 ulUserMaxEC;
        public UInt32 ulUserMaxECUnitIdx;
        public UInt32 ulUserMinEC;
        public UInt32 ulUserMinECUnitIdx;
        public UInt32 ulTableMaxEC;
        public UInt32 ulTableAvgEC;
        public UInt32 ulUserAvgEC;
        public UInt32 ulRsvEraseCnt;
        public UInt64 uoTotPCAsPerDev;
        public UInt64 uoTotVoidPCAs;
        public UInt32 ulMaxWriteLCA;
        public UInt32 ulPFailRebuildCnt;
        public UInt32 ulGetSLCUnitCnt;
        public UInt32 ulAllRsv1;
        public UInt32 ulControllerBusyTimeMins;

        public UInt32 ulWarningTempTimeMins;
        public UInt32 ulCriticalTempTimeMins;
        public Int16 uwControllerMaxTemp;
        public Int16 uwFlashPreMaxTemp;
        public Int16 uwFlashMaxTemp;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] ubTempRsv;

        public UInt64 u8bHostResetCnt;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public UInt32[] ulTotHostErrCnt;

        public UInt64 u8bTotHsReadSecCnt;
        public UInt64 u8bTotHsWriteSecCnt;
        public UInt64 u8bTotHsReadCmdCnt;
        public UInt64 u8bTotHsWriteCmdCnt;
        public UInt32 ulTotHsErrorLogCnt;
        public UInt32 ulTotHsWriteZeroSecCnt;
        public UInt32 ulTotHsDataSetSecCnt;
        public UInt32 ulTotHsWriteUncSecCnt;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public UInt32[] gsC1ErrLog;
        public UInt64 u8bTotFlhWritePageCnt;
        public UInt64 u8bTotFlhReadPageCnt;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public UInt32[] ulTotFlhRsvCnt;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public UInt32[] ulTotFlhErrType3Cnt;
        public UInt64 uoTotTrimLCAs;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public UInt32[] ulRsvForCPU2Only;

        /// <summary>
        /// Sixteen arrays of 4 UInt32 each, 256 bytes in all. Each suffix names its own array, and
        /// the element index within that array is the second key.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public UInt32[] ulTotFlhErrType1Cnt_UDT_FW;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public UInt32[] ulTotFlhErrType1Cnt_UDT_ST;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public UInt32[] ulTotFlhErrType1Cnt_UDT_DBT;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public UInt32[] ulTotFlhErrType1Cnt_UDT_RUT;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public UInt32[] ulTotFlhErrType1Cnt_UDT_VT;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public UInt32[] ulTotFlhErrType1Cnt_UDT_WT;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public UInt32[] ulTotFlhErrType1Cnt_UDT_PUT;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public UInt32[] ulTotFlhErrType1Cnt_UDT_L2P;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public UInt32[] ulTotFlhErrType1Cnt_UDT_L2T;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public UInt32[] ulTotFlhErrType1Cnt_UDT_PVC;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public UInt32[] ulTotFlhErrType1Cnt_UDT_TL2P;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public UInt32[] ulTotFlhErrType1Cnt_UDT_UP2L;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public UInt32[] ulTotFlhErrType1Cnt_UDT_FG_USER;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public UInt32[] ulTotFlhErrType1Cnt_UDT_BG_UGC;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public UInt32[] ulTotFlhErrType1Cnt_UDT_BG_UFWB;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public UInt32[] ulTotFlhErrType1Cnt_UDT_RSV3;

        /// <summary>
        /// Same sixteen suffixes in the same order as the block above, but with 8 UInt32 each: 16 ×
        /// 8 × 4 = 512 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public UInt32[] ulTotFlhErrType2Cnt_UDT_FW;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public UInt32[] ulTotFlhErrType2Cnt_UDT_ST;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public UInt32[] ulTotFlhErrType2Cnt_UDT_DBT;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public UInt32[] ulTotFlhErrType2Cnt_UDT_RUT;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public UInt32[] ulTotFlhErrType2Cnt_UDT_VT;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public UInt32[] ulTotFlhErrType2Cnt_UDT_WT;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public UInt32[] ulTotFlhErrType2Cnt_UDT_PUT;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public UInt32[] ulTotFlhErrType2Cnt_UDT_L2P;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public UInt32[] ulTotFlhErrType2Cnt_UDT_L2T;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public UInt32[] ulTotFlhErrType2Cnt_UDT_PVC;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public UInt32[] ulTotFlhErrType2Cnt_UDT_TL2P;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public UInt32[] ulTotFlhErrType2Cnt_UDT_UP2L;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public UInt32[] ulTotFlhErrType2Cnt_UDT_FG_USER;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public UInt32[] ulTotFlhErrType2Cnt_UDT_BG_UGC;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public UInt32[] ulTotFlhErrType2Cnt_UDT_BG_UFWB;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public UInt32[] ulTotFlhErrType2Cnt_UDT_RSV3;

        /// <summary>
        /// One byte followed by a 3-byte reserved array, so the run of UInt32 counters that follows
        /// starts 4 bytes later.
        /// </summary>
        public byte ubWriteProtect;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] ubRsv;

        public UInt32 ulLoadL2PDecFailCnt;
        public UInt32 ulE3DError;
        public UInt32 ulPwnOnHostFlushCnt;
        public UInt32 ulPwnOnDummyClusterCnt;
        public UInt32 ulReadWriteOrderInvalid;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] ubRsv1;

        public UInt64 ullMaxSaveTblTime;

        public UInt64 ullWThermalThrottlingCount;
        public UInt64 ullRThermalThrottlingCount;
        public UInt64 ullSysClkThrottlingCount;

        public UInt32 ulTblUsrUnitSwapTrigCnt;
        public UInt32 ulTblUsrUnitSwapUnitCnt;
        public UInt32 ulLastTrigUsrAvgPECnt;
        public UInt32 ulLastTrigTblAvgPECnt;
        public byte ubMaxUnitPerTrig;
        public byte ubLastTrigSwapUnitCnt;
        public Int16 uwLastTrigToTblUnitIdx;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public UInt32[] ulTblUsrRsv2;

        public UInt64 u8bOriTotUserEraseCnt;
        public UInt64 u8bOriTotTableEraseCnt;

        /// <summary>
        /// 164 UInt32 values, 656 bytes, kept only to place the retry counters and the fields after
        /// them.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 164)]
        public UInt32[] ulRsv4;

        /// <summary>
        /// Eight arrays of 8 UInt32 each, one per CH suffix, 256 bytes in all, laid out CH1 through
        /// CH8 in order.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public UInt32[] ulFlhRetryCnt_CH1;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public UInt32[] ulFlhRetryCnt_CH2;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public UInt32[] ulFlhRetryCnt_CH3;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public UInt32[] ulFlhRetryCnt_CH4;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public UInt32[] ulFlhRetryCnt_CH5;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public UInt32[] ulFlhRetryCnt_CH6;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public UInt32[] ulFlhRetryCnt_CH7;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public UInt32[] ulFlhRetryCnt_CH8;
        public SmartAttributeExt sSmartAttributeExt;

        /// <summary>
        /// 1640 reserved bytes between sSmartAttributeExt and ulDrvLogIdx. Changing this count
        /// moves every field after it.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1640)]
        public byte[] ubTmpRsv1;

        public UInt32 ulDrvLogIdx;
        public UInt32 ulDrvEntryIdx;
        /// <summary>
        /// Embedded by value, so its whole size sits inline here and sets the offset of
        /// ulTblDPTLog1.
        /// </summary>
        public UNIQUE_LOG sUniqueLog;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public UInt32[] ulTblDPTLog1;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public UInt32[] ulTblDPTLog2;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public UInt32[] ulTblDPTLog3;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public UInt32[] ulTblDPTLog4;
        public UInt64 ullAccTotFlhWriteCnt;
        public UInt64 ullAccDevTotEraseCnt;
        public UInt64 ullAccHostWriteSecCnt;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public UInt32[] ulRsv7;

        public UInt64 uoBGGCTrigCnt;
        public UInt64 uoPhyTrimUtCnt;
        public UInt64 uoPhyTrimInvClstrCnt;
        public UInt32 ulAccUsrAvgEraseCnt;
        public UInt32 ulAccTblAvgEraseCnt;
        public UInt32 ulPllReTrainCnt;
        public UInt16 uwClockGatedCnt;
        public UInt16 uwAutoCheckReadLoopCount;
        public UInt32 ulAutoCheckReadLCA;
        public UInt32 ulTrigForceBadBlkCnt;

        /// <summary>
        /// Trailing 16 bytes closing the struct, so no bytes follow the last named field.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public UInt32[] ulRsv6;
    };
    /// <summary>
    /// 16 bytes of UInt16 entries, then an E13_ValidCount_t of unshown size, then 5 reserved bytes,
    /// so the total is 21 bytes plus that type's size.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct WL_FREE_RESOURCE_LOG
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public UInt16[] uwStaticSetupUnit;
        public E13_ValidCount_t ulFirstUnitVC;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public byte[] ubReserved;
    };
    /// <summary>
    /// 25 bytes: 8 UInt16 entries take 16, and the reserved array adds 9.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct WL_STATIC_CLEAR_UNIT_LOG
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public UInt16[] uwStaticClearUnit;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 9)]
        public byte[] ubReserved;
    };
    /// <summary>
    /// 25 bytes, with the same field list as WL_FIND_SRC_LOG, so one buffer reads identically
    /// through either. Because ubSrcNum takes only one byte and Pack = 1, ulGCTargetPlaneIdx sits
    /// unaligned at offset 1 and ulGRPlaneIdx at offset 5.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct WL_COPY_UNIT_DELAY_LOG
    {
        public byte ubSrcNum;
        public UInt32 ulGCTargetPlaneIdx;
        public UInt32 ulGRPlaneIdx;
        public UInt16 uwDelay;
        public UInt16 uwExpectInsertGCSACnt;
        public byte ubExpectGCCnt;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
        public byte[] ubReserved;
    };
    /// <summary>
    /// 1 + 4 + 4 + 2 + 2 + 1 + 11 = 25 bytes, matching the log struct above.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct WL_FIND_SRC_LOG
    {
        public byte ubSrcNum;
        public UInt32 ulGCTargetPlaneIdx;
        public UInt32 ulGRPlaneIdx;
        public UInt16 uwDelay;
        public UInt16 uwExpectInsertGCSACnt;
        public byte ubExpectGCCnt;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
        public byte[] ubReserved;
    };
    #endregion
        #region *** Xbox Cumulaltive Data
    /// <summary>
    /// 512 bytes in total. The first block ends at 128: four Low/Hight pairs give 64, RSV_1 gives
    /// 80, two fail-count pairs give 112, XORRetryCountTLC gives 116, three bytes give 119, and
    /// RSV_2 gives 128. The second block repeats the same shape but ends with 137 reserved bytes at
    /// 384. Then the retry pair, the throttling count and RSV_5 reach 509, PerformanceStatus sits
    /// at 509, and uwLogPageVersionNumber occupies 510 and 511.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Xbox_Log_Page_Info
    {
        /// <summary>
        /// Each _Low/_Hight pair spans 16 bytes, with Low first. When it is read as one 128-bit
        /// number, the value is Hight × 2^64 + Low; for example, Hight = 1 and Low = 5 means 2^64 +
        /// 5.
        /// </summary>
        public ulong uoHostBytesRead_TLC_Low;
        public ulong uoHostBytesRead_TLC_Hight;

        public ulong uoHostBytesWrittenTLC_Low;
        public ulong uoHostBytesWrittenTLC_Hight;

        public ulong uoHostBytesWrittenTLCDueToDefragCMD_Low;
        public ulong uoHostBytesWrittenTLCDueToDefragCMD_Hight;

        public ulong uoTotalBytesWrittenTLC_Low;
        public ulong uoTotalBytesWrittenTLC_Hight;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] RSV_1;

        public ulong uoProgramFailCountTLC_Low;
        public ulong uoProgramFailCountTLC_Hight;

        public ulong uoEraseFailCountTLC_Low;
        public ulong uoEraseFailCountTLC_Hight;

        public uint XORRetryCountTLC;

        /// <summary>
        /// Single bytes, so each of these three can hold only 0 to 255.
        /// </summary>
        public byte WearRangeDeltaTLC;
        public byte WearMostUsedTLC;
        public byte PercentageUsedTLC;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 9)]
        public byte[] RSV_2;

        public ulong uoHostBytesRead_SLC_Low;
        public ulong uoHostBytesRead_SLC_Hight;

        public ulong uoHostBytesWrittenSLC_Low;
        public ulong uoHostBytesWrittenSLC_Hight;

        public ulong uoHostBytesWrittenSLCDueToDefragCMD_Low;
        public ulong uoHostBytesWrittenSLCDueToDefragCMD_Hight;

        public ulong uoTotalBytesWrittenSLC_Low;
        public ulong uoTotalBytesWrittenSLC_Hight;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] RSV_3;

        public ulong uoProgramFailCountSLC_Low;
        public ulong uoProgramFailCountSLC_Hight;

        public ulong uoEraseFailCountSLC_Low;
        public ulong uoEraseFailCountSLC_Hight;

        public uint XORRetryCountSLC;

        public byte WearRangeDeltaSLC;
        public byte WearMostUsedSLC;
        public byte PercentageUsedSLC;

        /// <summary>
        /// 137 reserved bytes carry the layout from offset 247 to 384, where the shared retry pair
        /// begins.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 137)]
        public byte[] RSV_4;

        public ulong uoLDPCSoftRetryCount_Low;
        public ulong uoLDPCSoftRetryCount_Hight;

        public uint ThrottlingEventCount;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 105)]
        public byte[] RSV_5;

        public byte PerformanceStatus;
        /// <summary>
        /// Int16 at offset 510, the last two bytes of the 512-byte layout. Values above 0x7FFF read
        /// as negative.
        /// </summary>
        public Int16 uwLogPageVersionNumber;

    };
    #endregion
        #region *** Dataset Management related
    /// <summary>
    /// 16 bytes, matching one NVMe Dataset Management range entry: a 32-bit attribute word, a
    /// 32-bit length in logical blocks and a 64-bit starting LBA. Multiple ranges are laid end to
    /// end, so entry n starts at byte 16 × n.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct nvme_dsm_range
    {
        /// <summary>
        /// Named atrr; it holds the 32-bit attribute word of the range.
        /// </summary>
        public UInt32 atrr;
        public UInt32 nlb;
        public UInt64 slba;
    };
    #endregion
        #region *** write_ddr_reg Command Related
    /// <summary>
    /// Four single bytes in declaration order, WRS0 at offset 0 through WRS3 at offset 3.
    /// Marshaling does no byte swapping, so what a combined 32-bit value means depends on how the
    /// caller packs these bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct WRITE_DDR_WIN_VALUE
    {
        public byte ubWRS0;
        public byte ubWRS1;
        public byte ubWRS2;
        public byte ubWRS3;
    };
    #endregion
        #region *** 5012 Specified Definition
    /// <summary>
    /// Has no explicit base type, so it is int-based, and with no modifier at namespace level it is
    /// internal. Every value fits in 7 bits (at most 0x7F). Two pairs share a value: 0x48
    /// (thermal_sensor_5012 and thermal_sensor_tmp102) and 0x3B (pmic_ps6102 and pmic_5013).
    /// Comparisons cannot tell such members apart, and ToString or Enum.GetName on a shared value
    /// may return either name.
    /// </summary>
    enum vuc_5012_peripheral_detection_address
    {
        pmic_rt5086 = 0x1B,  //7bit address:0x1B. For BJ2/BJ3 detect by rt5086 response.		
        pmic_ps6102 = 0x3B,  //7bit address:0x3B. Obsolete. For CHAR 1195WV charger test only.
        pmic_up6642 = 0x6E,  //7bit address:0x6E. For BJ2/BJ3 detect by up6642 response.
        thermal_sensor_5012 = 0x48,  //7bit address:0x48. For 5012 EVB HDail test,this device will detect by UIC on F0. The same address with TMP102.
        pfail_5012 = 0x5A,//7bit address:0x5A, for BX5_PM Board Pfail Test
        thermal_sensor_tmp102 = 0x48,  //7bit address:0x48. For BJ2/BJ3 No charger HDail test
        thermal_sensor_tmp103b = 0x71, //7bit address:0x71. For BJ2/BJ3 No charger HDail test
        thermal_sensor_g754a = 0x70,   //7bit address:0x70. For BJ2/BJ3 No charger HDail test
        /// <summary>
        /// Same value as pmic_ps6102, so the two names are one enum value.
        /// </summary>
        pmic_5013 = 0x3B  //7bit address:0x3B. For CHAR 1195WV charger test only.
    }
    #endregion
        #region *** Correctable Error Log
#pragma warning restore 649
    #endregion
}
