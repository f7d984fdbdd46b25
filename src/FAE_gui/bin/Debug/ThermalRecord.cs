/*
 * Describes a 192-byte packed layout of 64-bit and 32-bit counters, six bytes, three 16-bit words
 * and a 32-element uint array, identical in shape to MetricRecord through offset 160.
 */
namespace fae_tool
{
    [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1)]
    public struct ThermalRecord
    {

        public ulong Count64P;

        public ulong Count64Q;

        public ulong Count64R;

        public byte ByteEo;

        public byte ByteEp;

        public byte ByteEq;

        public byte ByteEr;

        public byte ByteEs;

        public byte ByteEt;

        public ushort WordCd;

        /// <summary>
        /// Pad32C holds 32 uint values, 128 bytes at offsets 32 to 159.
        /// </summary>
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 32)]
        public uint[] Pad32C;

        public uint Count32Ep;

        public ushort WordCe;

        public ushort WordCf;

        public ulong Count64S;

        public uint Count32Eq;

        public uint Count32Er;

        public uint Count32Es;

        public uint Count32Et;
    }
}
