/*
 * Describes a packed layout that opens with two 16-bit version words and seven 32-bit fields (32
 * bytes), then ten CounterBlock elements, a VENDOR_SMART_5008_T and several 32-bit arrays.
 */
namespace fae_tool
{
    [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1)]
    public struct SmartLogPage
    {

        public ushort VersionMajor;

        public ushort VersionMinor;

        public uint Field1;

        public uint Field2;

        public uint Field3;

        public uint Field4;

        public uint Field5;

        public uint Field6;

        public uint Field7;

        /// <summary>
        /// Everything from Attributes onward depends on the marshaled sizes of CounterBlock and
        /// VENDOR_SMART_5008_T.
        /// </summary>
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 10)]
        public CounterBlock[] Attributes;

        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 4)]
        public uint[] Reserved4;

        public VENDOR_SMART_5008_T VendorData;

        /// <summary>
        /// Buckets640 holds 640 uint values, 2560 bytes.
        /// </summary>
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 640)]
        public uint[] Buckets640;

        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 4)]
        public uint[] Reserved4B;
    }
}
