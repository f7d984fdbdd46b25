/*
 * Declares marshalable layouts that map raw byte buffers onto named fields and back through the
 * System.Runtime.InteropServices Marshal methods. They cover device status blocks, drive and
 * device information blocks, two delay-register wrappers and a family of fixed-size drive log
 * payloads. Every struct except DRIVE_LOG_NODDR_5008 is sequential with Pack = 1, so fields sit
 * back to back with no alignment padding, and each offset is the running sum of the sizes before
 * it. Inline arrays use ByValArray with a SizeConst, which fixes how many elements occupy the
 * layout. The types hold no shared state and have no methods, so their correctness rests entirely
 * on field order, field types and array lengths.
 */
using System;
using System.Runtime.InteropServices;

namespace fae_tool
{
    #region DeviceStatus
    /// <summary>
    /// A 512-byte status block: six single-byte fields at offsets 0 to 5, two reserved bytes,
    /// error_code at offset 8, setting at offset 12 and a 499-byte reserved tail (6 + 2 + 4 + 1 +
    /// 499 = 512). Because Pack = 1 adds no padding, reordering or retyping any field shifts
    /// everything after it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct DEVICE_STATUS_5008
    {
        public byte op;
        public byte feature;
        public byte progress;
        public byte status;
        public byte identify;
        public byte sub_feature;
        /// <summary>
        /// These two reserved bytes place error_code at offset 8. Without them error_code would
        /// start at offset 6, since no padding is inserted.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] rsv;
        /// <summary>
        /// The marshaler reads this four-byte value in the machine's byte order, so on a
        /// little-endian host the byte at offset 8 is the lowest.
        /// </summary>
        public UInt32 error_code;
        public byte setting;
        /// <summary>
        /// This reserved tail runs from offset 13 to 511. It has to shrink by the size of any field
        /// added above it, or the block will no longer total 512 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 499)]
        public byte[] rsv2;
    }

