/*
 * Lays out 48 packed bytes: two 32-bit counters, three 64-bit counters at offsets 8, 16 and 24,
 * four bytes, and trailing 32-bit and 16-bit fields.
 */
namespace fae_tool
{
    [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1)]
    public struct SummaryRecord
    {

        public uint Count32Gh;

        public uint Count32Gi;

        public ulong Count64Au;

        public ulong Count64Av;

        public ulong Count64Aw;

        public byte ByteFl;

        public byte ByteFm;

        public byte ByteFn;

        public byte ByteFo;

        public uint Count32Gj;

        public ushort WordDi;

        public ushort WordDj;

        public uint Count32Gk;
    }
}
