/*
 * Defines a packed native layout that starts with 30 Attributes elements and follows them with a
 * fixed 256-byte tail of scalars and byte arrays. Because Pack is 1, each field sits right after
 * the previous one, so offsets in the tail are counted from the end of Results.
 */
namespace fae_tool
{
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1)]
    public struct BundleRecord
    {

        /// <summary>
        /// Results takes 30 times the marshaled size of Attributes, so any change to that size
        /// shifts every later field.
        /// </summary>
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 30)]
        public Attributes[] Results;

        public ulong Key64;

        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 64)]
        public byte[] Pad64;

        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 32)]
        public byte[] Pad32E;

        public byte ByteFq;

        public byte ByteFr;

        public byte ByteFs;

        public byte ByteFt;

        public ushort WordEn;

        public byte ByteFu;

        public byte ByteFv;

        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] Pad3D;

        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] Pad16C;

        public byte ByteFw;

        public ushort WordEo;

        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 122)]
        public byte[] Pad122B;
    }
}
