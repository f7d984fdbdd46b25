/*
 * Maps a 512-byte packed native block: 21 single bytes, two runs of 32-bit counters separated by
 * byte arrays, a 16-bit word, two more counters and trailing arrays. Offsets are the running sum
 * of field sizes with no padding, so changing any field shifts all that follow, and multi-byte
 * values use the host's byte order.
 */
namespace fae_tool
{
    [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1)]
    public struct SettingsRecord
    {

        public byte ByteDt;

        public byte ByteDu;

        public byte ByteDv;

        public byte ByteDw;

        public byte ByteDx;

        public byte ByteDy;

        public byte ByteDz;

        public byte ByteEa;

        public byte ByteEb;

        public byte ByteEc;

        public byte ByteEd;

        public byte ByteEe;

        public byte ByteEf;

        public byte ByteEg;

        public byte ByteEh;

        public byte ByteEi;

        public byte ByteEj;

        public byte ByteEk;

        public byte ByteEl;

        public byte ByteEm;

        public byte ByteEn;

        /// <summary>
        /// Pad11 fills offsets 21 to 31, bringing the first counter run to offset 32.
        /// </summary>
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 11)]
        public byte[] Pad11;

        /// <summary>
        /// Count32Cy through Count32Dr are 20 counters spanning offsets 32 to 111.
        /// </summary>
        public uint Count32Cy;

        public uint Count32Cz;

        public uint Count32Da;

        public uint Count32Db;

        public uint Count32Dc;

        public uint Count32Dd;

        public uint Count32De;

        public uint Count32Df;

        public uint Count32Dg;

        public uint Count32Dh;

        public uint Count32Di;

        public uint Count32Dj;

        public uint Count32Dk;

        public uint Count32Dl;

        public uint Count32Dm;

        public uint Count32Dn;

        public uint Count32Do;

        public uint Count32Dp;

        public uint Count32Dq;

        public uint Count32Dr;

        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] Pad16;

        /// <summary>
        /// The second run, Count32Ds through Count32Em, has 21 counters, one more than the first,
        /// and spans 128 to 211.
        /// </summary>
        public uint Count32Ds;

        public uint Count32Dt;

        public uint Count32Du;

        public uint Count32Dv;

        public uint Count32Dw;

        public uint Count32Dx;

        public uint Count32Dy;

        public uint Count32Dz;

        public uint Count32Ea;

        public uint Count32Eb;

        public uint Count32Ec;

        public uint Count32Ed;

        public uint Count32Ee;

        public uint Count32Ef;

        public uint Count32Eg;

        public uint Count32Eh;

        public uint Count32Ei;

        public uint Count32Ej;

        public uint Count32Ek;

        public uint Count32El;

        public uint Count32Em;

        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 12)]
        public byte[] Pad12;

        /// <summary>
        /// Pad12 and Pad6B together cover offsets 212 to 229, so WordBb2 sits at 230 and Count32En
        /// at 232.
        /// </summary>
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] Pad6B;

        public ushort WordBb2;

        public uint Count32En;

        public uint Count32Eo;

        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] Pad16B;

        /// <summary>
        /// Pad254 spans 256 to 509, leaving WordCc as the final two bytes at 510 and 511.
        /// </summary>
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 254)]
        public byte[] Pad254;

        public ushort WordCc;
    }
}
