/*
 * Declares one byte-packed 512-byte layout holding three 32-entry uint counter arrays, a reserved
 * pad and a trailing 16-bit integrity word.
 */
using System;
using System.Runtime.InteropServices;
namespace fae_tool
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Sector_4_NANDInfo_2_t
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public uint[] ulTotalRAIDRecoveryFlowExecutionCount;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public uint[] ulTotalSoftBitRetryCount;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public uint[] ulTotalHardBitRetryCount;
        /// <summary>
        /// The three uint arrays take 384 bytes; these 126 plus the 2-byte word bring the total to
        /// 512.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 126)]
        public byte[] RSV_4_384;
        public UInt16 IntegrityWord_sector4;
    }
}
