/*
 * Declares byte-packed structures with fixed sizes, so that the runtime marshaller can map each
 * one to and from a raw block of bytes. Every struct uses sequential layout with Pack = 1, so
 * fields sit back to back in declaration order with no alignment padding. Each ByValArray field
 * adds exactly SizeConst elements to the layout. Several structs embed other struct types
 * (FlagByte, PowerState, ExtendedState2, ConfigRecord, ControlBlock2, StatusCode and more), and
 * the marshalled sizes of those types decide where every later field lands.
 */
using System;
using System.Runtime.InteropServices;

#region 结构体定义

/// <summary>
/// Marshals to 768 bytes: 24 bytes of scalars, then 232 bytes of arrays and counters up to offset
/// 256, then the 512-byte Extra. Each ByValArray must hold exactly its SizeConst elements when the
/// struct is filled, because the layout is fixed by the attribute and not by the array.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct Profile
{
    public byte ByteA;
    public byte ByteB;
    public UInt16 ShortA;
    public byte ByteC;
    public byte ByteD;
    public byte ByteE;
    public byte ByteF;
    public byte ByteG;
    public byte ByteH;
    public byte ByteI;
    public byte ByteJ;
    public byte ByteK;
    /// <summary>
    /// Sits at offset 13 (2 + 2 + 9 single bytes). Pack = 1 keeps it there; with default packing it
    /// would move to offset 14 and shift every field after it by one byte.
    /// </summary>
    public UInt16 ShortB;
    public byte ByteL;
    public byte ByteM;
    public byte ByteN;
    public byte ByteO;
    public byte ByteP;
    public byte ByteQ;
    public byte ByteR;
    public byte ByteS;
    public byte ByteT;
    /// <summary>
    /// Starts at offset 24, after the nine single bytes that follow ShortB.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
    public byte[] Nickname;
    /// <summary>
    /// Seven UInt16 values take 14 bytes, offsets 32 through 45, stored in the host's byte order
    /// when marshalled.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
    public UInt16[] Ratings;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 118)]
    public byte[] Body;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
    public byte[] KeyA;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
    public byte[] KeyB;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
    public byte[] KeyC;
    public UInt32 CountA;
    public UInt32 CountB;
    public UInt32 CountC;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
    public UInt16[] Moves;
    /// <summary>
    /// Falls at offset 232, after 48 key bytes, three UInt32 counters and four UInt16 values.
    /// </summary>
    public UInt32 Experience;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
    public byte[] Ribbons;
    /// <summary>
    /// Starts at offset 256, so everything before it makes up a 256-byte head and this tail doubles
    /// the struct to 768 bytes.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 512)]
    public byte[] Extra;
}

/// <summary>
/// Two bytes with no padding; First is at offset 0 and Second at offset 1.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct Pair
{
    public byte First;
    public byte Second;
}

/// <summary>
/// 65 bytes in total: eight 8-byte arrays fill offsets 0 to 63, and Flag is the single byte at
/// offset 64.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct Palette
{
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
    public byte[] ColorA;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
    public byte[] ColorB;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
    public byte[] ColorC;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
    public byte[] ColorD;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
    public byte[] ColorE;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
    public byte[] ColorF;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
    public byte[] ColorG;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
    public byte[] ColorH;
    public byte Flag;
}

/// <summary>
/// Four bytes: three data bytes followed by Flag at offset 3.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct Block
{
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
    public byte[] Data;
    public byte Flag;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct RecordHeader
{
    /// <summary>
    /// StructLayout sets no CharSet here, so the default Ansi marshalling applies and each char
    /// takes one byte; Label therefore fills 8 bytes, not 16.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
    public char[] Label;
    /// <summary>
    /// The marshalled size of FlagByte decides the offset of Flags and of every field below it.
    /// </summary>
    public FlagByte Config;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
    public byte[] Flags;
    /// <summary>
    /// Version and Revision are UInt16 values that follow the 3 Flags bytes directly, with no
    /// padding.
    /// </summary>
    public UInt16 Version;
    public UInt16 Revision;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
    public byte[] Serial;
    /// <summary>
    /// Offsets takes 8 bytes and EntryTable 62 bytes (31 × 2). The fields after Config add up to
    /// 151 bytes, so the whole header is 159 bytes plus the size of FlagByte.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
    public UInt16[] Offsets;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 31)]
    public UInt16[] EntryTable;
    public UInt16 ReservedA;
    public UInt16 ReservedB;
    public UInt16 ReservedC;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
    public byte[] Checksum;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 40)]
    public byte[] Footer;
};

