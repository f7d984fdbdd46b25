using System;
using System.Runtime.InteropServices;
using fae_tool;

/// <summary>
/// A 512-byte record. In every offset comment in this file the first number is the running end
/// offset of the field, not its own size, and the second is its start. For example, Footer starts
/// at 0x8, holds 3 bytes and ends at 11 (0xb), which is where AesKey begins.
/// </summary>
[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
public struct SecureBootRecord
{
    //字段字节长度=8 字段起始位置=0x0
    public byte ModeFlags;
    /// <summary>
    /// This field starts at offset 1. Pack = 1 keeps it there instead of padding it to offset 2,
    /// which would push every later field one byte past the offsets noted below.
    /// </summary>
    public ushort PortNumber;
    public byte ChannelId;
    public byte StatusCode;
    /// <summary>
    /// Header fills offsets 5 to 7 and closes the first 8 bytes. Each ByValArray must be allocated
    /// at its SizeConst length before marshalling; a shorter array makes Marshal.StructureToPtr
    /// throw.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.I1)]
    public byte[] Header;

    //字段字节长度=11 字段起始位置=0x8
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.I1)]
    public byte[] Footer;

    //字段字节长度=27 字段起始位置=0xb
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16, ArraySubType = UnmanagedType.I1)]
    public byte[] AesKey;

    //字段字节长度=43 字段起始位置=0x1b
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16, ArraySubType = UnmanagedType.I1)]
    public byte[] InitVector;

    //字段字节长度=63 字段起始位置=0x2b
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20, ArraySubType = UnmanagedType.I1)]
    public byte[] Signature;

    //字段字节长度=71 字段起始位置=0x3f
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8, ArraySubType = UnmanagedType.I1)]
    public byte[] NonceOne;

    //字段字节长度=79 字段起始位置=0x47
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8, ArraySubType = UnmanagedType.I1)]
    public byte[] NonceTwo;

    //字段字节长度=87 字段起始位置=0x4f
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8, ArraySubType = UnmanagedType.I1)]
    public byte[] NonceThree;

    //字段字节长度=95 字段起始位置=0x57
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8, ArraySubType = UnmanagedType.I1)]
    public byte[] NonceFour;

    //字段字节长度=103 字段起始位置=0x5f
    public System.UInt64 Timestamp;

    //字段字节长度=105 字段起始位置=0x67
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2, ArraySubType = UnmanagedType.I1)]
    public byte[] Reserved;

    //字段字节长度=109 字段起始位置=0x69
    public uint PayloadLength;

    //字段字节长度=113 字段起始位置=0x6d
    public uint Checksum;

    //字段字节长度=121 字段起始位置=0x71
    public ulong SerialNumber;

    //字段字节长度=137 字段起始位置=0x79
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16, ArraySubType = UnmanagedType.I1)]
    public byte[] HashOne;

    //字段字节长度=153 字段起始位置=0x89
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16, ArraySubType = UnmanagedType.I1)]
    public byte[] HashTwo;

    //字段字节长度=169 字段起始位置=0x99
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16, ArraySubType = UnmanagedType.I1)]
    public byte[] HashThree;

    //字段字节长度=512 字段起始位置=0xa9
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 343, ArraySubType = UnmanagedType.I1)]
    public byte[] Payload;

} //MyStruct end

/// <summary>
/// A one-byte wrapper. Embedded in DeviceDescriptor at 0xb, it adds exactly 1 byte, so the
/// descriptor stays 16 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
public struct StatusFlag
{
    //字段字节长度=1 字段起始位置=0x0
    public byte Value;

} //MyStruct end

/// <summary>
/// 16 bytes. Every multi-byte field already falls on an aligned offset, so Pack = 1 only starts to
/// matter once a field is inserted before the ushort or uint members.
/// </summary>
[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
public struct DeviceDescriptor
{
    //字段字节长度=2 字段起始位置=0x0
    public ushort VendorId;

    //字段字节长度=4 字段起始位置=0x2
    public ushort ProductId;

    //字段字节长度=8 字段起始位置=0x4
    public System.UInt32 FirmwareVersion;

    //字段字节长度=9 字段起始位置=0x8
    public byte ClassCode;

    //字段字节长度=10 字段起始位置=0x9
    public byte SubClassCode;

    //字段字节长度=11 字段起始位置=0xa
    public byte ProtocolCode;

    //字段字节长度=12 字段起始位置=0xb
    public StatusFlag Status;

    //字段字节长度=14 字段起始位置=0xc
    public ushort MaxPacketSize;

    //字段字节长度=16 字段起始位置=0xe
    public ushort BufferCount;

} //MyStruct end

/// <summary>
/// 512 bytes in this order: six 32-byte parts (192 bytes), a 224-byte table ending at 0x1a0, six
/// single bytes, a 2-byte check, KeyExpiry at 0x1a8, 51 bytes of metadata, four counters, 10 bytes
/// of padding, and KeyCrc in the last two bytes at 0x1fe.
/// </summary>
[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
public struct KeyBlock
{
    //字段字节长度=32 字段起始位置=0x0
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
    public byte[] KeyPartOne;

    //字段字节长度=64 字段起始位置=0x20
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
    public byte[] KeyPartTwo;

    //字段字节长度=96 字段起始位置=0x40
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
    public byte[] KeyPartThree;

    //字段字节长度=128 字段起始位置=0x60
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
    public byte[] KeyPartFour;

    //字段字节长度=160 字段起始位置=0x80
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
    public byte[] KeyPartFive;

    //字段字节长度=192 字段起始位置=0xa0
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
    public byte[] KeyPartSix;

    //字段字节长度=416 字段起始位置=0xc0
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 224)]
    public byte[] KeyTable;

    //字段字节长度=417 字段起始位置=0x1a0
    public byte KeyType;

    //字段字节长度=418 字段起始位置=0x1a1
    public byte KeyLength;

    //字段字节长度=419 字段起始位置=0x1a2
    public byte KeyUsage;

    //字段字节长度=420 字段起始位置=0x1a3
    public byte KeyVersion;

    //字段字节长度=421 字段起始位置=0x1a4
    public byte KeyFlags;

    //字段字节长度=422 字段起始位置=0x1a5
    public byte KeyIndex;

    //字段字节长度=424 字段起始位置=0x1a6
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2, ArraySubType = UnmanagedType.I1)]
    public byte[] KeyCheck;

    //字段字节长度=432 字段起始位置=0x1a8
    public System.UInt64 KeyExpiry;

    //字段字节长度=433 字段起始位置=0x1b0
    public byte KeyOwner;

    //字段字节长度=484 字段起始位置=0x1b1
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 51, ArraySubType = UnmanagedType.I1)]
    public byte[] KeyMetadata;

    //字段字节长度=488 字段起始位置=0x1e4
    public System.UInt32 KeyCounterOne;

    //字段字节长度=492 字段起始位置=0x1e8
    public System.UInt32 KeyCounterTwo;

    //字段字节长度=496 字段起始位置=0x1ec
    public System.UInt32 KeyCounterThree;

    //字段字节长度=500 字段起始位置=0x1f0
    public System.UInt32 KeyCounterFour;

    //字段字节长度=510 字段起始位置=0x1f4
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10, ArraySubType = UnmanagedType.I1)]
    public byte[] KeyPadding;

    //字段字节长度=512 字段起始位置=0x1fe
    public System.UInt16 KeyCrc;

} //MyStruct end

