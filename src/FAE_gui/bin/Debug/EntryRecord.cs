/*
 * Lays out a 12-byte packed entry: one byte, three bytes of Pad3C, then four 16-bit words at
 * offsets 4, 6, 8 and 10.
 */
namespace fae_tool
{
    [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1)]
    public struct EntryRecord
    {

        public byte ByteFp;

        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] Pad3C;

        public ushort WordEj;

        public ushort WordEk;

        public ushort WordEl;

        public ushort WordEm;
    }
}