/// <summary>
/// Exactly two bytes: one UInt16 in host byte order.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct Marker
{
    public UInt16 Code;
}

/// <summary>
/// Four bytes: Kind at offset 0, then three data bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct Tag
{
    public byte Kind;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
    public byte[] Data;
}

/// <summary>
/// Eight bytes: three UInt16 values at offsets 0, 2 and 4, then two single bytes at offsets 6 and
/// 7.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct Coordinates
{
    public UInt16 X;
    public UInt16 Y;
    public UInt16 Z;
    public byte ByteA;
    public byte ByteB;
}

/// <summary>
/// 64 bytes: ten UInt32 values fill offsets 0 to 39, and Reserved pads the rest out to 64.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct Statistics
{
    public UInt32 ValueA;
    public UInt32 ValueB;
    public UInt32 ValueC;
    public UInt32 ValueD;
    public UInt32 ValueE;
    public UInt32 ValueF;
    public UInt32 ValueG;
    public UInt32 ValueH;
    public UInt32 ValueI;
    public UInt32 ValueJ;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 24)]
    public byte[] Reserved;

}

/// <summary>
/// A 4-byte head (two bytes and a UInt16) comes before 20 embedded PowerState values, so the size
/// is 4 + 20 × sizeof(PowerState). Count is stored separately, and nothing here ties it to the
/// fixed array length of 20.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct Group
{
    public byte ByteA;
    public byte ByteB;
    public UInt16 Count;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
    public PowerState[] Items;
}

/// <summary>
/// 512 bytes: five single bytes and a 3-byte Code place Count at offset 8, and the 500-byte Data
/// takes offsets 12 to 511.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct Segment
{
    public byte ByteA;
    public byte ByteB;
    public byte ByteC;
    public byte ByteD;
    public byte ByteE;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
    public byte[] Code;
    public UInt32 Count;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 500)]
    public byte[] Data;
}

/// <summary>
/// The ExtendedState2 header comes first, and the 428-byte Payload starts right after however many
/// bytes that header marshals to.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct Container
{
    public ExtendedState2 Header;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 428)]
    public byte[] Payload;
}

/// <summary>
/// The first 2560 bytes are fixed: 16 bytes of id, kind and name, 48 bytes of keys and signature up
/// to offset 56, scalar fields and arrays up to offset 256, then Thumbnail (256), Data (1536) and
/// Extra (512). Origin, Meta and the 512-byte Trailer follow at offsets set by the sizes of
/// ConfigRecord and ControlBlock2.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct SaveBlock
{
    public UInt16 Identifier;
    public byte Kind;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 13)]
    public byte[] NameBytes;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
    public byte[] KeyA;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
    public byte[] KeyB;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
    public byte[] Signature;
    public byte Slot;
    public byte Status;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
    public byte[] Tag;
    /// <summary>
    /// Offset 64: 2 + 1 + 13 + 16 + 16 + 8 + 1 + 1 + 6 bytes come before it.
    /// </summary>
    public UInt32 Timestamp;
    public UInt16 Width;
    public UInt16 Height;
    public UInt16 Depth;
    public byte Mode;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
    public byte[] Prefix;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
    public byte[] PayloadA;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
    public byte[] PayloadB;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
    public byte[] PayloadC;
    /// <summary>
    /// The eight UInt16 counters take offsets 104 to 119, and Total follows at 120.
    /// </summary>
    public UInt16 CountA;
    public UInt16 CountB;
    public UInt16 CountC;
    public UInt16 CountD;
    public UInt16 CountE;
    public UInt16 CountF;
    public UInt16 CountG;
    public UInt16 CountH;
    public UInt32 Total;
    public byte Level;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
    public byte[] Body;
    /// <summary>
    /// The three flag bytes fill offsets 253 to 255, which brings the running size to exactly 256
    /// before Thumbnail.
    /// </summary>
    public byte FlagA;
    public byte FlagB;
    public byte FlagC;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
    public byte[] Thumbnail;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1536)]
    public byte[] Data;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 512)]
    public byte[] Extra;
    /// <summary>
    /// Begins at offset 2560; the size of ConfigRecord decides where Meta and Trailer fall.
    /// </summary>
    public ConfigRecord Origin;
    public ControlBlock2 Meta;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 512)]
    public byte[] Trailer;
}