/// <summary>
/// 512 bytes. CertType and CertFlags take 2 bytes, so the 254-byte CertBody ends exactly at 0x100,
/// where the 20-byte CertDigest begins. CertLifetime fills the last 4 bytes at 0x1fc.
/// </summary>
[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
public struct CertificateBlock
{
    //字段字节长度=1 字段起始位置=0x0
    public byte CertType;

    //字段字节长度=2 字段起始位置=0x1
    public byte CertFlags;

    //字段字节长度=256 字段起始位置=0x2
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 254, ArraySubType = UnmanagedType.I1)]
    public byte[] CertBody;

    //字段字节长度=276 字段起始位置=0x100
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20, ArraySubType = UnmanagedType.I1)]
    public byte[] CertDigest;

    //字段字节长度=476 字段起始位置=0x114
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 200, ArraySubType = UnmanagedType.I1)]
    public byte[] CertChain;

    //字段字节长度=492 字段起始位置=0x1dc
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16, ArraySubType = UnmanagedType.I1)]
    public byte[] CertSerial;

    //字段字节长度=508 字段起始位置=0x1ec
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16, ArraySubType = UnmanagedType.I1)]
    public byte[] CertIssuer;

    //字段字节长度=512 字段起始位置=0x1fc
    public System.UInt32 CertLifetime;

} //MyStruct end

/// <summary>
/// 512 bytes. ChannelEntries' SizeConst counts ulongs, not bytes: 60 × 8 = 480 bytes, running from
/// 0x10 to 0x1f0. ChannelCount sits in the last two bytes at 0x1fe.
/// </summary>
[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
public struct ChannelTable
{
    //字段字节长度=8 字段起始位置=0x0
    public ulong ChannelMaskLow;

    //字段字节长度=16 字段起始位置=0x8
    public ulong ChannelMaskHigh;

    //字段字节长度=496 字段起始位置=0x10
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 60)]
    public ulong[] ChannelEntries;

    //字段字节长度=504 字段起始位置=0x1f0
    public ulong ChannelTimeout;

    //字段字节长度=510 字段起始位置=0x1f8
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6, ArraySubType = UnmanagedType.I1)]
    public byte[] ChannelReserved;

    //字段字节长度=512 字段起始位置=0x1fe
    public System.UInt16 ChannelCount;

} //MyStruct end

/// <summary>
/// 128 bytes: four arrays of 8 uints, 32 bytes each, at 0x0, 0x20, 0x40 and 0x60.
/// </summary>
[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
public struct DigestBlock
{
    //字段字节长度=32 字段起始位置=0x0
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
    public uint[] DigestWordsOne;

    //字段字节长度=64 字段起始位置=0x20
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
    public uint[] DigestWordsTwo;

    //字段字节长度=96 字段起始位置=0x40
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
    public uint[] DigestWordsThree;

    //字段字节长度=128 字段起始位置=0x60
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
    public uint[] DigestWordsFour;

} //MyStruct end

/// <summary>
/// 64 bytes. Every multi-byte field falls on an aligned offset, for example ControlTimestamp at
/// 0x10.
/// </summary>
[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
public struct ControlRecord
{
    //字段字节长度=2 字段起始位置=0x0
    public ushort ControlWordOne;

    //字段字节长度=4 字段起始位置=0x2
    public ushort ControlWordTwo;

    //字段字节长度=6 字段起始位置=0x4
    public ushort ControlWordThree;

    //字段字节长度=8 字段起始位置=0x6
    public ushort ControlWordFour;

    //字段字节长度=10 字段起始位置=0x8
    public ushort ControlWordFive;

    //字段字节长度=11 字段起始位置=0xa
    public byte ControlByteOne;

    //字段字节长度=12 字段起始位置=0xb
    public byte ControlByteTwo;

    //字段字节长度=16 字段起始位置=0xc
    public System.UInt32 ControlSequence;

    //字段字节长度=24 字段起始位置=0x10
    public ulong ControlTimestamp;

    //字段字节长度=28 字段起始位置=0x18
    public System.UInt32 ControlCounterOne;

    //字段字节长度=32 字段起始位置=0x1c
    public System.UInt32 ControlCounterTwo;

    //字段字节长度=36 字段起始位置=0x20
    public System.UInt32 ControlCounterThree;

    //字段字节长度=40 字段起始位置=0x24
    public System.UInt32 ControlCounterFour;

    //字段字节长度=44 字段起始位置=0x28
    public System.UInt32 ControlCounterFive;

    //字段字节长度=48 字段起始位置=0x2c
    public System.UInt32 ControlCounterSix;

    //字段字节长度=52 字段起始位置=0x30
    public System.UInt32 ControlCounterSeven;

    //字段字节长度=56 字段起始位置=0x34
    public System.UInt32 ControlCounterEight;

    //字段字节长度=60 字段起始位置=0x38
    public System.UInt32 ControlCounterNine;

    //字段字节长度=61 字段起始位置=0x3c
    public byte ControlFlagOne;

    //字段字节长度=62 字段起始位置=0x3d
    public byte ControlFlagTwo;

    //字段字节长度=63 字段起始位置=0x3e
    public byte ControlFlagThree;

    //字段字节长度=64 字段起始位置=0x3f
    public byte ControlFlagFour;

} //MyStruct end

/// <summary>
/// A 2-byte wrapper used as the element type of IndexTable's arrays, where 32 elements take 64
/// bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
public struct ShortValue2
{
    //字段字节长度=2 字段起始位置=0x0
    public System.UInt16 Value;

} //MyStruct end

/// <summary>
/// 260 bytes: four 64-byte arrays of ShortValue2, followed by a 4-byte IndexCheck at 0x100.
/// ArraySubType = Struct makes each element marshal with its own 2-byte layout.
/// </summary>
[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
public struct IndexTable
{
    //字段字节长度=64 字段起始位置=0x0
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32, ArraySubType = UnmanagedType.Struct)]
    public ShortValue2[] IndexOne;

    //字段字节长度=128 字段起始位置=0x40
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32, ArraySubType = UnmanagedType.Struct)]
    public ShortValue2[] IndexTwo;

    //字段字节长度=192 字段起始位置=0x80
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32, ArraySubType = UnmanagedType.Struct)]
    public ShortValue2[] IndexThree;

    //字段字节长度=256 字段起始位置=0xc0
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32, ArraySubType = UnmanagedType.Struct)]
    public ShortValue2[] IndexFour;

    //字段字节长度=260 字段起始位置=0x100
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4, ArraySubType = UnmanagedType.I1)]
    public byte[] IndexCheck;

} //MyStruct end

