using System;
using System.Runtime.InteropServices;
namespace fae_tool
{
    /// <summary>
    /// Exactly 512 bytes, with no integrity word. The reserved arrays hold later fields at fixed
    /// offsets, so resizing any field shifts every field after it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Sector_4_Backend_Config_t
    {
        // bit masks
        /* Preformat Option 0 - bypass, 1 - preformat retired blocks in last reset, 2 - preformat blocks in last reset, 3 - preformat blocks with waste and retired blocks in last reset*/
        public Byte ubIPB_PREFORMAT_OPTION;
        /* inherit erase counts when a block is preformatted */
        public UInt16 uwIPW_PREFORMAT_INHERIT_STATS;
        /*! sync re read enable for testmode 
            0: read retry disable
            1: read retry enable, CPU will do sync read retry enable/disable with VU cmd before GC
        */
        public Byte RSV_4_3;
        /*! block revoke threshold
            0: threshold set to 10(default)
            1: threshold set to 20
            other: threshold unchanged
        */
        public Byte ubIPB_REVOKE_THRES_OPTION;
        /* only support one active channel */
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 15)]
        public Byte[] RSV_4_5;
        /* defined in mpc.c, not used by FW FTL */
        public Byte ubIPB_Setting0;
        public Byte ubIPB_Setting1;
        public Byte ubIPB_Setting2;
        public Byte ubIPB_Setting3;
        public Byte ubIPB_Setting4;
        public Byte ubIPB_Setting5;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 104)]
        public Byte[] RSV_4_26;
        /// <summary>
        /// ubIPB_ThermalType sits at offset 130 and ubIPB_PMICType at 131. The 48 reserved bytes
        /// after them end at 180.
        /// </summary>
        public Byte ubIPB_ThermalType;
        public Byte ubIPB_PMICType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 48)]
        public Byte[] RSV_4_131;
        /**
         * background management mode total expire time 
         * default: 36 hours
         */
        public UInt32 ulBgms_Expire_Time;
        /**
         * background management mode time interval 
         * default: 5 minutes
         * value 0 will be recalculated to (Device busy/idle) ? 10 : 300 automatically
         * while FW booting
         */
        public UInt32 ulBgms_Time_Interval;
        /// <summary>
        /// The two UInt32 values above occupy 180-187, and these 12 reserved bytes bring the next
        /// field to offset 200.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public Byte[] RSV_4_188;
        /// <summary>
        /// Offset 200. ubIPB_ADV_Setting0 follows at 202 and RSV_4_203 at 203, which puts
        /// ulIPL_VB_LIST_SAVE_PERIOD at 204.
        /// </summary>
        public UInt16 uwIPW_IdleBKOPS_Time;
        public Byte ubIPB_ADV_Setting0;
        public Byte RSV_4_203;
        /* unit: 30 sec */
        public UInt32 ulIPL_VB_LIST_SAVE_PERIOD;
        /* D1 static wear leveling enable, D3 exception old age path enable */
        public Byte ubIPB_EN_STATIC_D1;
        /* Read Count config, unit: 30 sec */
        public UInt16 uwIPW_READCNT_NORMAL_TIME;
        public UInt16 uwIPW_READCNT_ACTIVE_TIME;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
        public Byte[] RSV_4_213;
        /// <summary>
        /// Offset 220. The three reserved bytes after it start ulIPL_AREA_BITMAP at 224.
        /// </summary>
        public Byte ubIPB_GC_SPEED_PER;					/**< unit:0.5sec U8 0.5s/count */
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public Byte[] RSV_4_221;

        /// <summary>
        /// Bytes 224-227. RSV_4_228 then runs 120 bytes, so the threshold block below begins at
        /// offset 348.
        /// </summary>
        public UInt32 ulIPL_AREA_BITMAP;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 120)]
        public Byte[] RSV_4_228;
        /**************   END OF 256B AREA  *******************/
        // Generic Background GC threshold
        public UInt16 uwD1_BG_GC_Threshold;
        public UInt16 uwD3_BG_GC_Threshold;

        /* threshold for trigger background GC */
        public UInt16 uwD1_MAX_Retry_Cnt;
        public UInt16 uwD3_MAX_Retry_Cnt;

        public UInt16 uwD1_GC_Threshold;
        public UInt16 uwD3_GC_Threshold;
        /* threshold for host enter GC */
        public UInt16 uwD1_Build_GC_SRC_VC_Threshold;
        public UInt16 uwD3_Build_GC_SRC_VC_Threshold;
        public UInt16 uwD1_Build_GC_SRC_VB_Threshold;
        public UInt16 uwD3_Build_GC_SRC_VB_Threshold;

        /* threshold for start saving pgd & pmd */
        public UInt16 uwSave_PMD_Dirty_PTE_CNT_Threshold;
        public UInt16 uwSave_PMD_Dirty_VB_Threshold;
        /* threshold for D1 start static block wearlevel */
        public UInt16 uwD1_WL_CHK_CNT_Threshold;
        /* threshold for D1 static block wearlevel */
        public UInt16 uwD1_MAX_MIN_GAP;
        public UInt16 uwD1_WL_TRIG_GAP;

        /* threshold for D2 & D3 start static block wearlevel */
        public UInt16 uwD2_D3_WL_CHK_CNT_Threshold;
        /* threshold for D2 & D3 static block wearlevel */
        public UInt16 uwD2_D3_MAX_MIN_GAP;
        public UInt16 uwD2_D3_WL_TRIG_GAP;

        /* threshold for reserve free user vb for non-slc cache */
        public UInt16 uwFree_VB_Percentage_To_Non_SLC;

        /// <summary>
        /// Nineteen UInt16 thresholds from offset 348 end at 386. These two bytes start
        /// ulDynamic_SLC_VCNT_Threshold at 388.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public Byte[] RSV_4_386;         // reserved for others, guarantee 4B alignment
                                         /*****************************************************************/
                                         /* dynamic slc ing vcnt threshold, setting by tool
                                         switching to dynamic slc mode when user vb valid_count > threshold, switching to original slc mode otherwise
                                         */
        public UInt32 ulDynamic_SLC_VCNT_Threshold;
        /* dynamic slc ing vcnt threshold, setting by tool
         switching to dynamic slc BG mode when user vb valid_count > threshold, switching to original slc BG mode otherwise
         */
        public UInt32 ulDynamic_SLC_BG_VCNT_Threshold;
        /* dynamic slc max pe count, the blocks whose erase count smaller than this value can be elgible dynamic slc refresh
        */
        public UInt16 uwDynamic_SLC_MAX_PE_COUNT;

        /// <summary>
        /// The four weight bytes take offsets 398-401, and RSV_4_402 pads the struct from 402 to
        /// 512.
        /// </summary>
        public Byte ubD1_GC_VC_WEIGHT;
        public Byte ubD1_EC_WEIGHT;
        public Byte ubD3_GC_VC_WEIGHT;
        public Byte ubD3_EC_WEIGHT;
        /*****************************************************************/
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 110)]
        public Byte[] RSV_4_402;
    }
}