/// <summary>
/// The first 48 bytes match ExtendedRecord2 field for field: Code, six bytes, an 8-byte name, two
/// UInt16 values, a UInt32, twelve bytes, ShortC, eight bytes and ShortD. A buffer read through
/// either struct yields the same values for that prefix.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct MainRecord
{
    public UInt16 Code;
    public byte ByteA;
    public byte ByteB;
    public byte ByteC;
    public byte ByteD;
    public byte ByteE;
    public byte ByteF;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
    public byte[] Title;
    public UInt16 ShortA;
    public UInt16 ShortB;
    public UInt32 Count;
    public byte ByteG;
    public byte ByteH;
    public byte ByteI;
    public byte ByteJ;
    public byte ByteK;
    public byte ByteL;
    public byte ByteM;
    public byte ByteN;
    public byte ByteO;
    public byte ByteP;
    public byte ByteQ;
    public byte ByteR;
    public UInt16 ShortC;
    public byte ByteS;
    public byte ByteT;
    public byte ByteU;
    public byte ByteV;
    public byte ByteW;
    public byte ByteX;
    public byte ByteY;
    public byte ByteZ;
    public UInt16 ShortD;
    /// <summary>
    /// This run has 24 bytes (AA to AX), where ExtendedRecord2 has 28 (AA to BB), so the two
    /// layouts diverge from offset 72 onward.
    /// </summary>
    public byte ByteAA;
    public byte ByteAB;
    public byte ByteAC;
    public byte ByteAD;
    public byte ByteAE;
    public byte ByteAF;
    public byte ByteAG;
    public byte ByteAH;
    public byte ByteAI;
    public byte ByteAJ;
    public byte ByteAK;
    public byte ByteAL;
    public byte ByteAM;
    public byte ByteAN;
    public byte ByteAO;
    public byte ByteAP;
    public byte ByteAQ;
    public byte ByteAR;
    public byte ByteAS;
    public byte ByteAT;
    public byte ByteAU;
    public byte ByteAV;
    public byte ByteAW;
    public byte ByteAX;
    /// <summary>
    /// Nine UInt16 values fill offsets 72 to 89.
    /// </summary>
    public UInt16 ShortE;
    public UInt16 ShortF;
    public UInt16 ShortG;
    public UInt16 ShortH;
    public UInt16 ShortI;
    public UInt16 ShortJ;
    public UInt16 ShortK;
    public UInt16 ShortL;
    public UInt16 ShortM;
    public byte ByteAY;
    public byte ByteAZ;
    public byte ByteBA;
    public byte ByteBB;
    public byte ByteBC;
    public byte ByteBD;
    public byte ByteBE;
    public byte ByteBF;
    public byte ByteBG;
    public byte ByteBH;
    public byte ByteBI;
    public byte ByteBJ;
    public byte ByteBK;
    /// <summary>
    /// Private fields are still marshalled in declaration order. statusA starts at offset 103,
    /// after 13 single bytes from offset 90, and statusB follows it directly.
    /// </summary>
    private StatusCode statusA;
    private StatusCode statusB;
    public byte ByteBL;
    public UInt16 ShortN;
    public UInt16 ShortO;
    public UInt16 ShortP;
    public UInt16 ShortQ;
    public UInt16 ShortR;
    public UInt16 ShortS;
    public byte ByteBM;
    public byte ByteBN;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
    public byte[] Padding;
    public byte ByteBO;
    public byte ByteBP;
    public byte ByteBQ;
    public byte ByteBR;
    public byte ByteBS;
    public byte ByteBT;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 77)]
    public byte[] Notes;
    public byte ByteBU;
    public UInt32 CountLarge;
    public UInt32 CountLarger;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 38)]
    public byte[] NameField;
    /// <summary>
    /// Arrays of struct types marshal inline, each element taking its type's full marshalled size.
    /// Every offset from here to Remainder depends on the sizes of ChannelMap, SingleFlag,
    /// DwordPair, WordCode, PairOfCounters and ByteCode.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
    public ChannelMap[] GroupsA;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
    public SingleFlag[] GroupsB;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
    public DwordPair[] Slots;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
    public WordCode[] ListA;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
    public WordCode[] ListB;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
    public WordCode[] ListC;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
    public WordCode[] ListD;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
    public PairOfCounters[] GroupsC;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
    public ByteCode[] RefsA;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
    public ByteCode[] RefsB;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
    public ByteCode[] RefsC;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
    public ByteCode[] RefsD;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
    public ByteCode[] RefsE;
    /// <summary>
    /// Summary and Details embed ModeFlag and FlagHolder inline, so their sizes move ShortT and
    /// everything after it.
    /// </summary>
    public ModeFlag Summary;
    public FlagHolder Details;
    public UInt16 ShortT;
    public UInt16 ShortU;
    public byte ByteBV;
    public byte ByteBW;
    public byte ByteBX;
    public byte ByteBY;
    public byte ByteBZ;
    public byte ByteCA;
    public byte ByteCB;
    /// <summary>
    /// The last 3486 bytes of the record follow the seven single bytes that come after ShortT and
    /// ShortU.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3486)]
    public byte[] Remainder;
}

