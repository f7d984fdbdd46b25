/*
 * Maps a 512-byte packed native block of 32-bit counters, bytes, 16-bit words and fixed byte
 * arrays laid end to end in declaration order. Offsets are the running sum of earlier field sizes
 * with no alignment padding, so any change to a field's type or array size shifts everything after
 * it. Multi-byte values use the host's byte order.
 */
namespace fae_tool
{
    [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1)]
    public struct ExtendedRecord4
    {

        public uint Count32Ck;

        public uint Count32Cl;

        public uint Count32Cm;

        public uint Count32Cn;

        public uint Count32Co;

        public uint Count32Cp;

        public uint Count32Cq;

        public uint Count32Cr;

        public uint Count32Cs;

        public uint Count32Ct;

        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 32)]
        public byte[] Pad32B;

        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 22)]
        public byte[] Pad22B;

        /// <summary>
        /// ByteCx through ByteDa and WordBi fill offsets 94 to 99, which brings Count32Cu to offset
        /// 100.
        /// </summary>
        public byte ByteCx;

        public byte ByteCy;

        public byte ByteCz;

        public byte ByteDa;

        public ushort WordBi;

        public uint Count32Cu;

        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] Pad2F;

        public byte ByteDb;

        public byte ByteDc;

        public ushort WordBj;

        public byte ByteDd;

        public byte ByteDe;

        public byte ByteDf;

        public byte ByteDg;

        public ushort WordBk;

        public byte ByteDh;

        public byte ByteDi;

        public byte ByteDj;

        public byte ByteDk;

        /// <summary>
        /// Three similar groups start at 120, 128 and 136, each a 32-bit counter, a 16-bit word and
        /// then two bytes, except the last, which has only ByteDp and is seven bytes long.
        /// </summary>
        public uint Count32Cv;

        public ushort WordBl;

        public byte ByteDl;

        public byte ByteDm;

        public uint Count32Cw;

        public ushort WordBm;

        public byte ByteDn;

        public byte ByteDo;

        public uint Count32Cx;

        public ushort WordBn;

        public byte ByteDp;

        /// <summary>
        /// Because the last group is one byte short, Pad257 starts at odd offset 143 and ends at
        /// 399, putting ByteDq at 400.
        /// </summary>
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 257)]
        public byte[] Pad257;

        public byte ByteDq;

        public byte ByteDr;

        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 24)]
        public byte[] Pad24C;

        public byte ByteDs;

        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 53)]
        public byte[] Pad53;

        /// <summary>
        /// Fourteen 16-bit words follow from offset 480, split into two runs of seven by Pad2G at
        /// 494 and 495; Pad2H closes the block at 510 and 511.
        /// </summary>
        public ushort WordBo;

        public ushort WordBp;

        public ushort WordBq;

        public ushort WordBr;

        public ushort WordBs;

        public ushort WordBt;

        public ushort WordBu;

        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] Pad2G;

        public ushort WordBv;

        public ushort WordBw;

        public ushort WordBx;

        public ushort WordBy;

        public ushort WordBz;

        public ushort WordCa;

        public ushort WordCb;

        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] Pad2H;
    }
}
