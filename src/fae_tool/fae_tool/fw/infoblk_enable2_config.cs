/*
 * Four-byte block: one setting byte at offset 0, then three reserved bytes at offsets 1–3.
 */
using System.Runtime.InteropServices;

namespace fae_tool
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct INFOBLK_ENABLE2_CONFIG                  // 5025, V1.00, 4 Bytes
    {
        public byte conf;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] rsvd2;
    }
}
