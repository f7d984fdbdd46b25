/*
 * Describes a 192-byte packed layout of 64-bit and 32-bit counters, six bytes, a 16-bit word and a
 * 32-element array, with the same field shape as ThermalRecord up to offset 160.
 */
namespace fae_tool
{
    [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1)]
    public struct MetricRecord
    {

        public ulong Count64T;

        public ulong Count64U;

        public ulong Count64V;

        public byte ByteEu;

        public byte ByteEv;

        public byte ByteEw;

        public byte ByteEx;

        public byte ByteEy;

        public byte ByteEz;

        public ushort WordCg;

        /// <summary>
        /// Pad32D holds 32 uint values, so it spans 128 bytes, offsets 32 to 159, not 32 bytes.
        /// </summary>
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 32)]
        public uint[] Pad32D;

        public ulong Count64W;

        public uint Count32Eu;

        public uint Count32Ev;

        public ulong Count64X;

        public uint Count32Ew;

        public uint Count32Ex;
    }
}
