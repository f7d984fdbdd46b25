using System;
using System.Runtime.InteropServices;
namespace fae_tool
{
    /* Sector 2 of SYSTEM_INFO_5013: the NVMe sector, reserved like SYSTEM_INFO_5012.rsvd_nvme */
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Sector_2_NVMEInfo_t
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 510)]
        public byte[] RSV_2_0;
        public UInt16 IntegrityWord_sector2;
    }
}
