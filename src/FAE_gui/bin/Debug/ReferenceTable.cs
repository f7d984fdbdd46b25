/*
 * Holds four inline arrays of eight ChannelConfigBlock elements each, stored back to back, so the
 * layout carries 32 blocks in a fixed order.
 */
namespace fae_tool
{
    [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1)]
    public struct ReferenceTable
    {

        /// <summary>
        /// Each array must have at least eight elements to marshal back to native memory; EntriesB
        /// begins eight block sizes after EntriesA.
        /// </summary>
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 8)]
        public ChannelConfigBlock[] EntriesA;

        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 8)]
        public ChannelConfigBlock[] EntriesB;

        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 8)]
        public ChannelConfigBlock[] EntriesC;

        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 8)]
        public ChannelConfigBlock[] EntriesD;
    }
}
