/*
 * Lays out a 512-byte packed record: a header byte, three serial bytes, counters, single-byte
 * fields, a 16-bit code, several 64-bit values and fixed byte blocks ending with Payload256,
 * Block108 and Block32. Pack = 1 keeps each field at the running sum of the earlier sizes.
 */
namespace fae_tool
{
    [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1)]
    public struct ProfileRecord
    {

        public byte Header;

        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] SerialBytes;

        public uint Counter32A;

        public ulong Counter64A;

        public byte Mode;

        public byte Status;

        public ushort Code16;

        /// <summary>
        /// Timestamp sits at offset 20 and Value64B at 44, neither on an 8-byte boundary, which
        /// only holds with Pack = 1.
        /// </summary>
        public ulong Timestamp;

        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] Digest16;

        public ulong Value64B;

        public ushort Id16A;

        public ushort Id16B;

        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 20)]
        public byte[] Block20;

        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 40)]
        public byte[] Block40;

        /// <summary>
        /// Payload256 spans offsets 116 to 371, and Block108 and Block32 then fill the rest through
        /// offset 511.
        /// </summary>
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 256)]
        public byte[] Payload256;

        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 108)]
        public byte[] Block108;

        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 32)]
        public byte[] Block32;
    }
}