/// <summary>
/// No Pack is set here, yet no padding appears. The widest element is a 2-byte ushort and every
/// ushort starts on an even offset. SampleTable's SizeConst counts elements, not bytes, so 8190
/// ushorts take 16380 bytes and end at 0x8004 + 16380 = 49152 (0xC000). An odd-sized field inserted
/// before SampleCount would make the runtime pad it.
/// </summary>
[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
public struct SampleBuffer
{
    //字段字节长度=16384 字段起始位置=0x0
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16384, ArraySubType = UnmanagedType.I1)]
    public byte[] SampleDataLeft;

    //字段字节长度=32768 字段起始位置=0x4000
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16384, ArraySubType = UnmanagedType.I1)]
    public byte[] SampleDataRight;

    //字段字节长度=32770 字段起始位置=0x8000
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2, ArraySubType = UnmanagedType.I1)]
    public byte[] SampleHeader;

    //字段字节长度=32772 字段起始位置=0x8002
    public ushort SampleCount;

    //字段字节长度=49152 字段起始位置=0x8004
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8190)]
    public ushort[] SampleTable;

} //MyStruct end

/// <summary>
/// No Pack is set, so FrameTable's uint elements keep their 4-byte alignment. They fit without
/// padding only because 0xC004 is a multiple of 4. 4096 uints add 16384 bytes, giving 0xC004 +
/// 16384 = 65540. Resizing any earlier field by an amount that is not a multiple of 4 would add
/// hidden padding before the table.
/// </summary>
[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
public struct FrameBuffer
{
    //字段字节长度=16384 字段起始位置=0x0
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16384, ArraySubType = UnmanagedType.I1)]
    public byte[] FrameDataOne;

    //字段字节长度=32768 字段起始位置=0x4000
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16384, ArraySubType = UnmanagedType.I1)]
    public byte[] FrameDataTwo;

    //字段字节长度=49152 字段起始位置=0x8000
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16384, ArraySubType = UnmanagedType.I1)]
    public byte[] FrameDataThree;

    //字段字节长度=49154 字段起始位置=0xc000
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2, ArraySubType = UnmanagedType.I1)]
    public byte[] FrameHeader;

    //字段字节长度=49156 字段起始位置=0xc002
    public ushort FrameCount;

    //字段字节长度=65540 字段起始位置=0xc004
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4096, ArraySubType = UnmanagedType.U4)]
    public uint[] FrameTable;

} //MyStruct end

/// <summary>
/// The first 0xC004 bytes match FrameBuffer, but the table holds 8190 ushorts (16380 bytes), so the
/// struct ends exactly at 0xC004 + 16380 = 65536. With no Pack set, the only alignment needed is 2,
/// and every field already meets it.
/// </summary>
[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
public struct PacketBuffer
{
    //字段字节长度=16384 字段起始位置=0x0
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16384, ArraySubType = UnmanagedType.I1)]
    public byte[] PacketDataOne;

    //字段字节长度=32768 字段起始位置=0x4000
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16384, ArraySubType = UnmanagedType.I1)]
    public byte[] PacketDataTwo;

    //字段字节长度=49152 字段起始位置=0x8000
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16384, ArraySubType = UnmanagedType.I1)]
    public byte[] PacketDataThree;

    //字段字节长度=49154 字段起始位置=0xc000
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2, ArraySubType = UnmanagedType.I1)]
    public byte[] PacketHeader;

    //字段字节长度=49156 字段起始位置=0xc002
    public ushort PacketCount;

    //字段字节长度=65536 字段起始位置=0xc004
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8190)]
    public ushort[] PacketTable;

} //MyStruct end

/// <summary>
/// Every member except not_support and unknown uses its own number as its value. Casting an int
/// that matches no member does not throw and does not become unknown; it yields an unnamed value,
/// so a comparison against unknown will not catch it.
/// </summary>
public enum ProductCode : int
{
    /// <summary>
    /// Zero, so a zero-initialised field or default(ProductCode) reads as not_support.
    /// </summary>
    not_support = 0,
    Cs2283 = 2283,
    Ps5007 = 5007,
    Ps5008 = 5008,
    Ps5012 = 5012,
    Ps5013 = 5013,
    Ps5015 = 5015,
    Ps5016 = 5016,
    Ps5017 = 5017,
    Ps5018 = 5018,
    Ps5019 = 5019,
    Ps5020 = 5020,
    Ps5021 = 5021,
    Ps5022 = 5022,
    Ps5025 = 5025,
    Ps5026 = 5026,
    Ps5027 = 5027,
    Ps5901 = 5901,
    Ps5921 = 5921,
    Ps5913 = 5913,
    /// <summary>
    /// The value 7 lies outside the numbered codes above, so it never collides with them. It is
    /// only this name, not a catch-all for undefined numbers.
    /// </summary>
    unknown = 7
} //MyEnum

/// <summary>
/// 64 bytes: four ushorts (8 bytes), then a 56-byte table from 0x8.
/// </summary>
[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
public struct TimingBlock
{
    //字段字节长度=2 字段起始位置=0x0
    public ushort TimingOne;

    //字段字节长度=4 字段起始位置=0x2
    public ushort TimingTwo;

    //字段字节长度=6 字段起始位置=0x4
    public ushort TimingThree;

    //字段字节长度=8 字段起始位置=0x6
    public ushort TimingFour;

    //字段字节长度=64 字段起始位置=0x8
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 56, ArraySubType = UnmanagedType.I1)]
    public byte[] TimingTable;

} //MyStruct end

/// <summary>
/// 32 bytes of single bytes alternating with short arrays. The array lengths 7, 6, 7, 3 and 3 are
/// what place ClockStateOne at 0x8, ClockStateThree at 0x10 and ClockStateFour at 0x18.
/// </summary>
[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
public struct ClockRecord
{
    //字段字节长度=1 字段起始位置=0x0
    public byte ClockFlags;

    //字段字节长度=8 字段起始位置=0x1
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7, ArraySubType = UnmanagedType.I1)]
    public byte[] ClockDataOne;

    //字段字节长度=9 字段起始位置=0x8
    public byte ClockStateOne;

    //字段字节长度=10 字段起始位置=0x9
    public byte ClockStateTwo;

    //字段字节长度=16 字段起始位置=0xa
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6, ArraySubType = UnmanagedType.I1)]
    public byte[] ClockDataTwo;

    //字段字节长度=17 字段起始位置=0x10
    public byte ClockStateThree;

    //字段字节长度=24 字段起始位置=0x11
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7, ArraySubType = UnmanagedType.I1)]
    public byte[] ClockDataThree;

    //字段字节长度=25 字段起始位置=0x18
    public byte ClockStateFour;

    //字段字节长度=28 字段起始位置=0x19
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.I1)]
    public byte[] ClockDataFour;

    //字段字节长度=29 字段起始位置=0x1c
    public byte ClockStateFive;

    //字段字节长度=32 字段起始位置=0x1d
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.I1)]
    public byte[] ClockDataFive;

} //MyStruct end

