/*
 * Maps a packed native block of counters: 32-bit and 64-bit values, 16-bit words, a
 * SaveBlockEleven and fixed arrays, each at the running sum of the sizes before it. The first 310
 * bytes hold only primitives and byte arrays, so their offsets are fixed; everything after
 * TimeInfo depends on the marshaled size of SaveBlockEleven. Multi-byte values follow the host's
 * byte order.
 */
namespace fae_tool
{
    [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1)]
    public struct DiagnosticRecord
    {

        public uint Count32At;

        public uint Count32Au;

        public uint Count32Av;

        public uint Count32Aw;

        public uint Count32Ax;

        public uint Count32Ay;

        /// <summary>
        /// The eight 64-bit counters from Count64C through Count64J span offsets 24 to 87, after
        /// six 32-bit counters.
        /// </summary>
        public ulong Count64C;

        public ulong Count64D;

        public ulong Count64E;

        public ulong Count64F;

        public ulong Count64G;

        public ulong Count64H;

        public ulong Count64I;

        public ulong Count64J;

        public uint Count32Az;

        public uint Count32Ba;

        public uint Count32Bb;

        public uint Count32Bc;

        public uint Count32Bd;

        public uint Count32Be;

        public ushort WordAi;

        public ushort WordAj;

        public ushort WordAk;

        public ushort WordAl;

        public ushort WordAm;

        public ushort WordAn;

        public ushort WordAo;

        public ushort WordAp;

        public ushort WordAq;

        public ushort WordAr;

        public uint Count32Bf;

        public uint Count32Bg;

        public uint Count32Bh;

        public ushort WordAs;

        public ushort WordAt;

        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] Pad4E;

        /// <summary>
        /// The 26 consecutive 32-bit counters from Count32Bi through Count32Ch run from offset 152
        /// to 255, so Count64K lands at 256.
        /// </summary>
        public uint Count32Bi;

        public uint Count32Bj;

        public uint Count32Bk;

        public uint Count32Bl;

        public uint Count32Bm;

        public uint Count32Bn;

        public uint Count32Bo;

        public uint Count32Bp;

        public uint Count32Bq;

        public uint Count32Br;

        public uint Count32Bs;

        public uint Count32Bt;

        public uint Count32Bu;

        public uint Count32Bv;

        public uint Count32Bw;

        public uint Count32Bx;

        public uint Count32By;

        public uint Count32Bz;

        public uint Count32Ca;

        public uint Count32Cb;

        public uint Count32Cc;

        public uint Count32Cd;

        public uint Count32Ce;

        public uint Count32Cf;

        public uint Count32Cg;

        public uint Count32Ch;

        public ulong Count64K;

        public uint Count32Ci;

        public uint Count32Cj;

        public ulong Count64L;

        public ulong Count64M;

        public ulong Count64N;

        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 14)]
        public byte[] Pad14;

        /// <summary>
        /// TimeInfo starts at offset 310, after Pad14 at 296 through 309.
        /// </summary>
        public SaveBlockEleven TimeInfo;

        /// <summary>
        /// The 96 bytes from Words64A to WordAu follow TimeInfo directly: two four-element 64-bit
        /// arrays of 32 bytes each, 30 bytes of Pad30 and a final 16-bit word; both arrays need
        /// four elements to marshal back.
        /// </summary>
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 4)]
        public ulong[] Words64A;

        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 4)]
        public ulong[] Words64B;

        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 30)]
        public byte[] Pad30;

        public ushort WordAu;
    }
}