/// <summary>
/// 288 bytes: two UInt32 sizes, seven single bytes at offsets 8 to 14, then 273 content bytes from
/// offset 15.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct SectionHeader
{
    public UInt32 SizeA;
    public UInt32 SizeB;
    public byte ByteA;
    public byte ByteB;
    public byte ByteC;
    public byte ByteD;
    public byte ByteE;
    public byte ByteF;
    public byte ByteG;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 273)]
    public byte[] Content;
}

/// <summary>
/// Marshals to exactly 4096 bytes: 168 bytes of header fields, then the 3928-byte Body.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct ExtendedRecord2
{
    public UInt16 Code;
    public byte ByteA;
    public byte ByteB;
    public byte ByteC;
    public byte ByteD;
    public byte ByteE;
    public byte ByteF;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
    public byte[] Name;
    public UInt16 ShortA;
    public UInt16 ShortB;
    public UInt32 Count;
    public byte ByteG;
    public byte ByteH;
    public byte ByteI;
    public byte ByteJ;
    public byte ByteK;
    public byte ByteL;
    public byte ByteM;
    public byte ByteN;
    public byte ByteO;
    public byte ByteP;
    public byte ByteQ;
    public byte ByteR;
    public UInt16 ShortC;
    public byte ByteS;
    public byte ByteT;
    public byte ByteU;
    public byte ByteV;
    public byte ByteW;
    public byte ByteX;
    public byte ByteY;
    public byte ByteZ;
    public UInt16 ShortD;
    public byte ByteAA;
    public byte ByteAB;
    public byte ByteAC;
    public byte ByteAD;
    public byte ByteAE;
    public byte ByteAF;
    public byte ByteAG;
    public byte ByteAH;
    public byte ByteAI;
    public byte ByteAJ;
    public byte ByteAK;
    public byte ByteAL;
    public byte ByteAM;
    public byte ByteAN;
    public byte ByteAO;
    public byte ByteAP;
    public byte ByteAQ;
    public byte ByteAR;
    public byte ByteAS;
    public byte ByteAT;
    public byte ByteAU;
    public byte ByteAV;
    public byte ByteAW;
    public byte ByteAX;
    public byte ByteAY;
    public byte ByteAZ;
    public byte ByteBA;
    public byte ByteBB;
    /// <summary>
    /// ShortE to ShortM fill offsets 76 to 93, four bytes later than the same-named fields in
    /// MainRecord.
    /// </summary>
    public UInt16 ShortE;
    public UInt16 ShortF;
    public UInt16 ShortG;
    public UInt16 ShortH;
    public UInt16 ShortI;
    public UInt16 ShortJ;
    public UInt16 ShortK;
    public UInt16 ShortL;
    public UInt16 ShortM;
    public byte ByteBC;
    public byte ByteBD;
    public byte ByteBE;
    public byte ByteBF;
    public byte ByteBG;
    public byte ByteBH;
    public byte ByteBI;
    public byte ByteBJ;
    public byte ByteBK;
    public byte ByteBL;
    public UInt16 ShortN;
    public UInt16 ShortO;
    public UInt16 ShortP;
    public UInt16 ShortQ;
    public UInt16 ShortR;
    public UInt16 ShortS;
    public byte ByteBM;
    public byte ByteBN;
    public byte ByteBO;
    public byte ByteBP;
    public UInt16 ShortT;
    public UInt16 ShortU;
    /// <summary>
    /// From offset 124 the layout repeats one 12-byte shape four times: a pair of UInt16 values,
    /// then a pair of UInt32 values. It ends at offset 168.
    /// </summary>
    public UInt32 CountA;
    public UInt32 CountB;
    public UInt16 ShortV;
    public UInt16 ShortW;
    public UInt32 CountC;
    public UInt32 CountD;
    public UInt16 ShortX;
    public UInt16 ShortY;
    public UInt32 CountE;
    public UInt32 CountF;
    public UInt16 ShortZ;
    public UInt16 ShortAA;
    public UInt32 CountG;
    public UInt32 CountH;
    /// <summary>
    /// Starts at offset 168; 168 + 3928 = 4096.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3928)]
    public byte[] Body;
}

