using System;
using System.Runtime.InteropServices;

namespace fae_tool
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct INFOBLK_THERMAL_CONFIG                               // 5025, V1.00       
    {
        public byte smart_thermal_threshold;			///< 5024 V2.11
        public byte throttling_set;
        public byte thermal_interval_normal;		    //5024 V2.10
        public byte thermal_interval_active;          //5024 V2.10
        public byte thermal_temp_warranty;		        //5024 V2.10
        public byte thermal_temp_protect;             //5024 V2.10
        public byte thermal_temp_start;               //5024 V2.10
        public byte thermal_mask_ch_cnt;              //5024 V2.10
        public byte thermal_temp_stop;                //5024 V2.10
        public byte rsvd2;
        /// <summary>
        /// rsvd2 at offset 9 puts thermal_speed_slow at offset 10, so both UInt16 values fall on
        /// even offsets.
        /// </summary>
        public UInt16 thermal_speed_slow;             //5024 V2.10
        public UInt16 thermal_speed_very_slow;        //5024 V2.10
        /// <summary>
        /// The 18 bytes, split as 5 × 2 plus 8 per the trailing note, bring the 14 named bytes up
        /// to the 32-byte block size.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5 * 2 + 8)]
        public byte[] rsvd3;                          //5024 V2.10	1st [Priority : 5][Ch Count : 2] 2nd pow_on_val[2]
    } ;    //5024 V2.10 32 Bytes, .5025 V1.0, 32 Bytes

}
