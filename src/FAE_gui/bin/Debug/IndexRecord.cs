/*
 * Lays out fourteen 16-bit words at offsets 0 through 27 and a 36-byte array from 28 to 63, for 64
 * packed bytes in total.
 */
namespace fae_tool
{
    [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1)]
    public struct IndexRecord
    {

        public ushort WordDv;

        public ushort WordDw;

        public ushort WordDx;

        public ushort WordDy;

        public ushort WordDz;

        public ushort WordEa;

        public ushort WordEb;

        public ushort WordEc;

        public ushort WordEd;

        public ushort WordEe;

        public ushort WordEf;

        public ushort WordEg;

        public ushort WordEh;

        public ushort WordEi;

        /// <summary>
        /// Pad36 must hold at least 36 elements when this struct is marshaled to native memory.
        /// </summary>
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 36)]
        public byte[] Pad36;
    }
}
