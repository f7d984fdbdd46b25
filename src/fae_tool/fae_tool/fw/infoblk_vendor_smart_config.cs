/*
 * Holds forty-two vendor log entries inline, then 8 reserved bytes; the total size is 42 times the
 * entry size plus 8.
 */
using System.Runtime.InteropServices;

namespace fae_tool
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct INFOBLK_VENDOR_SMART_CONFIG   // 5025, V1.00
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 42)]
        public GETLOG_VENDOR_SMART_MP_STRUCT[] vendor_get_log;  // spec limit 1536 Bytes
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] rsvd;
    }
}