/// <summary>
/// 64 bytes. ConfigShortsOne and ConfigShortsTwo each hold 2 ushorts (4 bytes). ConfigWordSix sits
/// at 0x34 between the single-byte flags, and ConfigTail's 5 bytes close the struct at 0x40.
/// </summary>
[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
public struct ConfigRecord2
{
    //字段字节长度=4 字段起始位置=0x0
    public System.UInt32 ConfigWordOne;

    //字段字节长度=8 字段起始位置=0x4
    public System.UInt32 ConfigWordTwo;

    //字段字节长度=12 字段起始位置=0x8
    public System.UInt32 ConfigWordThree;

    //字段字节长度=16 字段起始位置=0xc
    public System.UInt32 ConfigWordFour;

    //字段字节长度=20 字段起始位置=0x10
    public System.UInt32 ConfigWordFive;

    //字段字节长度=21 字段起始位置=0x14
    public byte ConfigByteOne;

    //字段字节长度=22 字段起始位置=0x15
    public byte ConfigByteTwo;

    //字段字节长度=23 字段起始位置=0x16
    public byte ConfigByteThree;

    //字段字节长度=24 字段起始位置=0x17
    public byte ConfigByteFour;

    //字段字节长度=25 字段起始位置=0x18
    public byte ConfigByteFive;

    //字段字节长度=26 字段起始位置=0x19
    public byte ConfigByteSix;

    //字段字节长度=27 字段起始位置=0x1a
    public byte ConfigByteSeven;

    //字段字节长度=28 字段起始位置=0x1b
    public byte ConfigByteEight;

    //字段字节长度=29 字段起始位置=0x1c
    public byte ConfigByteNine;

    //字段字节长度=30 字段起始位置=0x1d
    public byte ConfigByteTen;

    //字段字节长度=31 字段起始位置=0x1e
    public byte ConfigByteEleven;

    //字段字节长度=32 字段起始位置=0x1f
    public byte ConfigByteTwelve;

    //字段字节长度=33 字段起始位置=0x20
    public byte ConfigByteThirteen;

    //字段字节长度=34 字段起始位置=0x21
    public byte ConfigByteFourteen;

    //字段字节长度=35 字段起始位置=0x22
    public byte ConfigByteFifteen;

    //字段字节长度=36 字段起始位置=0x23
    public byte ConfigByteSixteen;

    //字段字节长度=40 字段起始位置=0x24
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
    public ushort[] ConfigShortsOne;

    //字段字节长度=44 字段起始位置=0x28
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
    public ushort[] ConfigShortsTwo;

    //字段字节长度=48 字段起始位置=0x2c
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4, ArraySubType = UnmanagedType.I1)]
    public byte[] ConfigBytesTail;

    //字段字节长度=49 字段起始位置=0x30
    public byte ConfigFlagOne;

    //字段字节长度=50 字段起始位置=0x31
    public byte ConfigFlagTwo;

    //字段字节长度=52 字段起始位置=0x32
    public System.UInt16 ConfigShortTail;

    //字段字节长度=56 字段起始位置=0x34
    public System.UInt32 ConfigWordSix;

    //字段字节长度=57 字段起始位置=0x38
    public byte ConfigFlagThree;

    //字段字节长度=58 字段起始位置=0x39
    public byte ConfigFlagFour;

    //字段字节长度=59 字段起始位置=0x3a
    public byte ConfigFlagFive;

    //字段字节长度=64 字段起始位置=0x3b
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5, ArraySubType = UnmanagedType.I1)]
    public byte[] ConfigTail;

} //MyStruct end

/// <summary>
/// 416 bytes: a 4-byte count, four 100-byte name fields from 0x4 to 0x194, and three uints (12
/// bytes) at 0x194.
/// </summary>
[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
public struct PresetTable
{
    //字段字节长度=4 字段起始位置=0x0
    public System.UInt32 PresetCount;

    //字段字节长度=104 字段起始位置=0x4
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 100, ArraySubType = UnmanagedType.I1)]
    public byte[] PresetNameOne;

    //字段字节长度=204 字段起始位置=0x68
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 100, ArraySubType = UnmanagedType.I1)]
    public byte[] PresetNameTwo;

    //字段字节长度=304 字段起始位置=0xcc
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 100, ArraySubType = UnmanagedType.I1)]
    public byte[] PresetNameThree;

    //字段字节长度=404 字段起始位置=0x130
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 100, ArraySubType = UnmanagedType.I1)]
    public byte[] PresetNameFour;

    //字段字节长度=416 字段起始位置=0x194
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U4)]
    public uint[] PresetValues;

} //MyStruct end

/// <summary>
/// This struct has no offset comments because its first two fields are other structs, and their
/// sizes set every later offset. The fields from ReportFlagOne onward always take 56 bytes: 5
/// flags, 3 codes, 3 single bytes, 5 details, 10 bytes, 6 names, 2 bytes, 6 names, 1 byte and a
/// 15-byte footer.
/// </summary>
[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
public struct StatusReport
{
    /// <summary>
    /// The marshalled size of this field decides where ReportTarget and everything after it start.
    /// </summary>
    public Checksum ReportSource;

    public ValueRecord ReportTarget;

    public byte ReportFlagOne;

    public byte ReportFlagTwo;

    public byte ReportFlagThree;

    public byte ReportFlagFour;

    public byte ReportFlagFive;

    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.I1)]
    public byte[] ReportCodes;

    public byte ReportLevel;

    public byte ReportMode;

    public byte ReportPriority;

    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5, ArraySubType = UnmanagedType.I1)]
    public byte[] ReportDetails;

    public byte ReportByteOne;

    public byte ReportByteTwo;

    public byte ReportByteThree;

    public byte ReportByteFour;

    public byte ReportByteFive;

    public byte ReportByteSix;

    public byte ReportByteSeven;

    public byte ReportByteEight;

    public byte ReportByteNine;

    public byte ReportByteTen;

    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6, ArraySubType = UnmanagedType.I1)]
    public byte[] ReportNames;

    public byte ReportByteEleven;

    public byte ReportByteTwelve;

    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6, ArraySubType = UnmanagedType.I1)]
    public byte[] ReportNamesTwo;

    public byte ReportByteThirteen;

    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 15, ArraySubType = UnmanagedType.I1)]
    public byte[] ReportFooter;

} //MyStruct end

