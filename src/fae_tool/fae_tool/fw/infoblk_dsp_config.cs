/*
 * Fixed 288-byte block of dynamic-program-setting values: two 4-byte thresholds, seven one-byte
 * settings, then 273 reserved bytes, with no padding because Pack is 1.
 */
using System;
using System.Runtime.InteropServices;

namespace fae_tool
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct INFOBLK_DSP_CONFIG                              // 5025, V1.03
    {
        public UInt32 slc_dps_threshold;
        public UInt32 tlc_dps_threshold;

        public byte dps_enable;
        public byte dps_slc_set_tblcnt;
        public byte dps_slc_plus_tblcnt;
        public byte dps_slc_minus_tblcnt;
        public byte dps_tlc_set_tblcnt;
        public byte dps_tlc_plus_tblcnt;
        public byte dps_tlc_minus_tblcnt;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 273)]
        public byte[] rsvd;
    }
}
