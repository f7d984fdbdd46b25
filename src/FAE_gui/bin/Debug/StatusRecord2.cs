/*
 * Maps a 512-byte packed native block holding a long mix of single bytes, 16-bit words, 32-bit and
 * 64-bit counters and fixed byte arrays. With Pack = 1 the marshaler adds no alignment, so each
 * field starts at the running total of the sizes before it and Marshal.SizeOf yields 512. Any
 * added, removed, reordered or resized field shifts every later offset. Multi-byte values follow
 * the host's byte order.
 */
namespace fae_tool
{
    /// <summary>
    /// Every ByValArray must hold at least its SizeConst bytes before the struct is marshaled back,
    /// or the marshaler throws ArgumentException.
    /// </summary>
    [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1)]
    public struct StatusRecord2
    {

        public byte ByteA;

        public byte ByteB;

        public byte ByteC;

        public byte ByteD;

        public byte ByteE;

        public byte ByteF;

        public byte ByteG;

        public byte ByteH;

        public byte ByteI;

        public byte ByteJ;

        public ushort WordA;

        public ushort WordB;

        public byte ByteK;

        public byte ByteL;

        public byte ByteM;

        public byte ByteN;

        public byte ByteO;

        public byte ByteP;

        public ushort WordC;

        /// <summary>
        /// After Pad2A at offsets 22 and 23, Count64A starts at 24.
        /// </summary>
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] Pad2A;

        /// <summary>
        /// Count64A occupies 24 to 31, and ByteQ through ByteT follow at 32 to 35.
        /// </summary>
        public ulong Count64A;

        public byte ByteQ;

        public byte ByteR;

        public byte ByteS;

        public byte ByteT;

        public ushort WordD;

        public ushort WordE;

        public ushort WordF;

        public ushort WordG;

        public byte ByteU;

        public byte ByteV;

        public ushort WordH;

        public ushort WordI;

        public ushort WordJ;

        /// <summary>
        /// Count32A sits at 52, after WordH, WordI and WordJ at 46 to 51.
        /// </summary>
        public uint Count32A;

        public ushort WordK;

        public ushort WordL;

        public ushort WordM;

        public ushort WordN;

        public ushort WordO;

        public byte ByteW;

        public byte ByteX;

        public byte ByteY;

        public byte ByteZ;

        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] Pad2B;

        public uint Count32B;

        /// <summary>
        /// ByteAa at 76 and Pad4A at 77 to 80 leave ByteAb through ByteAf at odd offsets 81 to 85;
        /// Pad2C then brings Count32C to 88.
        /// </summary>
        public byte ByteAa;

        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] Pad4A;

        public byte ByteAb;

        public byte ByteAc;

        public byte ByteAd;

        public byte ByteAe;

        public byte ByteAf;

        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] Pad2C;

        public uint Count32C;

        public uint Count32D;

        /// <summary>
        /// Count64B lands at 96, after Count32C and Count32D at 88 and 92.
        /// </summary>
        public ulong Count64B;

        public ushort WordP;

        public ushort WordQ;

        public ushort WordR;

        public ushort WordS;

        public uint Count32E;

        /// <summary>
        /// Pad8A covers 116 to 123 after Count32E at 112, so WordT and WordU land at 124 and 126.
        /// </summary>
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] Pad8A;

        public ushort WordT;

        public ushort WordU;

        /// <summary>
        /// ByteAg through ByteBd are 24 consecutive bytes covering offsets 128 to 151.
        /// </summary>
        public byte ByteAg;

        public byte ByteAh;

        public byte ByteAi;

        public byte ByteAj;

        public byte ByteAk;

        public byte ByteAl;

        public byte ByteAm;

        public byte ByteAn;

        public byte ByteAo;

        public byte ByteAp;

        public byte ByteAq;

        public byte ByteAr;

        public byte ByteAs;

        public byte ByteAt;

        public byte ByteAu;

        public byte ByteAv;

        public byte ByteAw;

        public byte ByteAx;

        public byte ByteAy;

        public byte ByteAz;

        public byte ByteBa;

        public byte ByteBb;

        public byte ByteBc;

        public byte ByteBd;

        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] Pad8B;

        /// <summary>
        /// WordV through WordY take 160 to 167, after Pad8B at 152 to 159.
        /// </summary>
        public ushort WordV;

        public ushort WordW;

        public ushort WordX;

        public ushort WordY;

        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 24)]
        public byte[] Pad24A;

        /// <summary>
        /// Count32F through Count32O are ten counters at offsets 192 to 231, between two 24-byte
        /// arrays.
        /// </summary>
        public uint Count32F;

        public uint Count32G;

        public uint Count32H;

        public uint Count32I;

        public uint Count32J;

        public uint Count32K;

        public uint Count32L;

        public uint Count32M;

        public uint Count32N;

        public uint Count32O;

        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 24)]
        public byte[] Pad24B;

        public ushort WordZ;

        public ushort WordAa;

        public ushort WordAb;

        public ushort WordAc;

        /// <summary>
        /// From 256 the fields alternate: four words, two bytes, a word, two bytes and a word,
        /// ending at 271 so Count32P starts at 272.
        /// </summary>
        public byte ByteBe;

        public byte ByteBf;

        public ushort WordAd;

        public byte ByteBg;

        public byte ByteBh;

        public ushort WordAe;

        public uint Count32P;

        public byte ByteBi;

        public byte ByteBj;

        /// <summary>
        /// Pad8C and Pad2D together take offsets 278 to 287.
        /// </summary>
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] Pad8C;

        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] Pad2D;

        /// <summary>
        /// Count32Q through Count32T fill 288 to 303, then Pad4B takes 304 to 307.
        /// </summary>
        public uint Count32Q;

        public uint Count32R;

        public uint Count32S;

        public uint Count32T;

        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] Pad4B;

        /// <summary>
        /// Count32U through Count32Ac are nine counters, offsets 308 to 343.
        /// </summary>
        public uint Count32U;

        public uint Count32V;

        public uint Count32W;

        public uint Count32X;

        public uint Count32Y;

        public uint Count32Z;

        public uint Count32Aa;

        public uint Count32Ab;

        public uint Count32Ac;

        public byte ByteBk;

        public byte ByteBl;

        public byte ByteBm;

        public byte ByteBn;

        /// <summary>
        /// Pad7 spans 348 to 354 and ByteBo takes 355, which puts Count32Ad at 356.
        /// </summary>
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 7)]
        public byte[] Pad7;

        public byte ByteBo;

        public uint Count32Ad;

        public uint Count32Ae;

        public byte ByteBp;

        /// <summary>
        /// Pad3A fills 365 to 367 after ByteBp, bringing Count32Af to 368.
        /// </summary>
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] Pad3A;

        /// <summary>
        /// Count32Af and Count32Ag at 368 and 372 are followed by four bytes, Pad4C, and WordAf at
        /// 384.
        /// </summary>
        public uint Count32Af;

        public uint Count32Ag;

        public byte ByteBq;

        public byte ByteBr;

        public byte ByteBs;

        public byte ByteBt;

        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] Pad4C;

        public ushort WordAf;

        /// <summary>
        /// Pad10A, Pad4D and Pad6 sit back to back across offsets 386 to 405; they are separate
        /// fields, so each needs its own array of the right length.
        /// </summary>
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 10)]
        public byte[] Pad10A;

        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] Pad4D;

        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] Pad6;

        public byte ByteBu;

        public byte ByteBv;

        public ushort WordAg;

        /// <summary>
        /// Pad8D and Pad2E cover 410 to 419, so the twelve counters Count32Ah through Count32As run
        /// from 420 to 467.
        /// </summary>
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] Pad8D;

        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] Pad2E;

        public uint Count32Ah;

        public uint Count32Ai;

        public uint Count32Aj;

        public uint Count32Ak;

        public uint Count32Al;

        public uint Count32Am;

        public uint Count32An;

        public uint Count32Ao;

        public uint Count32Ap;

        public uint Count32Aq;

        public uint Count32Ar;

        public uint Count32As;

        /// <summary>
        /// Pad42 spans 468 to 509, leaving WordAh as the last two bytes, 510 and 511.
        /// </summary>
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 42)]
        public byte[] Pad42;

        public ushort WordAh;
    }
}