/// <summary>
/// Unlike the records around it, this struct has no fixed byte image. Its string fields marshal as
/// pointers under CharSet.Ansi, and its bool fields marshal as 4-byte values by default. Its layout
/// also depends on the sizes of ConfigurationBlock and SmartHealthData.
/// </summary>
[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
public struct DeviceIdentity
{
    /// <summary>
    /// This marshals as a 4-byte value, not 1 byte, because no MarshalAs attribute narrows it.
    /// </summary>
    public bool IsPrimary;

    public bool IsEnabled;

    public ConfigurationBlock Mode;

    /// <summary>
    /// 4096 raw bytes held inline, the largest fixed part of this struct. The array must hold 4096
    /// elements when marshalled.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4096, ArraySubType = UnmanagedType.I1)]
    public byte[] IdentityBlock;

    /// <summary>
    /// This is marshalled as a pointer to an ANSI string, not as inline text.
    /// </summary>
    public string ModelName;

    public string SerialText;

    public string FirmwareText;

    public string VendorText;

    public string BatchName;

    public bool HasSmartData;

    /// <summary>
    /// This field is a string and is distinct from the ProductCode enum. Inside this struct the
    /// bare name ProductCode resolves to this field, not to the enum type.
    /// </summary>
    public string ProductCode;

    public SmartHealthData SmartData;

    public string Timestamp;

} //MyStruct end

/// <summary>
/// The first 12 bytes (0x0 to 0xc) are fixed. ProfileSource starts at 0xc, and the total size
/// depends on the two trailing struct types.
/// </summary>
[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
public struct ProfileRecord2
{
    //字段字节长度=4 字段起始位置=0x0
    public System.UInt32 ProfileWord;

    //字段字节长度=5 字段起始位置=0x4
    public byte ProfileByteOne;

    //字段字节长度=6 字段起始位置=0x5
    public byte ProfileByteTwo;

    //字段字节长度=7 字段起始位置=0x6
    public byte ProfileByteThree;

    //字段字节长度=8 字段起始位置=0x7
    public byte ProfileByteFour;

    //字段字节长度=9 字段起始位置=0x8
    public byte ProfileByteFive;

    //字段字节长度=10 字段起始位置=0x9
    public byte ProfileByteSix;

    //字段字节长度=12 字段起始位置=0xa
    public ushort ProfileShort;

    public SaveBlockTen ProfileSource;

    public VersionTag ProfileTarget;

} //MyStruct end

/// <summary>
/// 90 bytes: twelve uints (48 bytes), then a 42-byte table at 0x30.
/// </summary>
[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
public struct MeasureRecord
{
    //字段字节长度=4 字段起始位置=0x0
    public System.UInt32 MeasureOne;

    //字段字节长度=8 字段起始位置=0x4
    public System.UInt32 MeasureTwo;

    //字段字节长度=12 字段起始位置=0x8
    public System.UInt32 MeasureThree;

    //字段字节长度=16 字段起始位置=0xc
    public System.UInt32 MeasureFour;

    //字段字节长度=20 字段起始位置=0x10
    public System.UInt32 MeasureFive;

    //字段字节长度=24 字段起始位置=0x14
    public System.UInt32 MeasureSix;

    //字段字节长度=28 字段起始位置=0x18
    public System.UInt32 MeasureSeven;

    //字段字节长度=32 字段起始位置=0x1c
    public System.UInt32 MeasureEight;

    //字段字节长度=36 字段起始位置=0x20
    public System.UInt32 MeasureNine;

    //字段字节长度=40 字段起始位置=0x24
    public System.UInt32 MeasureTen;

    //字段字节长度=44 字段起始位置=0x28
    public System.UInt32 MeasureEleven;

    //字段字节长度=48 字段起始位置=0x2c
    public System.UInt32 MeasureTwelve;

    //字段字节长度=90 字段起始位置=0x30
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 42, ArraySubType = UnmanagedType.I1)]
    public byte[] MeasureTable;

} //MyStruct end

/// <summary>
/// This struct starts with a whole ProfileRecord2, so the offsets of ExtendedOne through
/// ExtendedNine move with that struct's size. The nine uints add 36 bytes after it.
/// </summary>
[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
public struct ExtendedState2
{
    public ProfileRecord2 ExtendedProfile;

    public System.UInt32 ExtendedOne;

    public System.UInt32 ExtendedTwo;

    public System.UInt32 ExtendedThree;

    public System.UInt32 ExtendedFour;

    public System.UInt32 ExtendedFive;

    public System.UInt32 ExtendedSix;

    public System.UInt32 ExtendedSeven;

    public System.UInt32 ExtendedEight;

    public System.UInt32 ExtendedNine;

} //MyStruct end

/// <summary>
/// 32 bytes. ModeShortOne and ModeShortTwo sit at 0x4 and 0x6, and the 19-byte ModeData from 0xd
/// fills the rest.
/// </summary>
[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
public struct ModeRecord
{
    //字段字节长度=1 字段起始位置=0x0
    public byte ModeByteOne;

    //字段字节长度=2 字段起始位置=0x1
    public byte ModeByteTwo;

    //字段字节长度=3 字段起始位置=0x2
    public byte ModeByteThree;

    //字段字节长度=4 字段起始位置=0x3
    public byte ModeByteFour;

    //字段字节长度=6 字段起始位置=0x4
    public System.UInt16 ModeShortOne;

    //字段字节长度=8 字段起始位置=0x6
    public System.UInt16 ModeShortTwo;

    //字段字节长度=9 字段起始位置=0x8
    public byte ModeByteFive;

    //字段字节长度=10 字段起始位置=0x9
    public byte ModeByteSix;

    //字段字节长度=11 字段起始位置=0xa
    public byte ModeByteSeven;

    //字段字节长度=12 字段起始位置=0xb
    public byte ModeByteEight;

    //字段字节长度=13 字段起始位置=0xc
    public byte ModeByteNine;

    //字段字节长度=32 字段起始位置=0xd
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 19, ArraySubType = UnmanagedType.I1)]
    public byte[] ModeData;

} //MyStruct end

/// <summary>
/// 8 bytes: two ushorts, then PortOffset at 0x4.
/// </summary>
[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
public struct PortHeader
{
    //字段字节长度=2 字段起始位置=0x0
    public System.UInt16 PortNumber;

    //字段字节长度=4 字段起始位置=0x2
    public System.UInt16 PortFlags;

    //字段字节长度=8 字段起始位置=0x4
    public System.UInt32 PortOffset;

} //MyStruct end

/// <summary>
/// Exactly 512 bytes. Several multi-byte fields start on unaligned offsets, such as StateWordOne at
/// 0x12 and StateLongOne at 0x166. Pack = 1 is what keeps every later field at the offset its
/// comment gives; without it the runtime would insert padding and shift the rest of the record.
/// </summary>
[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
public struct DeviceState
{
    //字段字节长度=1 字段起始位置=0x0
    public byte StateByteOne;

    //字段字节长度=2 字段起始位置=0x1
    public byte StateByteTwo;

    //字段字节长度=3 字段起始位置=0x2
    public byte StateByteThree;

    //字段字节长度=4 字段起始位置=0x3
    public byte StateByteFour;

    //字段字节长度=5 字段起始位置=0x4
    public byte StateByteFive;

    //字段字节长度=6 字段起始位置=0x5
    public byte StateByteSix;

    //字段字节长度=7 字段起始位置=0x6
    public byte StateByteSeven;

    //字段字节长度=8 字段起始位置=0x7
    public byte StateByteEight;

    //字段字节长度=10 字段起始位置=0x8
    public System.UInt16 StateShortOne;

    //字段字节长度=12 字段起始位置=0xa
    public System.UInt16 StateShortTwo;

    //字段字节长度=14 字段起始位置=0xc
    public System.UInt16 StateShortThree;

    //字段字节长度=15 字段起始位置=0xe
    public byte StateByteNine;

    //字段字节长度=16 字段起始位置=0xf
    public byte StateByteTen;

    //字段字节长度=17 字段起始位置=0x10
    public byte StateByteEleven;

    //字段字节长度=18 字段起始位置=0x11
    public byte StateByteTwelve;

    //字段字节长度=22 字段起始位置=0x12
    public System.UInt32 StateWordOne;

    //字段字节长度=26 字段起始位置=0x16
    public System.UInt32 StateWordTwo;

    //字段字节长度=32 字段起始位置=0x1a
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6, ArraySubType = UnmanagedType.I1)]
    public byte[] StateIdentifier;

    //字段字节长度=64 字段起始位置=0x20
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32, ArraySubType = UnmanagedType.I1)]
    public byte[] StateKeyOne;

    //字段字节长度=96 字段起始位置=0x40
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32, ArraySubType = UnmanagedType.I1)]
    public byte[] StateKeyTwo;

    //字段字节长度=98 字段起始位置=0x60
    public System.UInt16 StateShortFour;

    //字段字节长度=106 字段起始位置=0x62
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8, ArraySubType = UnmanagedType.I1)]
    public byte[] StateTokens;

    //字段字节长度=108 字段起始位置=0x6a
    public System.UInt16 StateShortFive;

    //字段字节长度=110 字段起始位置=0x6c
    public System.UInt16 StateShortSix;

    //字段字节长度=112 字段起始位置=0x6e
    public System.UInt16 StateShortSeven;

    //字段字节长度=114 字段起始位置=0x70
    public System.UInt16 StateShortEight;

    //字段字节长度=116 字段起始位置=0x72
    public System.UInt16 StateShortNine;

    //字段字节长度=132 字段起始位置=0x74
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16, ArraySubType = UnmanagedType.I1)]
    public byte[] StateBlock;

    //字段字节长度=134 字段起始位置=0x84
    public System.UInt16 StateShortTen;

    //字段字节长度=136 字段起始位置=0x86
    public System.UInt16 StateShortEleven;

    //字段字节长度=137 字段起始位置=0x88
    public byte StateByteThirteen;

    //字段字节长度=144 字段起始位置=0x89
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7, ArraySubType = UnmanagedType.I1)]
    public byte[] StateSerial;

    //字段字节长度=145 字段起始位置=0x90
    public byte StateByteFourteen;

    //字段字节长度=146 字段起始位置=0x91
    public byte StateByteFifteen;

    //字段字节长度=147 字段起始位置=0x92
    public byte StateByteSixteen;

    //字段字节长度=148 字段起始位置=0x93
    public byte StateByteSeventeen;

    //字段字节长度=149 字段起始位置=0x94
    public byte StateByteEighteen;

    //字段字节长度=150 字段起始位置=0x95
    public byte StateByteNineteen;

    //字段字节长度=152 字段起始位置=0x96
    public System.UInt16 StateShortTwelve;

    //字段字节长度=153 字段起始位置=0x98
    public byte StateByteTwenty;

    //字段字节长度=154 字段起始位置=0x99
    public byte StateByteTwentyOne;

    //字段字节长度=162 字段起始位置=0x9a
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8, ArraySubType = UnmanagedType.I1)]
    public byte[] StateSlots;

    //字段字节长度=178 字段起始位置=0xa2
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
    public byte[] StateMask;

    //字段字节长度=180 字段起始位置=0xb2
    public System.UInt16 StateShortThirteen;

    //字段字节长度=182 字段起始位置=0xb4
    public System.UInt16 StateShortFourteen;

    //字段字节长度=184 字段起始位置=0xb6
    public System.UInt16 StateShortFifteen;

    //字段字节长度=186 字段起始位置=0xb8
    public System.UInt16 StateShortSixteen;

    //字段字节长度=188 字段起始位置=0xba
    public System.UInt16 StateShortSeventeen;

    //字段字节长度=189 字段起始位置=0xbc
    public byte StateByteTwentyTwo;

    //字段字节长度=190 字段起始位置=0xbd
    public byte StateByteTwentyThree;

    //字段字节长度=192 字段起始位置=0xbe
    public System.UInt16 StateShortEighteen;

    //字段字节长度=194 字段起始位置=0xc0
    public System.UInt16 StateShortNineteen;

    //字段字节长度=198 字段起始位置=0xc2
    public System.UInt32 StateWordThree;

    //字段字节长度=202 字段起始位置=0xc6
    public System.UInt32 StateWordFour;

    //字段字节长度=206 字段起始位置=0xca
    public System.UInt32 StateWordFive;

    //字段字节长度=218 字段起始位置=0xce
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12, ArraySubType = UnmanagedType.I1)]
    public byte[] StateCodes;

    //字段字节长度=222 字段起始位置=0xda
    public System.UInt32 StateWordSix;

    //字段字节长度=226 字段起始位置=0xde
    public System.UInt32 StateWordSeven;

    //字段字节长度=230 字段起始位置=0xe2
    public System.UInt32 StateWordEight;

    //字段字节长度=234 字段起始位置=0xe6
    public System.UInt32 StateWordNine;

    //字段字节长度=238 字段起始位置=0xea
    public System.UInt32 StateWordTen;

    //字段字节长度=242 字段起始位置=0xee
    public System.UInt32 StateWordEleven;

    //字段字节长度=246 字段起始位置=0xf2
    public System.UInt32 StateWordTwelve;

    //字段字节长度=250 字段起始位置=0xf6
    public System.UInt32 StateWordThirteen;

    //字段字节长度=254 字段起始位置=0xfa
    public System.UInt32 StateWordFourteen;

    //字段字节长度=258 字段起始位置=0xfe
    public System.UInt32 StateWordFifteen;

    //字段字节长度=262 字段起始位置=0x102
    public System.UInt32 StateWordSixteen;

    //字段字节长度=266 字段起始位置=0x106
    public System.UInt32 StateWordSeventeen;

    //字段字节长度=270 字段起始位置=0x10a
    public System.UInt32 StateWordEighteen;

    //字段字节长度=274 字段起始位置=0x10e
    public System.UInt32 StateWordNineteen;

    //字段字节长度=278 字段起始位置=0x112
    public System.UInt32 StateWordTwenty;

    //字段字节长度=282 字段起始位置=0x116
    public System.UInt32 StateWordTwentyOne;

    //字段字节长度=286 字段起始位置=0x11a
    public System.UInt32 StateWordTwentyTwo;

    //字段字节长度=290 字段起始位置=0x11e
    public System.UInt32 StateWordTwentyThree;

    //字段字节长度=294 字段起始位置=0x122
    public System.UInt32 StateWordTwentyFour;

    //字段字节长度=298 字段起始位置=0x126
    public System.UInt32 StateWordTwentyFive;

    //字段字节长度=302 字段起始位置=0x12a
    public System.UInt32 StateWordTwentySix;

    //字段字节长度=306 字段起始位置=0x12e
    public System.UInt32 StateWordTwentySeven;

    //字段字节长度=344 字段起始位置=0x132
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 38, ArraySubType = UnmanagedType.I1)]
    public byte[] StateTable;

    //字段字节长度=346 字段起始位置=0x158
    public System.UInt16 StateShortTwenty;

    //字段字节长度=348 字段起始位置=0x15a
    public System.UInt16 StateShortTwentyOne;

    //字段字节长度=350 字段起始位置=0x15c
    public System.UInt16 StateShortTwentyTwo;

    //字段字节长度=352 字段起始位置=0x15e
    public System.UInt16 StateShortTwentyThree;

    //字段字节长度=354 字段起始位置=0x160
    public System.UInt16 StateShortTwentyFour;

    //字段字节长度=358 字段起始位置=0x162
    public System.UInt32 StateWordTwentyEight;

    //字段字节长度=366 字段起始位置=0x166
    public System.UInt64 StateLongOne;

    //字段字节长度=377 字段起始位置=0x16e
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11, ArraySubType = UnmanagedType.I1)]
    public byte[] StateExtra;

    //字段字节长度=378 字段起始位置=0x179
    public byte StateByteTwentyFour;

    //字段字节长度=379 字段起始位置=0x17a
    public byte StateByteTwentyFive;

    //字段字节长度=384 字段起始位置=0x17b
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5, ArraySubType = UnmanagedType.I1)]
    public byte[] StateTail;

    //字段字节长度=386 字段起始位置=0x180
    public System.UInt16 StateShortTwentyFive;

    //字段字节长度=398 字段起始位置=0x182
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12, ArraySubType = UnmanagedType.I1)]
    public byte[] StateFooter;

    //字段字节长度=400 字段起始位置=0x18e
    public System.UInt16 StateShortTwentySix;

    //字段字节长度=408 字段起始位置=0x190
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8, ArraySubType = UnmanagedType.I1)]
    public byte[] StateReserve;

    //字段字节长度=410 字段起始位置=0x198
    public System.UInt16 StateShortTwentySeven;

    //字段字节长度=418 字段起始位置=0x19a
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8, ArraySubType = UnmanagedType.I1)]
    public byte[] StateReserveTwo;

    //字段字节长度=426 字段起始位置=0x1a2
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8, ArraySubType = UnmanagedType.I1)]
    public byte[] StateReserveThree;

    //字段字节长度=428 字段起始位置=0x1aa
    public System.UInt16 StateShortTwentyEight;

    //字段字节长度=430 字段起始位置=0x1ac
    public System.UInt16 StateShortTwentyNine;

    //字段字节长度=432 字段起始位置=0x1ae
    public System.UInt16 StateShortThirty;

    //字段字节长度=436 字段起始位置=0x1b0
    public System.UInt32 StateWordTwentyNine;

    //字段字节长度=437 字段起始位置=0x1b4
    public byte StateByteTwentySix;

    //字段字节长度=438 字段起始位置=0x1b5
    public byte StateByteTwentySeven;

    //字段字节长度=446 字段起始位置=0x1b6
    public System.UInt64 StateLongTwo;

    //字段字节长度=454 字段起始位置=0x1be
    public System.UInt64 StateLongThree;

    //字段字节长度=455 字段起始位置=0x1c6
    public byte StateByteTwentyEight;

    //字段字节长度=456 字段起始位置=0x1c7
    public byte StateByteTwentyNine;

    //字段字节长度=458 字段起始位置=0x1c8
    public System.UInt16 StateShortThirtyOne;

    //字段字节长度=460 字段起始位置=0x1ca
    public System.UInt16 StateShortThirtyTwo;

    //字段字节长度=462 字段起始位置=0x1cc
    public System.UInt16 StateShortThirtyThree;

    //字段字节长度=466 字段起始位置=0x1ce
    public System.UInt32 StateWordThirty;

    //字段字节长度=470 字段起始位置=0x1d2
    public System.UInt32 StateWordThirtyOne;

    //字段字节长度=478 字段起始位置=0x1d6
    public System.UInt64 StateLongFour;

    //字段字节长度=482 字段起始位置=0x1de
    public System.UInt32 StateWordThirtyTwo;

    //字段字节长度=490 字段起始位置=0x1e2
    public System.UInt64 StateLongFive;

    //字段字节长度=498 字段起始位置=0x1ea
    public System.UInt64 StateLongSix;

    //字段字节长度=510 字段起始位置=0x1f2
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12, ArraySubType = UnmanagedType.I1)]
    public byte[] StateTrailer;

    //字段字节长度=512 字段起始位置=0x1fe
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2, ArraySubType = UnmanagedType.I1)]
    public byte[] StateTrailerTwo;

} //MyStruct end