    /// <summary>
    /// The first 13 bytes match DEVICE_STATUS_5008 field for field, so op through setting sit at
    /// the same offsets in both structs. This variant then continues with two 8-byte arrays and a
    /// shorter reserved tail.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct DEVICE_STATUS_5012
    {
        public byte op;
        public byte feature;
        public byte progress;
        public byte status;
        public byte identify;
        public byte sub_feature;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] rsv;
        public UInt32 error_code;
        public byte setting;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] fw_version;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] extend_error_info;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 464)]
        public byte[] rsv2;
    }

    #endregion

    #region DriveInfo

    /// <summary>
    /// A 54-byte block. maximum_pca_value is at offset 0, vuc_buffer_base at 8, vuc_buffer_size at
    /// 12, host_read_count at 16, host_write_count at 24 and background_read_count at 32, followed
    /// by 14 trailing bytes at 40 to 53.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct DRIVE_INFO_5012
    {
        public UInt64 maximum_pca_value;
        public UInt32 vuc_buffer_base;
        public UInt32 vuc_buffer_size;
        public UInt64 host_read_count;
        public UInt64 host_write_count;
        public UInt64 background_read_count;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 14)]
        public byte[] rsvd_309_296;
    }

    /// <summary>
    /// A 512-byte block whose first 320 bytes are reserved. The named fields occupy offsets 320 to
    /// 511, and the running total is 320 + 20 + 20 + 16 + 12 + 1 + 3 + 32 + 64 + 2 + 1 + 1 + 4 + 8
    /// + 8 = 512.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct DEV_INFO
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 320)]
        public byte[] ubRsv0;
        /// <summary>
        /// SvnVer is at offset 320 and SvnVerDate at offset 340, each a raw 20-byte array. The
        /// struct performs no text decoding, so any string form has to be built from these bytes
        /// elsewhere.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public byte[] SvnVer;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public byte[] SvnVerDate;
        /// <summary>
        /// SvnRevRange is at offset 360 (16 bytes) and ubFwRevisionAll at offset 376 (12 bytes).
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] SvnRevRange;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public byte[] ubFwRevisionAll;
        /// <summary>
        /// This single byte at offset 388 is followed by three reserved bytes, which bring the next
        /// field to offset 392.
        /// </summary>
        public byte ubDownloadMicrocodeTimes;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] ubDMRsv;
        /// <summary>
        /// Sixteen UInt16 elements take 32 bytes, at offsets 392 to 423. The marshaler sizes the
        /// array as element size times SizeConst.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public UInt16[] uwFW_SVN_HISTORY;
        /// <summary>
        /// The element type here is UInt32, so the 16 elements take 64 bytes, at offsets 424 to
        /// 487. Changing the element type would move every later field.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public UInt32[] uwFW_VER_HISTORY;
        /// <summary>
        /// uwMaxAcepBadBlkCntPerDie is at offset 488, flag at 490, ubRDTRunState at 491 and
        /// ulWorstCaseCompareErrorSC at 492.
        /// </summary>
        public UInt16 uwMaxAcepBadBlkCntPerDie;
        public byte flag;
        public byte ubRDTRunState;
        public UInt32 ulWorstCaseCompareErrorSC;
        /// <summary>
        /// Eight raw bytes at offsets 496 to 503.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] ubE7Mark;
        /// <summary>
        /// Two reserved 32-bit words at offsets 504 to 511 close the 512-byte block.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public UInt32[] ulRsv;
    }

    /// <summary>
    /// A 16-byte record. The 64-bit time is at offset 0, temperature at 8, event_id at 10, size at
    /// 12, cpu at 13 and two reserved bytes at 14.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct DRIVE_LOG_5008
    {
        public UInt64 time;
        public UInt16 temperature;
        public UInt16 event_id;
        public byte size;
        public byte cpu;
        public UInt16 rsv;
    }

    /// <summary>
    /// This struct has no StructLayout attribute, so it uses the C# default for structs: sequential
    /// layout with natural alignment. Its fields already fall on natural boundaries (time at 0,
    /// event_id at 4, temperature at 6, size_cpuid at 7), so no padding is added and it marshals to
    /// 8 bytes. Compared with DRIVE_LOG_5008, time is 32-bit, temperature is one byte, and event_id
    /// comes before temperature.
    /// </summary>
    public struct DRIVE_LOG_NODDR_5008
    {
        public UInt32 time;
        public UInt16 event_id;
        public byte temperature;
        /// <summary>
        /// This is declared as a single byte. Any split into separate values is not expressed by
        /// the struct.
        /// </summary>
        public byte size_cpuid;
    }

    /// <summary>
    /// A one-byte wrapper whose only field covers the whole value. It declares no separate members
    /// for parts of that byte.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct DQS_DLYTXRX_t
    {
        public byte ubAll;
    }

    /// <summary>
    /// Eight bytes held as two 32-bit words: ulDQ0_3Dly at offset 0 and ulDQ4_7Dly at offset 4.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct DQDLY_t
    {
        public UInt32 ulDQ0_3Dly;
        public UInt32 ulDQ4_7Dly;
    }
    #endregion

    #region Drive logs
    /// <summary>
    /// Every struct in this region is internal and marshals to exactly 25 bytes, so a change that
    /// alters one struct's size breaks that common length. Here a one-byte field puts the 32-bit
    /// IOT at offset 1, and 20 reserved bytes fill the rest (1 + 4 + 20). With default packing IOT
    /// would move to offset 4 and the struct would grow to 28 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct DRIVE_LOG_IOR_PUSH_APU_IOT_LOG
    {
        public byte ubReserved0;
        public UInt32 IOT;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public byte[] ubReserved1;
    }

    /// <summary>
    /// Group index and group size are at offsets 0 and 1, followed by 23 reserved bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct DRIVE_LOG_IOR_PUSH_FIP_FIFO_LOG
    {
        public byte ubGroupIdx;
        public byte ubGroupSize;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 23)]
        public byte[] ubReserved;
    }

    /// <summary>
    /// ubChangeGroupIdx is at offset 0, uwChangeGroupSize at 1, uwGroupSize at 3, ubAPUFreeCnt at 5
    /// and ubReserveRLBState at 6. Eighteen reserved bytes follow from offset 7 to reach 25.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct DRIVE_LOG_IOR_DECREASE_LOWER_LIMIT_LOG
    {
        public byte ubChangeGroupIdx;
        public UInt16 uwChangeGroupSize;
        public UInt16 uwGroupSize;
        public byte ubAPUFreeCnt;
        public byte ubReserveRLBState;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 18)]
        public byte[] ubReserved;
    }

    /// <summary>
    /// The first five bytes match the decrease layout above. Offset 5 holds ubFIPGroupIdx, and
    /// since there is one field fewer, 19 reserved bytes from offset 6 keep the 25-byte total.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct DRIVE_LOG_IOR_INCREASE_LOWER_LIMIT_LOG
    {
        public byte ubChangeGroupIdx;
        public UInt16 uwChangeGroupSize;
        public UInt16 uwGroupSize;
        public byte ubFIPGroupIdx;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 19)]
        public byte[] ubReserved;
    }

    /// <summary>
    /// Four single-byte fields at offsets 0 to 3, followed by 21 reserved bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct DRIVE_LOG_IOR_RETURN_BOOKING_CNT_LOG
    {
        public byte ubFWCurrentGroupIdx;
        public byte ubFIPGroupIdx;
        public byte ubBookingCnt;
        public byte ubAPUFreeCnt;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21)]
        public byte[] ubReserved;
    }

    /// <summary>
    /// ubCritical is at offset 0, uwErrorCode at 1 and uwCurrentOverlay at 3, then five 32-bit
    /// words at 5, 9, 13, 17 and 21. No reserved array is needed because 1 + 2 + 2 + 5 × 4 already
    /// equals 25.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct DRIVE_LOG_ASSERT_MESSAGE
    {
        public byte ubCritical;
        public UInt16 uwErrorCode;
        public UInt16 uwCurrentOverlay;
        public UInt32 ulStackPointer;
        public UInt32 ulLinkRegister;
        public UInt32 ulOverlayID;
        public UInt32 ulOverlayRetrunAddr;
        public UInt32 ulReserved;
    }

    /// <summary>
    /// uwDLogDropCnt is at offset 1 and uwPLogDropCnt at 3, followed by five reserved 32-bit words
    /// (20 bytes) from offset 5.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct DRIVE_LOG_GC_DONE
    {
        public byte ubReserved;
        public UInt16 uwDLogDropCnt;
        public UInt16 uwPLogDropCnt;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public UInt32[] ulReserved;
    }

    /// <summary>
    /// A dense mix of widths with no reserved tail. ulTotalEraseCount is at offset 1,
    /// ubGCRoundWhenWorstCase at 5, uwDelay at 6, ulD3tlcGCDuration at 8, uwD3FreeCnt at 12,
    /// ubTotalReservedCnt at 14, ubTableReservedCnt at 15, uwD3SLCFreeCnt at 16, ubFreeTableCnt at
    /// 18, ubD3SLCTotalReservedCnt at 19, uwD1FreeCnt at 20, ubD1TotalReservedCnt at 22 and
    /// uwTargetUnit at 23, ending at 25.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct DRIVE_LOG_PERIODICAL0_LOG
    {
        public byte ubReserved;
        public UInt32 ulTotalEraseCount;
        public byte ubGCRoundWhenWorstCase;
        public UInt16 uwDelay;
        public UInt32 ulD3tlcGCDuration;
        public UInt16 uwD3FreeCnt;
        public byte ubTotalReservedCnt;
        public byte ubTableReservedCnt;
        public UInt16 uwD3SLCFreeCnt;
        public byte ubFreeTableCnt;
        public byte ubD3SLCTotalReservedCnt;
        public UInt16 uwD1FreeCnt;
        public byte ubD1TotalReservedCnt;
        public UInt16 uwTargetUnit;
    }

    /// <summary>
    /// Eight 16-bit fields fill offsets 0 to 15 and nine single-byte fields fill 16 to 24, 25 bytes
    /// in all. They are declared as separate fields rather than an array, so each one is read by
    /// name.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct DRIVE_LOG_PERIODICAL1_LOG
    {
        public UInt16 uwSrcUnit0;
        public UInt16 uwSrcUnit1;
        public UInt16 uwSrcUnit2;
        public UInt16 uwSrcUnit3;
        public UInt16 uwSrcUnit4;
        public UInt16 uwSrcUnit5;
        public UInt16 uwSrcUnit6;
        public UInt16 uwSrcUnit7;
        public byte ubSrcTotalNum;
        public byte ubSrcNum;
        public byte ubNowGCSuspend;
        public byte ubNowWLByGCSuspend;
        public byte ubBGStop;
        public byte ubBgGCFlushTable;
        public byte ubNowWLbyGC;
        public byte ubSuspendEnable;
        public byte ubStopEnable;
    }

    /// <summary>
    /// Twelve single bytes plus the 16-bit uwMaxMediaScanDoingUnit at offset 2 fill offsets 0 to
    /// 13. The two 32-bit counters sit at 14 and 18, ubForceWLCnt at 22 and uwCriticalAssert at 23.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct DRIVE_LOG_PERIODICAL2_LOG
    {
        public byte ubSelectMode;
        public byte ubD1D3Select;
        public UInt16 uwMediaScanDoingUnit;
        public byte ubNowMediaScan;
        public byte ubMediaScanInfoPlaneIdx;
        public byte ubMediaScanInfoSentinelPlaneIdx;
        public byte ubReadVerifyMeetsReadError;
        public byte ubMediaScanInfoReadVerifyAbort;
        public byte ubMediaScanGRType;
        public byte ubWLTimesInOneGR0;
        public byte ubWLTimesInOneGR1;
        public byte ubWLTimesInOneGR2;
        public byte ubWLNeedTrigger;
        public UInt32 ulGCDenyWL;
        public UInt32 ulReachWLTimesCnt;
        public byte ubForceWLCnt;
        public UInt16 uwCriticalAssert;
    }

    /// <summary>
    /// ulFTL is at offset 0 and ubNowHMB at 4. The two 64-bit totals sit at the unaligned offsets 5
    /// and 13, which Pack = 1 permits, and ulAndesAssert is at 21.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct DRIVE_LOG_PERIODICAL3_LOG
    {
        public UInt32 ulFTL;
        public byte ubNowHMB;
        public UInt64 uoAndesTotalNandWrite;
        public UInt64 uoAndesTotalNandRead;
        public UInt32 ulAndesAssert;
    }

    /// <summary>
    /// One byte followed by six 32-bit words at offsets 1, 5, 9, 13, 17 and 21.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct DRIVE_LOG_PERIODICAL4_LOG
    {
        public byte ubSYS_CPU_CONTROL;
        public UInt32 ulRefreshGRTime;
        public UInt32 ulScanStaticTime;
        public UInt32 ulScanDynamicTime;
        public UInt32 ulPCIE_MISC_OPTION_CTRL5;
        public UInt32 ulPCIE_MISC_PMU_CTRL;
        public UInt32 ulReserved;
    }

    /// <summary>
    /// A 64-bit field at offset 1, then four 32-bit words at 9, 13, 17 and 21.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct DRIVE_LOG_PERIODICAL5_LOG
    {
        public byte ubReserved;
        public UInt64 uoPCIE_CFG_ID_COMMAND;
        public UInt32 ulNVME_CTRL_CONFIG;
        public UInt32 ulNVME_CTRL_STATUS;
        public UInt32 ulEVENT_CNT_INSERT_DSA;
        public UInt32 ulEVENT_CNT_DATA_GC;
    }

    /// <summary>
    /// One reserved byte followed by six 32-bit fields at offsets 1 to 24. PERIODICAL18, 19 and 20
    /// use the same shape.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct DRIVE_LOG_PERIODICAL10_LOG
    {
        public byte ubReserved;
        public UInt32 ulFlashUNCErrCnt;
        public UInt32 ulHostUNCErrCnt;
        public UInt32 ulHostE3DErrCnt;
        public UInt32 ulHostReadCRCErrCnt;
        public UInt32 ulPhyErrCnt;
        public UInt32 ulHostWriteCRCErrCnt;
    }

    /// <summary>
    /// A reserved byte at 0 and a 16-bit reserved field at 1, then uwTotalLaterBad at 3 and five
    /// 32-bit fields from offset 5.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct DRIVE_LOG_PERIODICAL11_LOG
    {
        public byte ubReserved;
        public UInt16 uwReserved;
        public UInt16 uwTotalLaterBad;
        public UInt32 ulDLMCCnt;
        public UInt32 ulMaxPowerOnTime;
        public UInt32 ulLastPowerOnTime;
        public UInt32 ulUnsafeShutdownCnt;
        public UInt32 ulLastUnsafeShutdown;
    }

    /// <summary>
    /// ulHostCmdTimeoutCnt is at offset 1 and ulHostWriteUNCSectorCnt at 5. The 64-bit
    /// uoReadMoveTable is at 9, followed by four 16-bit fields at 17, 19, 21 and 23.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct DRIVE_LOG_PERIODICAL12_LOG
    {
        public byte ubReserved;
        public UInt32 ulHostCmdTimeoutCnt;
        public UInt32 ulHostWriteUNCSectorCnt;
        public UInt64 uoReadMoveTable;
        public UInt16 uwEraseError;
        public UInt16 uwProgramError;
        public UInt16 uwReadError;
        public UInt16 uwCopyUnitProgramError;
    }

    /// <summary>
    /// One reserved byte followed by twelve 16-bit fields, totalling 1 + 24 = 25 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct DRIVE_LOG_PERIODICAL13_LOG
    {
        public byte ubReserved;
        public UInt16 uwGCReadError;
        public UInt16 uwGCProgramError;
        public UInt16 uwVTReadError;
        public UInt16 uwVTProgramError;
        public UInt16 uwSystemEraseError;
        public UInt16 uwSystemProgramError;
        public UInt16 uwSystemReadError;
        public UInt16 uwCopyBlkTotalUnc;
        public UInt16 uwErrorLogFull;
        public UInt16 uwCodeError;
        public UInt16 uwCodeUpdateError;
        public UInt16 uwCopyUnitRestart;
    }

    /// <summary>
    /// Offset 0 holds ubWriteProtect rather than a reserved byte. Six 16-bit fields follow at 1 to
    /// 12, then ulReadVerifyUnitCnt at 13 and two reserved 32-bit words at 17 to 24.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct DRIVE_LOG_PERIODICAL14_LOG
    {
        public byte ubWriteProtect;
        public UInt16 uwReadErrorHandleDone;
        public UInt16 uwSystemBlkUpdate;
        public UInt16 uwDBTBlkUpdate;
        public UInt16 uwProgramFailAfterWriteProtect;
        public UInt16 uwEraseFailAfterWriteProtect;
        public UInt16 uwOverReadCntThresHoldUnitNum;
        public UInt32 ulReadVerifyUnitCnt;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public UInt32[] ulReserved;
    }

    /// <summary>
    /// A reserved byte followed by six 32-bit fields. Nothing here converts their values; they are
    /// raw integers.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct DRIVE_LOG_PERIODICAL15_LOG
    {
        public byte ubReserved;
        public UInt32 ulWarningCompositeTemperatureTimeInSecond;
        public UInt32 ulCriticalCompositeTemperatureTimeInSecond;
        public UInt32 ulTMT1TransitionCount;
        public UInt32 ulTMT2TransitionCount;
        public UInt32 ulTotalTimeForTMT1InSecond;
        public UInt32 ulTotalTimeForTMT2InSecond;
    }

    /// <summary>
    /// Two 64-bit counts at offsets 1 and 9, followed by two 32-bit counts at 17 and 21.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct DRIVE_LOG_PERIODICAL16_LOG
    {
        public byte ubReserved;
        public UInt64 uoCodeBankNandReadCntIn4k;
        public UInt64 uoRetryNandReadCntIn4k;
        public UInt32 ulDriveLogOverwrittenCnt;
        public UInt32 ulDriveLogBlkUncCnt;
    }

    /// <summary>
    /// ubMaxTemperature and ubMinTemperature are single bytes at offsets 1 and 2. After a 16-bit
    /// reserved field come two 32-bit counts at 5 and 9, then three reserved 32-bit words at 13 to
    /// 24.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct DRIVE_LOG_PERIODICAL17_LOG
    {
        public byte ubReserved;
        public byte ubMaxTemperature;
        public byte ubMinTemperature;
        public UInt16 uwReserved;
        public UInt32 ulHMBResetCnt;
        public UInt32 ulFPUTimeoutWithoutInterruptCnt;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public UInt32[] ulReserved;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct DRIVE_LOG_PERIODICAL18_LOG
    {
        public byte ubReserved;
        public UInt32 ulHBTotalRetryCnt;
        public UInt32 ulSBTotalRetryCnt;
        public UInt32 ulSBPassCnt;
        public UInt32 ulRSPassCnt;
        public UInt32 ulRetryD1FailCnt;
        public UInt32 ulRetryD3SlcFailCnt;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct DRIVE_LOG_PERIODICAL19_LOG
    {
        public byte ubReserved;
        public UInt32 ulRetryD3FailCnt;
        public UInt32 ulCRCFailCnt;
        public UInt32 ulLCAFailCnt;
        public UInt32 ulBufErrCnt;
        public UInt32 ulBLCAErrCnt;
        public UInt32 ulNoDMAErrCnt;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct DRIVE_LOG_PERIODICAL20_LOG
    {
        public byte ubReserved;
        public UInt32 ulTimeOutCnt;
        public UInt32 ulRetryHBPass;
        public UInt32 ulRetryHBFail;
        public UInt32 ulRetrySBPass;
        public UInt32 ulRetrySBFail;
        public UInt32 ulRetryRSPass;
    }

    /// <summary>
    /// Seven single-byte fields at offsets 0 to 6 and a 16-bit reserved field at 7, then four
    /// 32-bit fields at 9, 13, 17 and 21.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct DRIVE_LOG_PERIODICAL21_LOG
    {
        public byte ubLastHandlingState;
        public byte ubCnt;
        public byte ubRetryState;
        public byte ubHBTaskState;
        public byte ubRSTaskState;
        public byte ubRSTaskErrorPageCnt;
        public byte ubRSTaskStateCallBkAfterHBSB;
        public UInt16 uwReserved;
        public UInt32 ulRetryRSFail;
        public UInt32 ulRetrySBRSPass;
        public UInt32 ulRetrySBRSFail;
        public UInt32 ulReserved;
    }

    /// <summary>
    /// Five 32-bit fields at offsets 1 to 20, two single bytes at 21 and 22, and a 16-bit reserved
    /// field at 23.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct DRIVE_LOG_PERIODICAL22_LOG
    {
        public byte ubReserved;
        public UInt32 ulDefragInsertRangeState;
        public UInt32 uldefrag_if0;
        public UInt32 uldefrag_if1;
        public UInt32 uldefrag_if2;
        public UInt32 uldefrag_if3;
        public byte ubDefragGCDummy;
        public byte ubDefragSrcNum;
        public UInt16 uwReserved;
    }

    /// <summary>
    /// Three bytes and a 16-bit reserved field fill offsets 0 to 4. Eight 16-bit fields run from 5
    /// to 20, and a reserved 32-bit word occupies 21 to 24.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct DRIVE_LOG_PERIODICAL23_LOG
    {
        public byte ubReserved;
        public byte ubTargetUnitIsGet;
        public byte ubReArrangeGCSAType;
        public UInt16 uwReserved;
        public UInt16 uwDefragSrcUnit0;
        public UInt16 uwDefragSrcUnit1;
        public UInt16 uwDefragSrcUnit2;
        public UInt16 uwDefragSrcUnit3;
        public UInt16 uwDefragSrcUnit4;
        public UInt16 uwDefragSrcUnit5;
        public UInt16 uwDefragSrcUnit6;
        public UInt16 uwDefragSrcUnit7;
        public UInt32 ulReserved;
    }

    /// <summary>
    /// Four 32-bit totals at offsets 1, 5, 9 and 13, followed by two reserved 32-bit words at 17 to
    /// 24.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct DRIVE_LOG_PERIODICAL24_LOG
    {
        public byte ubReserved;
        public UInt32 ulTotalXBFS_VC;
        public UInt32 ulTotalSYS_VC;
        public UInt32 ulTotalWCACHE_VC;
        public UInt32 ulTotalDATA_VC;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public UInt32[] ulReserved;
    }

    /// <summary>
    /// A fully reserved layout of one byte plus six 32-bit words. PERIODICAL26 through PERIODICAL48
    /// repeat it exactly, keeping the common 25-byte length while naming no fields.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct DRIVE_LOG_PERIODICAL25_LOG
    {
        public byte ubReserved;

        /// <summary>
        /// Marshal.PtrToStructure fills this field with a new six-element array. When marshaling
        /// back, the array must supply six elements to match SizeConst.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public UInt32[] ulReserved;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct DRIVE_LOG_PERIODICAL26_LOG
    {
        public byte ubReserved;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public UInt32[] ulReserved;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct DRIVE_LOG_PERIODICAL27_LOG
    {
        public byte ubReserved;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public UInt32[] ulReserved;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct DRIVE_LOG_PERIODICAL28_LOG
    {
        public byte ubReserved;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public UInt32[] ulReserved;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct DRIVE_LOG_PERIODICAL29_LOG
    {
        public byte ubReserved;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public UInt32[] ulReserved;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct DRIVE_LOG_PERIODICAL30_LOG
    {
        public byte ubReserved;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public UInt32[] ulReserved;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct DRIVE_LOG_PERIODICAL31_LOG
    {
        public byte ubReserved;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public UInt32[] ulReserved;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct DRIVE_LOG_PERIODICAL32_LOG
    {
        public byte ubReserved;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public UInt32[] ulReserved;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct DRIVE_LOG_PERIODICAL33_LOG
    {
        public byte ubReserved;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public UInt32[] ulReserved;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct DRIVE_LOG_PERIODICAL34_LOG
    {
        public byte ubReserved;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public UInt32[] ulReserved;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct DRIVE_LOG_PERIODICAL35_LOG
    {
        public byte ubReserved;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public UInt32[] ulReserved;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct DRIVE_LOG_PERIODICAL36_LOG
    {
        public byte ubReserved;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public UInt32[] ulReserved;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct DRIVE_LOG_PERIODICAL37_LOG
    {
        public byte ubReserved;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public UInt32[] ulReserved;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct DRIVE_LOG_PERIODICAL38_LOG
    {
        public byte ubReserved;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public UInt32[] ulReserved;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct DRIVE_LOG_PERIODICAL39_LOG
    {
        public byte ubReserved;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public UInt32[] ulReserved;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct DRIVE_LOG_PERIODICAL40_LOG
    {
        public byte ubReserved;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public UInt32[] ulReserved;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct DRIVE_LOG_PERIODICAL41_LOG
    {
        public byte ubReserved;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public UInt32[] ulReserved;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct DRIVE_LOG_PERIODICAL42_LOG
    {
        public byte ubReserved;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public UInt32[] ulReserved;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct DRIVE_LOG_PERIODICAL43_LOG
    {
        public byte ubReserved;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public UInt32[] ulReserved;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct DRIVE_LOG_PERIODICAL44_LOG
    {
        public byte ubReserved;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public UInt32[] ulReserved;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct DRIVE_LOG_PERIODICAL45_LOG
    {
        public byte ubReserved;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public UInt32[] ulReserved;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct DRIVE_LOG_PERIODICAL46_LOG
    {
        public byte ubReserved;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public UInt32[] ulReserved;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct DRIVE_LOG_PERIODICAL47_LOG
    {
        public byte ubReserved;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public UInt32[] ulReserved;
    }

    /// <summary>
    /// This is the last of the all-reserved layouts; like the others it marshals to 1 + 6 × 4 = 25
    /// bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct DRIVE_LOG_PERIODICAL48_LOG
    {
        public byte ubReserved;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public UInt32[] ulReserved;
    }

    #endregion
}
