/*
 * Two-byte block holding a single 16-bit value; Pack 1 keeps its marshalled size at exactly 2.
 */
using System;
using System.Runtime.InteropServices;

namespace fae_tool
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct INFOBLK_ENABLE1_CONFIG                     // 5025, V1.00, 2 Bytes
    {
        public UInt16 config;
    }
}
