using System;
using System.Runtime.InteropServices;
namespace fae_tool
{
    /* Sector 3 of SYSTEM_INFO_5013, laid out as its 5012 counterpart NAND_INFO0_5012
       (Sector_4_NANDInfo_2_t and Sector_5_NANDInfo_3_t follow NAND_INFO1_5012 and NAND_INFO2_5012) */
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Sector_3_NANDInfo_1_t
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public uint[] ulTotalReadRetryFlowExecutionCount;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public uint[] ulTotalReadSuccessCountBeforeDPS;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public uint[] ulTotalReadSuccessCountAfterDPS;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 126)]
        public byte[] RSV_3_384;
        public UInt16 IntegrityWord_sector3;
    }
}