/// <summary>
/// FirmwareInfo starts at 310 (0x136). FirmwareSignature starts at 310 plus the marshalled size of
/// SaveBlockEleven, and its 96 bytes close the struct.
/// </summary>
[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
public struct FirmwareImage
{
    //字段字节长度=310 字段起始位置=0x0
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 310, ArraySubType = UnmanagedType.I1)]
    public byte[] FirmwareBody;

    public SaveBlockEleven FirmwareInfo;

    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 96, ArraySubType = UnmanagedType.I1)]
    public byte[] FirmwareSignature;

} //MyStruct end

/// <summary>
/// 64 bytes: sixteen single bytes, eight uints from 0x10, and two ulongs at 0x30 and 0x38.
/// </summary>
[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
public struct SessionInfo
{
    //字段字节长度=1 字段起始位置=0x0
    public byte SessionByteOne;

    //字段字节长度=2 字段起始位置=0x1
    public byte SessionByteTwo;

    //字段字节长度=3 字段起始位置=0x2
    public byte SessionByteThree;

    //字段字节长度=4 字段起始位置=0x3
    public byte SessionByteFour;

    //字段字节长度=5 字段起始位置=0x4
    public byte SessionByteFive;

    //字段字节长度=6 字段起始位置=0x5
    public byte SessionByteSix;

    //字段字节长度=7 字段起始位置=0x6
    public byte SessionByteSeven;

    //字段字节长度=8 字段起始位置=0x7
    public byte SessionByteEight;

    //字段字节长度=9 字段起始位置=0x8
    public byte SessionByteNine;

    //字段字节长度=10 字段起始位置=0x9
    public byte SessionByteTen;

    //字段字节长度=11 字段起始位置=0xa
    public byte SessionByteEleven;

    //字段字节长度=12 字段起始位置=0xb
    public byte SessionByteTwelve;

    //字段字节长度=13 字段起始位置=0xc
    public byte SessionByteThirteen;

    //字段字节长度=14 字段起始位置=0xd
    public byte SessionByteFourteen;

    //字段字节长度=15 字段起始位置=0xe
    public byte SessionByteFifteen;

    //字段字节长度=16 字段起始位置=0xf
    public byte SessionByteSixteen;

    //字段字节长度=20 字段起始位置=0x10
    public System.UInt32 SessionWordOne;

    //字段字节长度=24 字段起始位置=0x14
    public System.UInt32 SessionWordTwo;

    //字段字节长度=28 字段起始位置=0x18
    public System.UInt32 SessionWordThree;

    //字段字节长度=32 字段起始位置=0x1c
    public System.UInt32 SessionWordFour;

    //字段字节长度=36 字段起始位置=0x20
    public System.UInt32 SessionWordFive;

    //字段字节长度=40 字段起始位置=0x24
    public System.UInt32 SessionWordSix;

    //字段字节长度=44 字段起始位置=0x28
    public System.UInt32 SessionWordSeven;

    //字段字节长度=48 字段起始位置=0x2c
    public System.UInt32 SessionWordEight;

    //字段字节长度=56 字段起始位置=0x30
    public System.UInt64 SessionLongOne;

    //字段字节长度=64 字段起始位置=0x38
    public System.UInt64 SessionLongTwo;

} //MyStruct end

/// <summary>
/// 64 bytes: twenty-four single bytes, an 8-byte block at 0x18, four ushorts from 0x20 and a
/// 24-byte table at 0x28.
/// </summary>
[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
public struct CalibrationRecord
{
    //字段字节长度=1 字段起始位置=0x0
    public byte CalibByteOne;

    //字段字节长度=2 字段起始位置=0x1
    public byte CalibByteTwo;

    //字段字节长度=3 字段起始位置=0x2
    public byte CalibByteThree;

    //字段字节长度=4 字段起始位置=0x3
    public byte CalibByteFour;

    //字段字节长度=5 字段起始位置=0x4
    public byte CalibByteFive;

    //字段字节长度=6 字段起始位置=0x5
    public byte CalibByteSix;

    //字段字节长度=7 字段起始位置=0x6
    public byte CalibByteSeven;

    //字段字节长度=8 字段起始位置=0x7
    public byte CalibByteEight;

    //字段字节长度=9 字段起始位置=0x8
    public byte CalibByteNine;

    //字段字节长度=10 字段起始位置=0x9
    public byte CalibByteTen;

    //字段字节长度=11 字段起始位置=0xa
    public byte CalibByteEleven;

    //字段字节长度=12 字段起始位置=0xb
    public byte CalibByteTwelve;

    //字段字节长度=13 字段起始位置=0xc
    public byte CalibByteThirteen;

    //字段字节长度=14 字段起始位置=0xd
    public byte CalibByteFourteen;

    //字段字节长度=15 字段起始位置=0xe
    public byte CalibByteFifteen;

    //字段字节长度=16 字段起始位置=0xf
    public byte CalibByteSixteen;

    //字段字节长度=17 字段起始位置=0x10
    public byte CalibByteSeventeen;

    //字段字节长度=18 字段起始位置=0x11
    public byte CalibByteEighteen;

    //字段字节长度=19 字段起始位置=0x12
    public byte CalibByteNineteen;

    //字段字节长度=20 字段起始位置=0x13
    public byte CalibByteTwenty;

    //字段字节长度=21 字段起始位置=0x14
    public byte CalibByteTwentyOne;

    //字段字节长度=22 字段起始位置=0x15
    public byte CalibByteTwentyTwo;

    //字段字节长度=23 字段起始位置=0x16
    public byte CalibByteTwentyThree;

    //字段字节长度=24 字段起始位置=0x17
    public byte CalibByteTwentyFour;

    //字段字节长度=32 字段起始位置=0x18
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8, ArraySubType = UnmanagedType.I1)]
    public byte[] CalibBlock;

    //字段字节长度=34 字段起始位置=0x20
    public System.UInt16 CalibShortOne;

    //字段字节长度=36 字段起始位置=0x22
    public System.UInt16 CalibShortTwo;

    //字段字节长度=38 字段起始位置=0x24
    public System.UInt16 CalibShortThree;

    //字段字节长度=40 字段起始位置=0x26
    public System.UInt16 CalibShortFour;

    //字段字节长度=64 字段起始位置=0x28
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 24, ArraySubType = UnmanagedType.I1)]
    public byte[] CalibTable;

} //MyStruct end

