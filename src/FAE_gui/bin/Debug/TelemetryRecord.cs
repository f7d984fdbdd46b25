/*
 * Maps a 384-byte packed native block made almost entirely of 32-bit and 64-bit counters, with
 * 16-bit words and single bytes between them and one three-byte array. Offsets are the running sum
 * of the sizes before each field, so inserting or resizing anything shifts the rest, and
 * multi-byte values use the host's byte order.
 */
namespace fae_tool
{
    [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1)]
    public struct TelemetryRecord
    {

        public uint Count32Ey;

        public uint Count32Ez;

        public ushort WordCh;

        public ushort WordCi;

        public byte ByteFa;

        public byte ByteFb;

        public byte ByteFc;

        public byte ByteFd;

        /// <summary>
        /// Count64Y starts at 16, and each 64-bit field here starts at a multiple of 8 (Count64Z at
        /// 96, Count64Ar at 328); inserting a field whose size is not a multiple of 8 would move
        /// later ones off that boundary.
        /// </summary>
        public ulong Count64Y;

        public ushort WordCj;

        public ushort WordCk;

        /// <summary>
        /// Count32Fa through Count32Fl are twelve counters spanning offsets 28 to 75.
        /// </summary>
        public uint Count32Fa;

        public uint Count32Fb;

        public uint Count32Fc;

        public uint Count32Fd;

        public uint Count32Fe;

        public uint Count32Ff;

        public uint Count32Fg;

        public uint Count32Fh;

        public uint Count32Fi;

        public uint Count32Fj;

        public uint Count32Fk;

        public uint Count32Fl;

        public byte ByteFe;

        /// <summary>
        /// Pad3B takes 77 to 79 after ByteFe, so the six words WordCl to WordCq begin at 80.
        /// </summary>
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] Pad3B;

        public ushort WordCl;

        public ushort WordCm;

        public ushort WordCn;

        public ushort WordCo;

        public ushort WordCp;

        public ushort WordCq;

        public uint Count32Fm;

        public ulong Count64Z;

        public ulong Count64Aa;

        public ulong Count64Ab;

        public ulong Count64Ac;

        public uint Count32Fn;

        public uint Count32Fo;

        public uint Count32Fp;

        public uint Count32Fq;

        public uint Count32Fr;

        public uint Count32Fs;

        public ulong Count64Ad;

        public ulong Count64Ae;

        public ushort WordCr;

        public ushort WordCs;

        public byte ByteFf;

        public byte ByteFg;

        public byte ByteFh;

        public byte ByteFi;

        public ulong Count64Af;

        public ulong Count64Ag;

        public ulong Count64Ah;

        public uint Count32Ft;

        public ushort WordCt;

        public ushort WordCu;

        public byte ByteFj;

        public byte ByteFk;

        public ushort WordCv;

        public ushort WordCw;

        public ushort WordCx;

        public ushort WordCy;

        public ushort WordCz;

        public uint Count32Fu;

        public uint Count32Fv;

        public uint Count32Fw;

        public uint Count32Fx;

        public uint Count32Fy;

        /// <summary>
        /// Count64Ai through Count64Am are five 64-bit counters at 240 to 279.
        /// </summary>
        public ulong Count64Ai;

        public ulong Count64Aj;

        public ulong Count64Ak;

        public ulong Count64Al;

        public ulong Count64Am;

        public ushort WordDa;

        public ushort WordDb;

        public uint Count32Fz;

        /// <summary>
        /// Count64An through Count64Aq span 288 to 319, after WordDa, WordDb and Count32Fz at 280
        /// to 287.
        /// </summary>
        public ulong Count64An;

        public ulong Count64Ao;

        public ulong Count64Ap;

        public ulong Count64Aq;

        public uint Count32Ga;

        public uint Count32Gb;

        public ulong Count64Ar;

        public uint Count32Gc;

        public uint Count32Gd;

        public uint Count32Ge;

        public uint Count32Gf;

        public uint Count32Gg;

        public ushort WordDc;

        public ushort WordDd;

        public ulong Count64As;

        public ulong Count64At;

        /// <summary>
        /// WordDe through WordDh are the last eight bytes, 376 to 383.
        /// </summary>
        public ushort WordDe;

        public ushort WordDf;

        public ushort WordDg;

        public ushort WordDh;
    }
}
