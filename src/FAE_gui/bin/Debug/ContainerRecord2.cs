/*
 * Chains a BundleRecord, two 4096-byte arrays, a SectionEntry and a Cluster back to back in one
 * packed native layout.
 */
namespace fae_tool
{
    [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1)]
    public struct ContainerRecord2
    {

        public BundleRecord Bundle;

        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 4096)]
        public byte[] Data4096A;

        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 4096)]
        public byte[] Data4096B;

        /// <summary>
        /// Header2 begins 8192 bytes after the end of Bundle, following both data arrays.
        /// </summary>
        public SectionEntry Header2;

        public Cluster Aux;
    }
}