/// <summary>
/// 16 bytes: four uints in the order major, minor, patch, build.
/// </summary>
[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
public struct Revision
{
    //字段字节长度=4 字段起始位置=0x0
    public System.UInt32 RevisionMajor;

    //字段字节长度=8 字段起始位置=0x4
    public System.UInt32 RevisionMinor;

    //字段字节长度=12 字段起始位置=0x8
    public System.UInt32 RevisionPatch;

    //字段字节长度=16 字段起始位置=0xc
    public System.UInt32 RevisionBuild;

} //MyStruct end

/// <summary>
/// 512 bytes. The 368-byte PowerTable runs from 0xe to 0x17e, and PowerTail's 128 bytes fill 0x180
/// to the end.
/// </summary>
[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
public struct PowerRecord
{
    //字段字节长度=1 字段起始位置=0x0
    public byte PowerFlags;

    //字段字节长度=5 字段起始位置=0x1
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4, ArraySubType = UnmanagedType.I1)]
    public byte[] PowerDataOne;

    //字段字节长度=8 字段起始位置=0x5
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.I1)]
    public byte[] PowerDataTwo;

    //字段字节长度=10 字段起始位置=0x8
    public System.UInt16 PowerShortOne;

    //字段字节长度=12 字段起始位置=0xa
    public System.UInt16 PowerShortTwo;

    //字段字节长度=14 字段起始位置=0xc
    public System.UInt16 PowerShortThree;

    //字段字节长度=382 字段起始位置=0xe
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 368, ArraySubType = UnmanagedType.I1)]
    public byte[] PowerTable;

    //字段字节长度=383 字段起始位置=0x17e
    public byte PowerByteOne;

    //字段字节长度=384 字段起始位置=0x17f
    public byte PowerByteTwo;

    //字段字节长度=512 字段起始位置=0x180
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128, ArraySubType = UnmanagedType.I1)]
    public byte[] PowerTail;

} //MyStruct end

