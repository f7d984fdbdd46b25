/*
 * Packs six 16-bit words at offsets 0 through 11 and a 52-byte array from 12 to 63, making 64
 * bytes.
 */
namespace fae_tool
{
    [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1)]
    public struct PartitionRecord
    {

        public ushort WordDp;

        public ushort WordDq;

        public ushort WordDr;

        public ushort WordDs;

        public ushort WordDt;

        public ushort WordDu;

        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 52)]
        public byte[] Pad52;
    }
}
