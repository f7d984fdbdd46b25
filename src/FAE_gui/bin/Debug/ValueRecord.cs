/*
 * Wraps a single 32-bit value in a four-byte packed layout.
 */
namespace fae_tool
{
    [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1)]
    public struct ValueRecord
    {
        public uint Value32;
    }
}
