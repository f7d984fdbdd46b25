/*
 * 97-byte block of RDT, I2C, preformat, background and wear settings; Pack 1 places the fields
 * back to back with no alignment padding.
 */
using System;
using System.Runtime.InteropServices;

namespace fae_tool
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct INFOBLK_MISC2_CONFIG
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public UInt32[] rdt_en;
        public byte i2ctype;   ///< [5012]New Pin definition = 1
        public byte rsvd0;
        public byte IPB_Setting0; ///< version 5019
        public byte IPB_Setting1; ///< version 5019
        public byte IPB_Setting2; ///< version 5019
        public byte IPB_Setting3; ///< version 5019
        public byte IPB_Setting4; ///< version 5019
        public byte sct_max_op_limit; ///< version 5024, special change
        public byte dipm_partialtime;     /// Interface Power
        public byte dipm_slumbertime;
        public byte PREFORMAT_OPTION; ///< version 5025   
        /// <summary>
        /// Starts at offset 43, an odd address; with default packing it would move to 44 and shift
        /// every later field by one byte.
        /// </summary>
        public UInt16 IPW_PREFORMAT_INHERIT_STATS; ///< version 5025          
        public byte IPB_SECURITY_ERASE_OPTION; ///< version 5025
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] rsvd9;
        /// <summary>
        /// Offset 49, again not 4-aligned; max_pecycle, wearcycle and idle_to_gc_time follow at 57,
        /// 59 and 61, and rsvd10 ends the block at 97.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public UInt32[] bgms_setting;           // 8 bytes
        public UInt16 max_pecycle;
        public UInt16 wearcycle;
        public UInt16 idle_to_gc_time;         // spare area garbage collection
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 34)]
        public byte[] rsvd10;
    } ;
}
