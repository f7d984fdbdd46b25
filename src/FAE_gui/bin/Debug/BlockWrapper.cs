/*
 * Lays out eight raw bytes followed directly by a MetaBlock, with no padding between them when
 * marshaled.
 */
namespace fae_tool
{
    [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1)]
    public struct BlockWrapper
    {

        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] Prefix8;

        public MetaBlock Checksum;
    }
}