/// <summary>
/// 32 bytes: an 8-byte name and two 4-byte keys (16), two bytes and a UInt16 (20), two UInt32
/// values (28), one byte and three padding bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct RecordDetail
{
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
    public byte[] Name;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
    public byte[] KeyA;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
    public byte[] KeyB;
    public byte ByteA;
    public byte ByteB;
    public UInt16 ShortA;
    public UInt32 CountA;
    public UInt32 CountB;
    public byte ByteC;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
    public byte[] Padding;
}

/// <summary>
/// The fixed head is 32 bytes: a 3-byte label and one byte, a UInt32 at offset 4, four bytes, eight
/// UInt16 values at offsets 12 to 27, two bytes and the 2-byte Pair. Primary starts at offset 32,
/// and the later embedded structs follow by their own sizes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct ExtendedHeader3
{
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
    public byte[] Label;
    public byte ByteA;
    public UInt32 Count;
    public byte ByteB;
    public byte ByteC;
    public byte ByteD;
    public byte ByteE;
    public UInt16 ShortA;
    public UInt16 ShortB;
    public UInt16 ShortC;
    public UInt16 ShortD;
    public UInt16 ShortE;
    public UInt16 ShortF;
    public UInt16 ShortG;
    public UInt16 ShortH;
    public byte ByteF;
    public byte ByteG;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
    public byte[] Pair;
    public TrackEntry Primary;
    public LabelBlock Secondary;
    public ChunkHeader2 Tertiary;
    public ExtendedRecord3 Quaternary;
}

/// <summary>
/// 14 bytes: seven consecutive UInt16 values.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct Counters
{
    public UInt16 CountA;
    public UInt16 CountB;
    public UInt16 CountC;
    public UInt16 CountD;
    public UInt16 CountE;
    public UInt16 CountF;
    public UInt16 CountG;
}

