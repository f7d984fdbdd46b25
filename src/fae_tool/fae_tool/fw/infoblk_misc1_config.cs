/*
 * Fixed 120-byte block of low-power timing, TCG, SMART and GPIO settings, marshalled field by
 * field with no padding under Pack 1.
 */
using System;
using System.Runtime.InteropServices;

namespace fae_tool
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct INFOBLK_MISC1_CONFIG
    {
        public UInt16 lpm1_en_time;
        public UInt16 lpm1_exit_time;
        public UInt16 lpm2_en_time;
        public UInt16 lpm2_exit_time;
        public UInt16 lpm3_en_time;
        public UInt16 lpm3_exit_time;
        public UInt16 lpm4_en_time;
        public UInt16 lpm4_exit_time;
        /// <summary>
        /// Offset 16, after eight UInt16 timing values in four enter/exit pairs; two UInt32s occupy
        /// 8 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public UInt32[] tcg_mbr_size;
        public byte tcg;
        public byte cid;
        public UInt16 form_factor;
        public UInt32 lbasize;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public UInt32[] smart_atb;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public UInt32[] rsv_for_cus;
        public UInt32 assert_count;
        public byte assert_handle;
        public byte wp_conf;
        public byte other_gpio_setting;
        public byte disable_media_full_size;

        // added in 5019 system info block version : 1.30
        public UInt16 slc_buffer_pe_count;

        // added in 5019 systeminfo version : 1.40
        public byte IPB_SMART_AUTO_SAVE_RW_FREQ;
        public byte IPB_SLC_BUF_BG_GC_VCNT_SELECTION;
        /// <summary>
        /// Twelve reserved bytes bring the block to 120 bytes; adding a field without shrinking
        /// this array by the same number of bytes changes that size.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public byte[] rsvd4;



    };
}
