using System;
using System.Runtime.InteropServices;
namespace fae_tool
{
    #region win_Sector_Other_type
    /// <summary>
    /// 64 bytes: five UInt16 and two bytes fill 0-11, the hour and millisecond counters end at 24,
    /// and nine UInt32 counters end at 60.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct SmartAttribute
    {
        /* Smart Value Log*/
        public UInt16 uwDevMaxInitTimeMs;          /**< saves period, unit: min U16 1min*/
        public UInt16 uwDevCurInitTimeMs;          /**< accumulated saves period time, unit: min U16 1min*/
        /* Max Time Log*/
        public UInt16 uwDevMaxReadTimeMs;          /**< max period between two gr list saves, unit: sec U16 1s*/
        public UInt16 uwDevMaxWriteTimeMs;         /**< max period between two pmd saves, unit: sec U16 1s*/
        public UInt16 uwDevMaxFlushTimeMs;        /**< max period between two system table saves, unit: sec U16 1s*/

        public byte ubCpuRstCnt;

        public Byte ubSaveTableFrom; /* "_eTableInitFrom_t" 1: from initialization 0: from no initialization */
        /* Device information (variables consumes 20 bytes)*/
        public UInt32 ulPowerOnTimeHours;          /* power on time unit: hours 0.5h*/
        public UInt64 ullPowerOnTimeMs;          /* power on time unit: milliseconds 1ms*/

        public UInt32 ulPD1CurSaveCnt;                 /* current save count for L1 Table dirty flush*/
        public UInt32 ulPD2CurSaveCnt;                 /* current save count for wt Table dirty flush*/
        public UInt32 ulSaveTableCnt;              /* save wt and dbt table count*/
        public UInt32 ulSaveWTCnt;                 /* save wt count*/
        public UInt32 ulPD1TotSaveCnt;                 /* total count for L1 Table dirty flush*/
        public UInt32 ulPD2TotSaveCNt;                 /* total count for wt Table dirty flush*/
        public UInt32 ulUnSafeShutDownCnt;
        public UInt32 ulPowerOnCnt;
        public UInt32 ulDevDevSleepCnt;
        /* Save WT, DBT state (variables consumes 4 bytes)*/
        public Byte ubSaveTableState;
        /* Safety Power Down State Flag (defination in _bitFlag_SP) (variables consumes 4 bytes)*/
        public Byte ubSafetyPowerDownFlag;
        public Byte ubWriteProtectFlag;
        public Byte ubDevRsvCnt;
    }

    /// <summary>
    /// 128 bytes: four blocks of eight UInt32.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct SmartAttributeExt
    {
        /* Device information extern version*/
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public UInt32[] ulRsv1;             /* reserve for normal device info*/
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public UInt32[] ulRsv2;          /* reserve for extern device info 1*/
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public UInt32[] ulRsv3;          /* reserve for extern device info 2*/
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public UInt32[] ulRsv4;          /* reserve for extern device info 3*/
    }

    /// <summary>
    /// 512 bytes holding 63 UInt64 versions: first, second, a 60-entry array for 3rd to 62nd, and
    /// 63rd. These end at 504, followed by 6 reserved bytes and IntegrityWord_sector7.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Sector_7_FWUpdateHistoryInfo_t
    {
        public UInt64 uo_1st_OldFWVersion;
        public UInt64 uo_2nd_OldFWVersion;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 60)]
        public UInt64[] uo_3rd_to_62nd_OldFWVersion;
        public UInt64 uo_63rd_OldFWVersion;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public Byte[] RSV_7_504;      /* spor count need quickly accessed */
        public UInt16 IntegrityWord_sector7;
    }
	#endregion
}
