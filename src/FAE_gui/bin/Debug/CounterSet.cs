/*
 * Lays out three 32-bit totals and a two-element 32-bit array in 20 packed bytes, with Pairs
 * starting at offset 12.
 */
namespace fae_tool
{
    [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1)]
    public struct CounterSet
    {

        public uint TotalA;

        public uint TotalB;

        public uint TotalC;

        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 2)]
        public uint[] Pairs;
    }
}
