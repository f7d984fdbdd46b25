/*
 * Packs five 16-bit words at offsets 0 to 9 followed by a six-byte array, giving a 16-byte record.
 */
namespace fae_tool
{
    [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1)]
    public struct ListRecord
    {

        public ushort WordDk;

        public ushort WordDl;

        public ushort WordDm;

        public ushort WordDn;

        public ushort WordDo;

        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] Pad6C;
    }
}
