/*
 * Maps a 512-byte native block onto named bytes, 16-bit words, one 64-bit counter and fixed byte
 * arrays, in exact declaration order. With Pack set to 1 the marshaler adds no alignment padding,
 * so each field's offset is the running sum of the sizes before it, and Marshal.SizeOf yields 512.
 * Reordering, resizing or removing any field moves every later offset. Multi-byte fields are read
 * in the host's byte order.
 */
namespace fae_tool
{
    /// <summary>
    /// Each ByValArray field must hold at least its SizeConst elements when the struct is marshaled
    /// back to native memory, or the marshaler throws ArgumentException.
    /// </summary>
    [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1)]
    public struct ConfigRecord3
    {

        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] Pad6A;

        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 20)]
        public byte[] Pad20A;

        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] Pad8E;

        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 40)]
        public byte[] Pad40A;

        public byte ByteCa;

        public byte ByteCb;

        /// <summary>
        /// Count64O sits at offset 76 (6+20+8+40 bytes of arrays plus ByteCa and ByteCb); under
        /// default packing it would be aligned to 80 instead.
        /// </summary>
        public ulong Count64O;

        public byte ByteCc;

        public byte ByteCd;

        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 22)]
        public byte[] Pad22;

        public ushort WordAv;

        public byte ByteCe;

        public byte ByteCf;

        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] Pad4F;

        public byte ByteCg;

        public byte ByteCh;

        public byte ByteCi;

        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 21)]
        public byte[] Pad21;

        public byte ByteCj;

        public byte ByteCk;

        public byte ByteCl;

        public byte ByteCm;

        public byte ByteCn;

        public byte ByteCo;
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 10)]
        public byte[] Pad10B;

        public ushort WordAw;

        public ushort WordAx;

        public ushort WordAy;

        public byte ByteCp;

        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 27)]
        public byte[] Pad27;

        public byte ByteCq;

        public byte ByteCr;

        public ushort WordAz;

        public ushort WordBa;

        public ushort WordBb;

        public ushort WordBc;

        public byte ByteCs;

        /// <summary>
        /// WordBd starts at odd offset 201, right after ByteCs at 200, which only holds because of
        /// Pack = 1.
        /// </summary>
        public ushort WordBd;

        public byte ByteCt;

        public ushort WordBe;

        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] Pad4G;

        public byte ByteCu;

        public byte ByteCv;

        public byte ByteCw;

        /// <summary>
        /// Pad115 spans offsets 213 through 327, so WordBf begins at 328.
        /// </summary>
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 115)]
        public byte[] Pad115;

        public ushort WordBf;

        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 24)]
        public byte[] Pad24B;

        public ushort WordBg;

        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 122)]
        public byte[] Pad122;

        public ushort WordBh;

        /// <summary>
        /// Pad32 covers the last 32 bytes, offsets 480 through 511.
        /// </summary>
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 32)]
        public byte[] Pad32;
    }
}