/// <summary>
/// 12 bytes: three UInt16 values, four single bytes at offsets 6 to 9, then 2 pad bytes. Stats has
/// the same size and the same UInt16 offsets.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct Descriptor
{
    public UInt16 ShortA;
    public UInt16 ShortB;
    public UInt16 ShortC;
    public byte ByteA;
    public byte ByteB;
    public byte ByteC;
    public byte ByteD;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
    public byte[] Pad;
}

/// <summary>
/// 4096 bytes: 13 UInt16 values (26 bytes) plus PrimaryTable (1011 × 2 = 2022) end at offset 2048;
/// SecondaryTable (64 bytes) and TertiaryTable (1984 bytes) fill the rest.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct Index
{
    public UInt16 ShortA;
    public UInt16 ShortB;
    public UInt16 ShortC;
    public UInt16 ShortD;
    public UInt16 ShortE;
    public UInt16 ShortF;
    public UInt16 ShortG;
    public UInt16 ShortH;
    public UInt16 ShortI;
    public UInt16 ShortJ;
    public UInt16 ShortK;
    public UInt16 ShortL;
    public UInt16 ShortM;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1011)]
    public UInt16[] PrimaryTable;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
    public UInt16[] SecondaryTable;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 992)]
    public UInt16[] TertiaryTable;
}

/// <summary>
/// 12 bytes: three UInt16 values, then six single bytes at offsets 6 to 11.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct Stats
{
    public UInt16 ShortA;
    public UInt16 ShortB;
    public UInt16 ShortC;
    public byte ByteA;
    public byte ByteB;
    public byte ByteC;
    public byte ByteD;
    public byte ByteE;
    public byte ByteF;
}

/// <summary>
/// 20 bytes: Code, two bytes, UInt32 counters at offsets 4 and 8, then an 8-byte name from offset
/// 12.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct Entry
{
    public UInt16 Code;
    public byte ByteA;
    public byte ByteB;
    public UInt32 CountA;
    public UInt32 CountB;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
    public byte[] Name;
}

/// <summary>
/// 512 bytes: 32 bytes of names, keys and small fields, then 480 bytes of Data from offset 32.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct Section
{
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
    public byte[] NameA;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
    public byte[] KeyA;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
    public byte[] NameB;
    public byte ByteA;
    public byte ByteB;
    public UInt16 ShortA;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
    public byte[] KeyB;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
    public byte[] KeyC;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 480)]
    public byte[] Data;
}

/// <summary>
/// 512 bytes in total. Tracing the offsets: Body spans 46 to 343, LongA sits at 360, LongB at 408,
/// LongC at 424, Description at 444, and the final ShortD at 510.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct Record
{
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
    public byte[] IdA;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
    public byte[] IdB;
    public UInt32 CountA;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
    public UInt32[] Counts;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
    public byte[] Key;
    public UInt16 ShortA;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 298)]
    public byte[] Body;
    public UInt32 CountB;
    public UInt16 ShortB;
    public UInt16 ShortC;
    public UInt32 CountC;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
    public byte[] Token;
    /// <summary>
    /// Offset 360, reached after Token ends; Pack = 1 would allow an unaligned offset here, but
    /// this one happens to be a multiple of eight.
    /// </summary>
    public UInt64 LongA;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 36)]
    public byte[] Text;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
    public byte[] Hash;
    public UInt64 LongB;
    public byte ByteA;
    public byte ByteB;
    public byte ByteC;
    public byte ByteD;
    public byte ByteE;
    public byte ByteF;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
    public byte[] Pair;
    public UInt64 LongC;
    public byte ByteG;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
    public byte[] Code;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 60)]
    public byte[] Description;
    public byte ByteH;
    public byte ByteI;
    public byte ByteJ;
    public byte ByteK;
    public byte ByteL;
    public byte ByteM;
    public UInt16 ShortD;
}
#endregion
