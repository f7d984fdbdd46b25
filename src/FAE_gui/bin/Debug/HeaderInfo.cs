/*
 * Packs three single-byte flags and a three-byte array into six bytes, with Code3 at offsets 3
 * through 5.
 */
namespace fae_tool
{
    [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1)]
    public struct HeaderInfo
    {

        public byte FlagA;

        public byte FlagB;

        public byte FlagC;

        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] Code3;
    }
}
