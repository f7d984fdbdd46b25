using System;
using System.Runtime.InteropServices;

namespace fae_tool {
    /* the 5012 info block as Parse.Infoblock_5012 reads it: one 512-byte INFO_BLOCK_*_CONFIG_5012 sector each,
       in the sector order the parser prints (0, 1, 2, 3, 4, 6, 7); sector 5 is not read */
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct INFOBLOCK_5012
    {
        public INFO_BLOCK_COMMON_CONFIG_5012 common;            // Sector 0.
        public INFO_BLOCK_COMMON2_CONFIG_5012 common2;          // Sector 1.
        public INFO_BLOCK_NVME_CONFIG1_5012 nvme1;              // Sector 2.
        public INFO_BLOCK_NVME_CONFIG2_5012 nvme2;              // Sector 3.
        public INFO_BLOCK_BACKEND_CONFIG_5012 backend;          // Sector 4.
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 512)]
        public byte[] rsvd;                                     // Sector 5.
        public INFO_BLOCK_NAND_CONFIG_5012 nand;                // Sector 6.
        public INFO_BLOCK_FW_ADVANCE_CONFIG_5012 fw_advance;    // Sector 7.
    }
}
