/*
 * Eight inline 8-byte slots lie end to end at offsets 0, 8, …, 56, followed by cur_idx at offset
 * 64, giving a 65-byte block.
 */
using System.Runtime.InteropServices;

namespace fae_tool
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct INFOBLK_FW_REV_HISTORY
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] fw_rev_array1;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] fw_rev_array2;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] fw_rev_array3;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] fw_rev_array4;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] fw_rev_array5;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] fw_rev_array6;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] fw_rev_array7;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] fw_rev_array8;

        /// <summary>
        /// Sits directly after the arrays with no padding; this trailing byte gives the block its
        /// odd 65-byte size under Pack 1.
        /// </summary>
        public byte cur_idx;
    }
}
