/*
 * Declares fixed binary record layouts and one enum, with no methods and no shared state. Every
 * layout except VB_LOG_5008 uses sequential layout with Pack = 1, so the interop marshaler places
 * each field directly after the previous one with no alignment padding. Each ByValArray field
 * becomes an inline run of exactly SizeConst elements, which makes every offset depend on
 * everything declared before it. The types fall into a few groups: small event payloads padded by
 * reserve bytes to a common size, a telemetry header, thermal settings, a task descriptor, a
 * composite table that nests other structs, and several 4096-byte vendor SMART page variants.
 * Larger records are built only by nesting structs inline, never through references.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.IO.Ports;
using System.Media;
using System.Security.Cryptography;
using System.Runtime.Serialization.Formatters.Binary;

namespace fae_tool
{
    /// <summary>
    /// Pack = 1 puts the two UInt32 values at offsets 0 and 4 and the 17 reserve bytes at 8. That
    /// totals 4 + 4 + 17 = 25 bytes under Marshal.SizeOf.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    unsafe struct TABLE_EVENT_TRIM_PTE_LOG
    {
        public UInt32 ulTrimLCAStart;
        public UInt32 ulTrimLCAEnd;
        /// <summary>
        /// ByValArray embeds the array inline. When reading from unmanaged memory the marshaler
        /// fills exactly SizeConst elements. Changing 17 here changes the record length, not the
        /// offsets of earlier fields.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 17)]
        public byte[] ubReserved;
    }
    /// <summary>
    /// The layout is 2 + 2 + 1 + 1 + 1 + 18 = 25 bytes, with ubType at offset 4, ubCOP0 at 5 and
    /// the bit-field byte at 6.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    unsafe struct TABLE_EVENT_UPDATE_PMD_LOG
    {
        public UInt16 uwJobNum;
        public UInt16 uwPMDLogStartIdx;
        public byte ubType;
        public byte ubCOP0;
        /// <summary>
        /// Several bit fields share this byte. The struct keeps it as one raw value and does not
        /// split it.
        /// </summary>
        public byte BitFiled1_Byte;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 18)]
        public byte[] ubReserved;
    }
    /// <summary>
    /// Eight UInt16 entries fill offsets 0 to 15, uwValidCopyCnt sits at 16 and 7 reserve bytes pad
    /// the record to 25.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    unsafe struct TABLE_GC_START_LOG
    {
        /// <summary>
        /// The eight 2-byte source entries are marshaled inline. An array produced by unmarshaling
        /// always has length 8.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public UInt16[] uwGCSrc;
        public UInt16 uwValidCopyCnt;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
        public byte[] ubReserved;
    }
    /// <summary>
    /// This shape is eight UInt16 units (16 bytes) plus 9 reserve bytes, 25 in total. The two other
    /// VC_ZERO types and the INSERT_GCSA static-clear type share it, but they are separate
    /// declarations. A layout change to one is not picked up by the others.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    unsafe struct TABLE_SYNC_ADDFREE_GC_SRC_VC_ZERO_LOG
    {
        /// <summary>
        /// The units array takes offsets 0 to 15, so the reserve starts at 16.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public UInt16[] uwStaticClearUnit;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 9)]
        public byte[] ubReserved;
    }
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    unsafe struct TABLE_SYNC_ADDFREE_GC_VC_ZERO_LOG
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public UInt16[] uwStaticClearUnit;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 9)]
        public byte[] ubReserved;
    }
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    unsafe struct TABLE_SYNC_ADDFREE_INSERT_GCSA_GC_SRC_STATIC_CLEAR_LOG
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public UInt16[] uwStaticClearUnit;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 9)]
        public byte[] ubReserved;
    }
    /// <summary>
    /// The GC_TARGET, FLUSH_PGD_VC and both SET_STATIC_BIT types repeat this shape: eight UInt16
    /// setup units, a first-unit valid count, then 5 reserve bytes. With Pack = 1 the valid count
    /// starts at offset 16, directly after the array.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    unsafe struct TABLE_SYNC_ADDFREE_INSERT_GCSA_GC_SRC_STATIC_SETUP_LOG
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public UInt16[] uwStaticSetupUnit;
        /// <summary>
        /// The width of this field comes from E13_ValidCount_t, and the 5-byte reserve follows it
        /// with no gap.
        /// </summary>
        public E13_ValidCount_t ulFirstUnitVC;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public byte[] ubReserved;
    }
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    unsafe struct TABLE_SYNC_ADDFREE_INSERT_GCSA_GC_TARGET_LOG
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public UInt16[] uwStaticSetupUnit;
        public E13_ValidCount_t ulFirstUnitVC;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public byte[] ubReserved;
    }
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    unsafe struct TABLE_SYNC_ADDFREE_VC_ZERO_LOG
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public UInt16[] uwStaticClearUnit;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 9)]
        public byte[] ubReserved;
    }
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    unsafe struct TABLE_UPDATE_FLUSH_PGD_VC_SET_STATIC_BIT_LOG
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public UInt16[] uwStaticSetupUnit;
        public E13_ValidCount_t ulFirstUnitVC;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public byte[] ubReserved;
    }
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    unsafe struct TABLE_UPDATE_SET_STATIC_BIT_FOR_GR_LIST_LOG
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public UInt16[] uwStaticSetupUnit;
        public E13_ValidCount_t ulFirstUnitVC;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public byte[] ubReserved;
    }
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    unsafe struct TABLE_UPDATE_SET_STATIC_BIT_FOR_TABLE_LIST_LOG
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public UInt16[] uwStaticSetupUnit;
        public E13_ValidCount_t ulFirstUnitVC;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public byte[] ubReserved;
    }
    /// <summary>
    /// The two reserve UInt32 values cover offsets 0 to 7, which puts ulCaller at offset 8. Its
    /// width comes from SyncCallerEnum_t.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    unsafe struct TABLE_UPDATE_UPDATE_LATEST_SAFE_PTR_LOG
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public UInt32[] ulReserved;
        public SyncCallerEnum_t ulCaller;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 13)]
        public byte[] ubReserved;
    }
    /// <summary>
    /// Four SyncPtrInfo_t entries are held inline, then 9 reserve bytes. The OLD variant below has
    /// the same layout and differs only in its field name, so decoding a block with either type
    /// reads identical bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    unsafe struct TABLE_UPDATE_UPDATE_LATEST_SAFE_PTR_NEW_SYNC_PTR_LOG
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public SyncPtrInfo_t[] ulNewSyncPTR;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 9)]
        public byte[] ubReserved;
    }
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    unsafe struct TABLE_UPDATE_UPDATE_LATEST_SAFE_PTR_OLD_SYNC_PTR_LOG
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public SyncPtrInfo_t[] ulOldSyncPTR;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 9)]
        public byte[] ubReserved;
    }
    /// <summary>
    /// The four UInt32 checksums make 16 bytes in declaration order. The struct is embedded inline
    /// in VARIABLE_TABLE as sTblCRC, so adding a field here shifts that table's later version and
    /// mark fields.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public unsafe struct TBLS_CRC
    {
        public UInt32 ulDbtCRC;
        public UInt32 ulRutCRC;
        public UInt32 ulDrtInfoCRC;
        public UInt32 ulVptCRC;
    };
    /// <summary>
    /// Offsets under Pack = 1 are: Log_Identifier at 0, reserve 1 to 4, the 3-byte IEEE array at 5
    /// to 7, the three last-block values at 8, 10 and 12, reserve 14 through 381, then
    /// Telemetry_Data_Available at 382 and the generation number at 383.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public  unsafe struct TELEMETRY_HEADER
    {
        public byte Log_Identifier;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] Reserved_04_01;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] IEEE;
        /// <summary>
        /// The three area boundaries are consecutive UInt16 values with no gap between them.
        /// </summary>
        public UInt16 Telemetry_Data_Area_1_Last_Block;
        public UInt16 Telemetry_Data_Area_2_Last_Block;
        public UInt16 Telemetry_Data_Area_3_Last_Block;
        /// <summary>
        /// 368 bytes span exactly offsets 14 through 381, matching the range in the field name.
        /// This places Telemetry_Data_Available at 382.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 368)]
        public byte[] Reserved_381_14;
        /// <summary>
        /// These two single bytes are the only named fields after the large reserve. Their offsets
        /// depend on every field above staying the same size.
        /// </summary>
        public byte Telemetry_Data_Available;
        public byte Telemetry_Data_Generation_Number;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 126)]
        public byte[] Reserved_511_384;
    };
    /// <summary>
    /// Seven UInt16 values make a 14-byte record with no reserve padding. Adding a field changes
    /// the size rather than filling a reserve.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public unsafe struct THERMAL_LOG_5012
    {
        public UInt16 max_temp_this_life;
        public UInt16 min_temp_this_life;
        public UInt16 max_temp_this_pwr_on;
        public UInt16 min_temp_this_pwr_on;
        public UInt16 link_up_temp;
        public UInt16 tmt_trigger_count;
        public UInt16 tmt_trigger_times_sec;
    };
    /// <summary>
    /// Three UInt16 values (6 bytes), four single bytes and a 2-byte reserve total 12 bytes. That
    /// is the same size as THERMAL_THROATING_INFO, whose last two bytes hold critical-degree
    /// settings instead of a reserve.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public unsafe struct THERMAL_R_THROATING_INFO
    {
        public UInt16 uwTempRLowerBound;
        public UInt16 uwReadTaskNs;
        public UInt16 uwDevBestRPerfor;
        public byte ubMbEachPart;
        public byte ubThermalRThroatingEn;
        public byte ubLowestRPerform;
        public Byte ubADCTempNFThd;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public Byte[] ubRsv;
    };
    /// <summary>
    /// Three UInt16 values then six bytes make 12 bytes. uwProgTaskNs at offset 2 occupies the
    /// position that uwReadTaskNs has in the read variant above.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public unsafe struct THERMAL_THROATING_INFO
    {
        public UInt16 uwTempLowerBound;
        public UInt16 uwProgTaskNs;
        public UInt16 uwDevBestPerfor;
        public byte ubMbEachPart;
        public byte ubThermalThroatingEn;
        public byte ubLowestPerform;
        public Byte ubCriticalDegThreshold;
        public Byte ubCriticalDegLowerBound;
        public Byte ubRsv;
    }
    /// <summary>
    /// The sizes are 2 + 1 + 1 + 4 + 4 + 8 = 20 bytes. The two byte fields bring ulIntervalMS to
    /// offset 4 and ulStartTimeMS to 8, so both 32-bit values are naturally aligned even under Pack
    /// = 1.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public unsafe struct THERMAL_THROTTLING_BY_SYSCLK
    {
        public UInt16 uwTempLowerBound;
        public byte ubTherThrotByClkEn;
        public byte ubEachClkRange;
        public UInt32 ulIntervalMS;
        public UInt32 ulStartTimeMS;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] ubIB_Rsv;
    }
    /// <summary>
    /// Three UInt16 values and two bytes make 8 bytes under Pack = 1.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public unsafe struct THER_CTRL_INFO_5012     
    {
        public UInt16 temperature;                  //0x0A3
        public UInt16 internal_temperature;         //0x0A4
        public UInt16 tmt_maximum_ce;               //0x0A5
        public byte clock_mode;                     //0x0A7
        public byte rsvd_487;                       //0x0A8
     };
    /// <summary>
    /// Two UInt16 values, five single bytes and a 16-byte reserve make 25 bytes. BitFiled1_UInt16
    /// keeps its packed bits as one raw value.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    unsafe struct TRIM_LOG
    {
        public UInt16 BitFiled1_UInt16;
        public UInt16 uwRangeNum;
        public byte ubTrimMode;
        public byte ubCTag;
        public byte ubTrimQueueHead;
        public byte ubTrimQueueTail;
        public byte ubTrimLBAHead;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] ubReserved;
    }
    /// <summary>
    /// This matches TRIM_LOG through ubTrimQueueTail at offsets 0 to 7. The two UInt32 range values
    /// then take offsets 8 and 12, ubTrimLBAHead moves from offset 8 to 16, and the reserve shrinks
    /// from 16 to 8 bytes so the record stays at 25.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    unsafe struct TRIM_RAW_RANGE_LOG
    {
        public UInt16 BitFiled1_UInt16;
        public UInt16 uwRangeNum;
        public byte ubTrimMode;
        public byte ubCTag;
        public byte ubTrimQueueHead;
        public byte ubTrimQueueTail;
        public UInt32 ulFirstSortedRawRangeLBA;
        public UInt32 ulFirstSortedRawRangeSectors;
        public byte ubTrimLBAHead;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] ubReserved;
    };
    /// <summary>
    /// Three raw 32-bit bit-field words occupy offsets 0 to 11 ahead of ulAddSyncQueuePtr. Every
    /// field after that sits at an offset that depends on the size of SyncPtrInfo_t.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    unsafe struct TRIM_SYNC_LOG
    {
        public UInt32 BitFiled1_UInt32;
        public UInt32 BitFiled2_UInt32;
        public UInt32 BitFiled3_UInt32;
        public SyncPtrInfo_t ulAddSyncQueuePtr;
        public UInt16 uwSyncGRDataCnt;
        public byte ubCTag;
        public byte ubTrimQueueHead;
        public byte ubTrimQueueTail;
        public byte ubTrimLBAHead;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] ubReserved;
    };
    /// <summary>
    /// Nineteen single-byte fields fill offsets 0 to 18, the two UInt16 delays sit at 19 and 21,
    /// and two trailing bytes make 25. Only Pack = 1 keeps the delays at these odd offsets; default
    /// packing would insert padding before them.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    unsafe struct TT_LOG
    {
        public byte ubTMTState;
        public byte ubEvent;
        public byte ubCurrentTemperatureExternal;
        public byte ubCurrentTemperatureOnDie;
        public byte ubMaxTemperature;
        public byte ubMinTemperature;
        public byte ubMTQDelay;
        public byte ubWriteDelay;
        public byte ubReadDelay;
        public byte ubDelayScr;
        public byte ubSubState;
        public byte ubI2CSlaveAddr;
        public byte ubHysteresisThreshold;
        public byte ubTMT1Threshold;
        public byte ubTMT2Threshold;
        public byte ubOverThreshold;
        public byte ubUnderThreshold;
        public byte ubRWLockThreshold;
        public byte ubStableThreshold;
        public UInt16 uwGCDelay;
        public UInt16 uwWLDelay;
        public byte ubLPMInfo;
        public byte ubReserved;
    }
    /// <summary>
    /// The state, event and both temperature bytes sit at offsets 0 to 3 here, exactly as in
    /// TT_LOG. ulTimeoutValue then follows at offset 4, and 17 reserve bytes bring the record to
    /// 25.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    unsafe struct TT_TIMEOUT_LOG
    {
        public byte ubTMTState;
        public byte ubEvent;
        public byte ubCurrentTemperatureExternal;
        public byte ubCurrentTemperatureOnDie;
        public UInt32 ulTimeoutValue;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 17)]
        public byte[] ubReserved;
    }
    /// <summary>
    /// Members take implicit values by position, from 0 for TABLE_EVENT_NULL to 12 for
    /// TABLE_EVENT_SYNC_CLEAN_GR_LIST. Inserting a member renumbers every later one. The uint base
    /// makes each value 4 bytes wide when stored.
    /// </summary>
    enum TableEventEnum_t : uint
    {
        TABLE_EVENT_NULL,                               /*!< no table event */
        TABLE_EVENT_TRIM_COND,                          /*!< (hcmd, condition check) for trim table update */
        TABLE_EVENT_TRIM_PTE,                           /*!< (hcmd, PTE) for trim table update */
        TABLE_EVENT_TRIM_PMD,                           /*!< (hcmd, PMD) for trim table update */
        TABLE_EVENT_INSERT_DSA,                         /*!< (hcmd, DSA) for host data update */
        /// <summary>
        /// By position, TABLE_EVENT_INSERT_DSA is 4, this member is 5 and TABLE_EVENT_SYNC_ALL is
        /// 8.
        /// </summary>
        TABLE_EVENT_INSERT_GCSA,                        /*!< (hcmd, GCSA) for gc data update */
        TABLE_EVENT_FLUSH_CACHE,                        /*!< (qbtHalfPartGC, L4K_FILL_BOT_MASK) for L2P table flush after gc */
        TABLE_EVENT_FLUSH_CACHE_ALL,                    /*!< (qbtHalfPartL2PFlush, L4K_FILL_BOT_MASK) for L2P table flush all*/
        TABLE_EVENT_SYNC_ALL,                           /*!< (qbtCycleBTSync / qbtChGGC, BT_READY_MASK + GC_READY_MASK) for L2P table sync*/
        TABLE_EVENT_SYNC_TABLE,                         /*!< sync table using pcie interface; (hcmd(flush cache), qbtForceTableSync) for L2P table sync*/
        TABLE_EVENT_SYNC_TABLE_ADD_FREE,                /*!< sync table using pcie interface during add free; (qbtForceTableAddFreeSync) for L2P table sync (original code in QBT_ADDFREE got condition wrongly)*/
        TABLE_EVENT_TABLE_GC_UPPMD,                     /*!< gc updatepmd */
        TABLE_EVENT_SYNC_CLEAN_GR_LIST,                 /*!< do cleaning g2 list after L2P table sync */
        /// <summary>
        /// This member equals 13, the count of the members above it. A raw value of 13 or more
        /// names no event, yet casting it to this enum still succeeds without error, so range
        /// checks must compare against this value.
        /// </summary>
        TABLE_EVENT_NUM
    }
    /// <summary>
    /// Four 4-byte sync-info words fill offsets 0 to 15. The timestamp follows at 16, the two
    /// UInt16 values at 20 and 22, and the trim journal count at 24, making 25 bytes like the event
    /// payloads above.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    unsafe struct TableEventForDriveLog_t
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public TableEventSyncInfo_t[] SyncInfo;                  // ub_condition: 4 bits MSB = start page; 4 bits LSB = end page. e.g: 0xF3 -> event start =  page 0xF, end at page 0x3
                                                                //                                   TABLE_EVENT_SYNC_ALL -> wait GC release target physical block
                                                                //                                   TABLE_EVENT_INSERT_GCSA -> pGCBlkDataPtr
                                                                //                                   table write: end type
        public UInt32 ulSyncTimeStamp;                           // table event trigger time stamp
        /// <summary>
        /// Packed bits are stored here as one raw 16-bit value.
        /// </summary>
        public UInt16 BitFiled1_Uint16;
        public UInt16 uwGRDataCnt;
        public byte TrimCmdJournalCnt;
    };
    /// <summary>
    /// A single UInt32 of packed bits makes this struct 4 bytes. The four-element SyncInfo array
    /// therefore marshals as 16 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    unsafe struct TableEventSyncInfo_t
    {
        public UInt32 BitFiled1_UInt32;
    };
    /// <summary>
    /// Sixteen inline bytes make this the largest part of TaskStruct.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public unsafe struct TaskAdrInf
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] uwAllInfo;
    }
    /// <summary>
    /// TaskFeaInf and TaskFtaInf each wrap one UInt32, and TaskFixInf and TaskSetInf each wrap one
    /// UInt16. All four use the same field name uwAllInfo whatever its width.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public unsafe struct TaskFeaInf
    {
        public UInt32 uwAllInfo;
    }
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public unsafe struct TaskFixInf
    {
        public UInt16 uwAllInfo;
    }
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public unsafe struct TaskFtaInf
    {
        public UInt32 uwAllInfo;
    }
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public unsafe struct TaskSetInf
    {
        public UInt16 uwAllInfo;
    }
    /// <summary>
    /// The nested structs are laid out inline in declaration order: sFix at 0, sSet at 2, sFta at
    /// 4, sFea at 8 and sAdr at 12. That gives 28 bytes with no padding.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public unsafe struct TaskStruct
    {
        public TaskFixInf sFix;
        public TaskSetInf sSet;
        public TaskFtaInf sFta;
        public TaskFeaInf sFea;
        public TaskAdrInf sAdr;
    }
    /// <summary>
    /// Three bytes and a UInt16 at offset 3 are followed by five UInt32 values at 5, 9, 13, 17 and
    /// 21, for 25 bytes. Every 32-bit field lands on an odd offset, which requires Pack = 1.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    unsafe struct UNC_LOG
    {
        public byte ubEventType;
        public byte ubLastHandlingState;
        public byte ubErrorP4KBMP;
        public UInt16 uwErrorL4KBMP;
        public UInt32 OtherInfo;
        public UInt32 ulInterruptInfo;
        public UInt32 ulErrorPCA;
        public UInt32 uliFSA;
        public UInt32 ulLCA;
    }
    /// <summary>
    /// Five 16-byte entries are held inline, 80 bytes in total. Entries carry no key and are told
    /// apart only by their array index.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public unsafe struct UNIQUE_LOG
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public UNIQUE_LOG_ENTRY[] sUniqueLogEntry;
    }
    /// <summary>
    /// The last time stamp occupies offsets 0 to 7 and the total count 8 to 15.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public unsafe struct UNIQUE_LOG_ENTRY
    {
        public UInt64 ullLastTimeStamp;
        public UInt64 ullTotalCount;
    };
    /// <summary>
    /// The leading fields have fixed offsets: block switch count at 0, first mark at 4, a reserve
    /// at 8 to 15, save count at 16 and another reserve at 24 to 31, with sTableInfo starting at
    /// 32. Everything from there on depends on the sizes of the nested VT_ types, so resizing any
    /// of them moves sTblCRC and the trailing version and mark words.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public unsafe struct VARIABLE_TABLE
    {
        public UInt32 ulVTBlkSwitchCnt;
        public UInt32 ulVTMark;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public UInt32[] ulRsv0;
        public UInt64 ullVTSaveCnt;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public UInt32[] ulRsv1;
        public VT_TABLE_INFO sTableInfo;
        public VT_MIX_TABLE_INFO sMTUInfo;
        public VT_SM_INFO sSmartInfo;
        public VT_DEV_FEATURE sDevFeatureSet;
        public UInt32 ulPFailUnitIdx;
        public VT_SECURITY_INFO sSecurityInfo;
        /// <summary>
        /// Fifty-six reserve bytes separate the security info from the CRC block.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 56)]
        public byte[] ubRsv4;
        public TBLS_CRC sTblCRC;
        /// <summary>
        /// Each version word is placed next to its backup copy, and ulVTMark2 is the final field
        /// with no trailing reserve after it.
        /// </summary>
        public UInt32 ulPUT_VerBackup;
        public UInt32 ulPUT_Ver;
        public UInt32 ulVT_VerBackup;
        public UInt32 ulVT_Ver;
        public UInt32 ulVTMark2;
    }
    /// <summary>
    /// uwVBIndex sits at offset 0 and uwPBIndex at 2, making 4 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public unsafe struct VBRMPForVT_t
    {
        public UInt16 uwVBIndex;
        public UInt16 uwPBIndex;
    };
    /// <summary>
    /// Unlike the other structs this one has no StructLayout attribute, so the C# default applies:
    /// sequential layout with default packing. A UInt32 at offset 0 followed by four bytes needs no
    /// padding either way, so the size is still 8.
    /// </summary>
    public unsafe struct VB_LOG_5008
    {
        public UInt32 time;

        public byte time_vb;
        public byte vb;
        public byte src_grp;
        public byte tar_grp;

    };
    /// <summary>
    /// The named fields take 64 bytes and the reserve adds 4032, so Marshal.SizeOf gives 4096. The
    /// same total applies to the Calteno, K and DALVETIA variants.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public unsafe struct VENDOR_SMART_Advantech_5012
    {
        public UInt64 nand_read;                                        //0x0010                                          0x0017      //1TB=2,147,483,648 (b1f, 20) Unit=1MIB
        public UInt64 nand_write;                                       //0x0018                                          0x001F      //1TB=2,147,483,648 (b1f, 20) Unit=1MIB
        public UInt64 flash_unc_error_count;                                //0x0020                                          0x0027      //0001
        public UInt32 phy_error_count;                                      //0x0028                                          0x002B      //0001
        public UInt32 total_early_bad_block_count;                              //0x002C                                          0x002F      //
        public UInt32 total_later_bad_block_count;                              //0x0030                                          0x0033      //
        public UInt32 d2_d3_max_erase_count;                                    //0x0034 HW_EraseCount                            0x0037      //
        public UInt32 d2_d3_average_erase_count;                                //0x0038                                          0x0039      //
        public UInt64 current_percent_spares_d3;                               //0x0040                                          0x0047      //0001 D3 = User_Block_Quota + Spare_Block_Quota
        /// <summary>
        /// Using the formula beside this field, a raw value of 0x4180 gives (0x41 − 40) + 0x80/256
        /// = 25 + 0.5 = 25.5.
        /// </summary>
        public UInt16 current_temperature;                                  //0x0048 Current Temperature ((highest 8-bit)-40)+((lowest 8-bit)/256)  0x0049      //FF80, Unit:01C, Temperature= ((high Byte -40) + (low byte /256))
        public UInt16 lowest_temperature;                                   //0x004A Min Temperature ((highest 8-bit)-40)+((lowest 8-bit)/256)      0x004B      //
        public UInt16 highest_temperature;                                  //0x004C                                          0x004D      //
        public UInt16 rsv;                                                   // 0x4E 2 byte
        public UInt16 chip_internal_temperature;                            //0x0050                                          0x0051      // Chip Internal Temperature High = Celsius + 100, Low = Celsius * 256 / 1000 (The Celsius should get high byte is 156 low byte is 153.
        public UInt16 spare_blocks_available_by_drive;                      //0x0052                                          0x0053      // 778892/256=
        /// <summary>
        /// This reserve pads the record to 4096 bytes. Adding a field while shrinking the reserve
        /// by the same amount keeps the total fixed.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4032)]
        public byte[] reserved;
    }
    /// <summary>
    /// The first 256 bytes are four fields plus a 246-byte reserve, so SSD_Protect_Mode lands at
    /// 0x100 as its comment says. The named fields end at 0x139, and 3782 reserve bytes bring the
    /// total to 4096.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public unsafe struct VENDOR_SMART_Calteno_5012
    {
        //Controller / Package information
        public UInt16 Controller_Model;                     // 0x00/0x01
        public UInt16 SMART_Version;                        // 0x02/0x03
        public UInt32 NAND_PE_Cycle;                        // 0x04~0x07
        public UInt16 Flash_Type;                           // 0x08/0x09
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 246)]
        public byte[] reserved;                                           //  0x0A~0xFF (User Data Area)
        public UInt16 SSD_Protect_Mode;                     // 0x100/0x101 SSD_Protect_Mode:000=0=GreenMode,001=1=AccessMode, 002=2=LifeProtectMode, 003=3=DataProtectMode, 004=4=HealthProtectMode, 005=5=ReadOnlyMode, 006=6=PowerCycleMode, Others=Reserved
        //Controller counter information
        public UInt32 Host_UNC_Error_Count;                 // 0x102~0x105
        public UInt32 PHY_Error_Count;                      // 0x106~0x109
        public UInt32 CRC_Error_Count;                      // 0x10A~0x10D
        //Additional Vendor's Customized
        public UInt32 Total_Early_Bad_Blcok_Count;          // 0x10E~0x111
        public UInt32 Total_Later_Bad_Blcok_Count;          // 0x112~0x115
        public UInt32 D2D3_Max_Erase_Count;                 // 0x116~0x119
        public UInt32 D2D3_Average_Erase_Count;             // 0x11A~0x11D
        public UInt32 Program_Fail_Count;                   // 0x11E~0x121
        public UInt32 Erase_Failure_Count;                  // 0x122~0x125
        /// <summary>
        /// This is the only 64-bit counter in this block. Under Pack = 1 it starts at 0x126, which
        /// is not an 8-byte boundary.
        /// </summary>
        public UInt64 Flash_Write_Sector;                   // 0x126~0x12D
        public UInt32 Total_Spare_Block;                    // 0x12E~0x131
        public UInt32 Current_Spare_Block;                  // 0x132~0x135
        public UInt32 Read_Retry_Count;                     // 0x136~0x139
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3782)]
        public byte[] reserved2;
    }
    /// <summary>
    /// The named fields begin after a 312-byte leading reserve and end at offset 407. The 3689-byte
    /// reserve then brings the total to 4096.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public unsafe struct VENDOR_SMART_K_5012
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 312)]
        public byte[] reserved_0;
        public UInt64 nand_write;
        public UInt32 host_unc_error_count;
        public UInt32 total_early_bad_block_count;
        public UInt32 total_later_bad_block_count;
        public UInt32 read_fail_count;
        public UInt32 program_fail_count;
        public UInt32 erase_fail_count;
        public UInt64 total_d2_d3_erase_count;
        public UInt32 d2_d3_max_erase_count;
        public UInt32 d2_d3_average_erase_count;
        public UInt32 already_allocated_lba;
        public UInt32 data_read_retry_count;
        /// <summary>
        /// This 2-byte field puts the following ps3_enter at offset 370, which is not a multiple of
        /// 4. The layout therefore matches only with Pack = 1.
        /// </summary>
        public UInt16 previous_average_erase_count;
        public UInt32 ps3_enter;
        public UInt32 ps3_enter_fail;
        public UInt32 ps3_enter_success;
        public UInt32 ps4_enter;
        public UInt32 ps4_enter_fail;
        public UInt32 ps4_enter_success;
        public UInt16 highest_temperature;
        public UInt16 power_cap_runtime_error_count;
        public UInt32 pfail_incomplete_count;
        /// <summary>
        /// This single byte lies between two UInt32 fields, so power_cap_init_error_count follows
        /// at offset 403.
        /// </summary>
        public Byte power_cap_health_rate;
        public UInt32 power_cap_init_error_count;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3689)]
        public byte[] reserved;
    }
    /// <summary>
    /// The fields run consecutively from offset 0 with no gaps, ending at offset 64, where the
    /// reserve begins.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public unsafe struct VENDOR_SMART_Melnonia_5012
    {
        public UInt64 nand_read;                        //0x0010
        public UInt64 nand_write;       
        public UInt64 flash_unc_error_count;            //0x0020
        public UInt32 phy_error_count;
        public UInt32 total_early_bad_block_count;
        public UInt32 total_later_bad_block_count;
        public UInt64 total_d1_erase_count;     //40~47
        public UInt32 d1_average_erase_count;   //48~51
        public UInt64 total_d2_d3_erase_count; 
        public UInt32 d2_d3_average_erase_count;
        public UInt32 ps4_enterZ_success;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4036)]
        public byte[] reserved;
    }
    /// <summary>
    /// The offsets in the field comments count from 0x0010 and agree with Pack = 1. After the
    /// 1-byte wp_water_mark at 0x48, highest_temperature sits at 0x49 and each later field follows
    /// at the listed odd-based offsets. The named fields end at relative offset 181, and 3915
    /// reserve bytes make 4096.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public unsafe struct VENDOR_SMART_DALVETIA_5012
    {
        public UInt64 device_capacity;                    //   0x0010  Total Capacity 
        public UInt64 user_capacity;                      //   0x0018      
        public UInt64 nand_read;                          //   0x0020     
        public UInt64 nand_write;                         //   0x0028
        public UInt64 nand_erase;                         //   0x0030
        public UInt64 ssd_life_used_percent_d3;           //   0x0038  1b, (current_spare_blocks / user_block_quota) * 100
        public UInt64 ssd_life_remaining_percent_d3;      //   0x0040  1b, Round up, 100 - ssd_life_used_percent_d3
        /// <summary>
        /// Default packing would add a padding byte after this field. Every following field would
        /// then shift and stop matching the offsets listed beside it.
        /// </summary>
        public byte wp_water_mark;                       //   0x0048  1b  Flash Endurance indicator Values: 1- 0x32(50)
        public UInt16 highest_temperature;                //   0x0049  2b  Temperature  Unit:f, ((high Byte -40) + (low byte /256))
        public UInt32 read_fail_count;                    //   0x004B  4b  Host UNC Error Count
        public UInt32 data_e3d_error;                     //   0x004F  4b  MSFT defined
        public UInt32 phy_error_count;                    //   0x0053  4b  PCIe Error Count
        public UInt32 total_bad_block_count;              //   0x0057  4b  (Initial_Spare_Blocks - current_user_spare_blocks) + total_program_fail_count + total_erase_fail_count
        public UInt32 total_early_bad_block_count;        //   0x005B  4b  bad_block_count;
        public UInt32 total_later_bad_block_count;        //   0x005F  4b  grown_defect_list
        public UInt32 read_fail_count_2;                  //   0x0063  4b  Host Uncorrectable Blocks Erase Count (read_fail_count_2 + program_fail_count + erase_fail_count) * 1000 / total_erase_count
        public UInt32 program_fail_count;                 //   0x0067  4b  Program fail count
        public UInt32 erase_fail_count;                   //   0x006B  4b  Erase fail count
        public UInt64 system_table_copy_count;            //   0x006F  8b  Garbage Collect table
        public UInt64 read_move_table_count;              //   0x0077  8b  Recycle count
        public UInt32 data_read_retry_count;              //   0x007F  4b  DDR delay read count
        public UInt32 raid_ecc_retry_count;               //   0x0083  4b  Raid error count
        public UInt32 raid_ecc_failed_count;              //   0x0087  4b  Uncorrectable count
        public UInt64 total_erase_count;                  //   0x008B  8b  Total High Density Block Erase Count
        public UInt32 d2_d3_max_erase_count;              //   0x0093  4b  user_data_max_erase_cnt
        public UInt32 d2_d3_average_erase_count;          //   0x0097  4b  user_data_average_erase_cnt
        public UInt32 d2_d3_min_erase_count;              //   0x009B  4b  user_data_min_erase_cnt
        public UInt64 background_read_count;              //   0x009F  8b  Background read block count for read disturb
        public UInt32 host_write_uncorrectable_sector_count;  //   0x00A7  4b  Host_Write_Uncorrectable_Sector_count
        public UInt32 ps3_enter_success;                  //   0x00AB  PS3_Enter_Success
        public UInt32 ps4_enter_success;                  //   0x00AF  PS4_Enter_Success
        public UInt32 wear_leveling_count;                //   0x00B3  4b  WearlevelingCount
        public UInt16 chip_internal_temperature;          //   0x00B7  2b  Chip Internal Temperature High = Celsius + 100, Low = Celsius * 256 / 1000 
        /// <summary>
        /// Continuing the same numbering, thermal_throttling sits at 0xB9, thermal_throttling_time
        /// at 0xBB and fw_code_update_count at 0xBD.
        /// </summary>
        public UInt16 thermal_throttling;
        public UInt16 thermal_throttling_time;
        public UInt64 fw_code_update_count;              
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3915)]
        public byte[] reserved4;
    }
    /// <summary>
    /// The first seven UInt64 values match the DALVETIA layout, but this variant has no
    /// wp_water_mark. highest_temperature therefore comes right after them at offset 56, and later
    /// fields with shared names sit at different offsets than in that variant.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public unsafe struct VENDOR_SMART_Solvimex_5012
    {
        public UInt64 device_capacity;                   //   Total Capacity 
        public UInt64 user_capacity;
        public UInt64 nand_read;
        public UInt64 nand_write;
        public UInt64 nand_erase;
        public UInt64 ssd_life_used_percent_d3;          //   (current_spare_blocks / user_block_quota) * 100
        public UInt64 ssd_life_remaining_percent_d3;     //   Round up, 100 - ssd_life_used_percent_d3
        public UInt16 highest_temperature;               //   Temperature  Unit:f, ((high Byte -40) + (low byte /256))
        public UInt32 phy_error_count;                   //   PCIe Error Count
        public UInt32 total_bad_block_count;             //   (Initial_Spare_Blocks - current_user_spare_blocks) + total_program_fail_count + total_erase_fail_count
        public UInt32 total_early_bad_block_count;       //   bad_block_count;
        public UInt32 total_later_bad_block_count;       //   grown_defect_list
        public UInt32 read_fail_count;
        public UInt32 program_fail_count;                //   Program fail count
        public UInt32 erase_fail_count;                  //   Erase fail count
        public UInt32 raid_ecc_retry_count;              //   Raid error count
        public UInt64 total_erase_count;                 //   Total High Density Block Erase Count
        public UInt32 d2_d3_max_erase_count;             //   user_data_max_erase_cnt
        public UInt32 d2_d3_average_erase_count;         //   user_data_average_erase_cnt
        public UInt32 hb_retry_count;                      //  Total HB Retry count
        public UInt32 sb_retry_count;                      //  Total SB Retry count 
        /// <summary>
        /// Twelve single-byte counters cover three link widths plus one reserve for each of three
        /// generations. They fill offsets 114 through 125.
        /// </summary>
        public Byte gen1_x1_count;                   //  Geb1 PCIe x1 count
        public Byte gen1_x2_count;                   //  Geb1 PCIe x2 count
        public Byte gen1_x4_count;                   //  Geb1 PCIe x4 count
        public Byte gen1_rsv;                       //  Geb1 rsv
        public Byte gen2_x1_count;                   //  Geb2 PCIe x1 count
        public Byte gen2_x2_count;                   //  Geb2 PCIe x2 count
        public Byte gen2_x4_count;                   //  Geb2 PCIe x4 count
        public Byte gen2_rsv;                       //  Geb2 rsv
        public Byte gen3_x1_count;                   //  Geb3 PCIe x1 count
        public Byte gen3_x2_count;                   //  Geb3 PCIe x2 count
        public Byte gen3_x4_count;                   //  Geb3 PCIe x4 count
        public Byte gen3_rsv;                       //  Geb3 rsv
        /// <summary>
        /// This 2-byte field at offset 126 returns the following UInt32 counters to 4-byte
        /// boundaries, starting at offset 128.
        /// </summary>
        public UInt16 free_block_count;                  //  Total free block count
        public UInt32 moderate_1_read_count;             // Moderate1_ReadRecoveryCount
        public UInt32 moderate_2_read_count;             // Moderate2_ReadRecoveryCount
        public UInt32 tlc_read_fail;                     // TLC read fail
        public UInt32 raid_ecc_failed_count;             // RAID ECC failed count
        public UInt32 host_read_unc_error_count;         // Host read UNC error count
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3952)]
        public byte[] reserved;
    }
    /// <summary>
    /// The comment offsets count from 0x100. The fields run from 0x100 to 0x127 with no gaps, 40
    /// bytes in total.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public unsafe struct VERSION_RECORD_5012
    {
        public UInt32 burner_version_used;              //0x0100
        public UInt32 rdt_version_used;                 //0x104
        public UInt64 previous_fw_version;       //0x108
        public UInt16 previous_fw_compile_time_hour;    //0x110
        public UInt16 previous_fw_compile_time_day;     //0x112
        public UInt16 previous_fw_compile_time_month;   //0x114
        public UInt16 previous_fw_compile_time_year;    //0x116
        public UInt32 burner_version_required;          //0x118
        /// <summary>
        /// chip_id is 8 raw bytes at 0x11C. Because it is held as a byte array, no integer byte
        /// order is applied to it.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] chip_id;                          //0x11C
        public UInt16 fw_assert_code;                   //0x124
        public UInt16 fw_errcondition;                  //0x126
    }
    /// <summary>
    /// A one-byte record that holds only vn_set.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public unsafe struct VN_SET
    {
        public byte vn_set;
    };
}