/// <summary>
/// 512 bytes. DiagWords holds 64 uints, so it spans 256 bytes from 0x20 to 0x120. DiagShorts holds
/// 4 ushorts (8 bytes), and the six 4-byte code arrays end at 0x200.
/// </summary>
[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
public struct DiagnosticBlock
{
    //字段字节长度=1 字段起始位置=0x0
    public byte DiagFlagOne;

    //字段字节长度=2 字段起始位置=0x1
    public byte DiagFlagTwo;

    //字段字节长度=4 字段起始位置=0x2
    public System.UInt16 DiagShort;

    //字段字节长度=5 字段起始位置=0x4
    public byte DiagByteOne;

    //字段字节长度=6 字段起始位置=0x5
    public byte DiagByteTwo;

    //字段字节长度=7 字段起始位置=0x6
    public byte DiagByteThree;

    //字段字节长度=8 字段起始位置=0x7
    public byte DiagByteFour;

    //字段字节长度=9 字段起始位置=0x8
    public byte DiagByteFive;

    //字段字节长度=10 字段起始位置=0x9
    public byte DiagByteSix;

    //字段字节长度=11 字段起始位置=0xa
    public byte DiagByteSeven;

    //字段字节长度=32 字段起始位置=0xb
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.I1)]
    public byte[] DiagData;

    //字段字节长度=288 字段起始位置=0x20
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64, ArraySubType = UnmanagedType.U4)]
    public uint[] DiagWords;

    //字段字节长度=468 字段起始位置=0x120
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 180, ArraySubType = UnmanagedType.I1)]
    public byte[] DiagBuffer;

    //字段字节长度=472 字段起始位置=0x1d4
    public System.UInt32 DiagWordOne;

    //字段字节长度=476 字段起始位置=0x1d8
    public System.UInt32 DiagWordTwo;

    //字段字节长度=480 字段起始位置=0x1dc
    public System.UInt32 DiagWordThree;

    //字段字节长度=488 字段起始位置=0x1e0
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4, ArraySubType = UnmanagedType.U2)]
    public ushort[] DiagShorts;

    //字段字节长度=492 字段起始位置=0x1e8
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4, ArraySubType = UnmanagedType.I1)]
    public byte[] DiagCodeOne;

    //字段字节长度=496 字段起始位置=0x1ec
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4, ArraySubType = UnmanagedType.I1)]
    public byte[] DiagCodeTwo;

    //字段字节长度=500 字段起始位置=0x1f0
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4, ArraySubType = UnmanagedType.I1)]
    public byte[] DiagCodeThree;

    //字段字节长度=504 字段起始位置=0x1f4
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4, ArraySubType = UnmanagedType.I1)]
    public byte[] DiagCodeFour;

    //字段字节长度=508 字段起始位置=0x1f8
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4, ArraySubType = UnmanagedType.I1)]
    public byte[] DiagCodeFive;

    //字段字节长度=512 字段起始位置=0x1fc
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4, ArraySubType = UnmanagedType.I1)]
    public byte[] DiagCodeSix;

} //MyStruct end
