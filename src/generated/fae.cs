/*
 * Declares fixed-layout value types that mirror binary records byte for byte, for copying to and
 * from raw memory through the interop marshaler. Every struct except SaveBlockNine uses Sequential
 * layout with Pack=1, so fields sit back to back in declaration order with no padding, and each
 * ByValArray attribute fixes an inline array's element count. Larger records nest smaller ones:
 * MainSaveRecord embeds SaveBlockOne through SaveBlockSix, PartyRecord embeds SaveBlockNine, and
 * SaveBlockEighteen embeds SaveBlockTwentyOne and SaveBlockNineteen. A size change in any inner
 * struct therefore shifts every later offset in the outer record. No methods are declared, so
 * reading and writing is left to callers.
 */
using System;
using System.Runtime.InteropServices;
using fae_tool;

/// <summary>
/// Fields before MoveSlots take 416 bytes and the fields after it take 56. The whole record is
/// therefore 472 bytes plus eight times the size of TimestampRecord2.
/// </summary>
[StructLayout(LayoutKind.Sequential,Pack=1)]
public struct SaveBlockOne
{
    /// <summary>
    /// Version sits at offset 0 and Revision at offset 2, ahead of the 20-byte TitleBytes that
    /// starts at offset 4.
    /// </summary>
    public ushort Version;
    public ushort Revision;
    /// <summary>
    /// A default-constructed struct holds null in every array field, so callers must allocate each
    /// one before writing. Reading back through the marshaler allocates each array with exactly
    /// SizeConst elements, 20 here.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValArray,SizeConst=20)]
    public byte[] TitleBytes;
    [MarshalAs(UnmanagedType.ByValArray,SizeConst=40)]
    public byte[] OwnerNameBytes;
    [MarshalAs(UnmanagedType.ByValArray,SizeConst=8)]
    public byte[] IdBytes;
    /// <summary>
    /// Sequence follows 4 + 20 + 40 + 8 bytes, so it lands at offset 72.
    /// </summary>
    public uint Sequence;
    [MarshalAs(UnmanagedType.ByValArray,SizeConst=10)]
    public byte[] ShortNameBytes;
    /// <summary>
    /// Reserved01 at offset 86 pushes DescriptionBytes to offset 87. The 33-byte description then
    /// ends at 120, which puts Value01 on a four-byte boundary.
    /// </summary>
    public byte Reserved01;
    [MarshalAs(UnmanagedType.ByValArray,SizeConst=33)]
    public byte[] DescriptionBytes;
    /// <summary>
    /// Value01 through Value64 are 64 consecutive uints filling offsets 120 to 375, 256 bytes in
    /// all.
    /// </summary>
    public uint Value01;
    public uint Value02;
    public uint Value03;
    public uint Value04;
    public uint Value05;
    public uint Value06;
    public uint Value07;
    public uint Value08;
    public uint Value09;
    public uint Value10;
    public uint Value11;
    public uint Value12;
    public uint Value13;
    public uint Value14;
    public uint Value15;
    public uint Value16;
    public uint Value17;
    public uint Value18;
    public uint Value19;
    public uint Value20;
    public uint Value21;
    public uint Value22;
    public uint Value23;
    public uint Value24;
    public uint Value25;
    public uint Value26;
    public uint Value27;
    public uint Value28;
    public uint Value29;
    public uint Value30;
    public uint Value31;
    public uint Value32;
    public uint Value33;
    public uint Value34;
    public uint Value35;
    public uint Value36;
    public uint Value37;
    public uint Value38;
    public uint Value39;
    public uint Value40;
    public uint Value41;
    public uint Value42;
    public uint Value43;
    public uint Value44;
    public uint Value45;
    public uint Value46;
    public uint Value47;
    public uint Value48;
    public uint Value49;
    public uint Value50;
    public uint Value51;
    public uint Value52;
    public uint Value53;
    public uint Value54;
    public uint Value55;
    public uint Value56;
    public uint Value57;
    public uint Value58;
    public uint Value59;
    public uint Value60;
    public uint Value61;
    public uint Value62;
    public uint Value63;
    public uint Value64;
    /// <summary>
    /// PairValues starts at offset 376. Writing to native memory needs the array to hold at least
    /// two elements, or the marshaler throws.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValArray,SizeConst=2)]
    public uint[] PairValues;
    public uint Value65;
    public byte Flag01;
    public byte Flag02;
    public byte Flag03;
    public byte Flag04;
    public ushort Short01;
    public ushort Short02;
    /// <summary>
    /// Value66 ends at offset 400, and HashBytes follows at offsets 400 to 407.
    /// </summary>
    public uint Value66;
    [MarshalAs(UnmanagedType.ByValArray,SizeConst=8)]
    public byte[] HashBytes;
    public ushort Short03;
    public byte Flag05;
    [MarshalAs(UnmanagedType.ByValArray,SizeConst=5)]
    public byte[] CodeBytes;
    /// <summary>
    /// MoveSlots begins at offset 416. With Pack=1 on this struct, the elements are laid out
    /// contiguously at whatever size TimestampRecord2 marshals to.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValArray,SizeConst=8)]
    public TimestampRecord2[] MoveSlots;
    public ushort Short04;
    public byte Flag06;
    public byte Flag07;
    public byte Flag08;
    public byte Flag09;
    public ushort Short05;
    public ushort Short06;
    public ushort Short07;
    public byte Flag10;
    public uint Value67;
    public uint Value68;
    public byte Flag11;
    /// <summary>
    /// TrailingBytes closes the record. Its 34 bytes are part of the 56 counted after MoveSlots.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValArray,SizeConst=34)]
    public byte[] TrailingBytes;
}

/// <summary>
/// Marshaled size is 120 bytes. ValueList01 starts at offset 32, ValueList02 at 64, and DataBytes
/// fills offsets 108 to 119.
/// </summary>
[StructLayout(LayoutKind.Sequential,Pack=1)]
public struct SaveBlockTwo
{
    public ushort Short01;
    public ushort Short02;
    public ushort Short03;
    public ushort Short04;
    public ushort Short05;
    public ushort Short06;
    public ushort Short07;
    public ushort Short08;
    [MarshalAs(UnmanagedType.ByValArray,SizeConst=2)]
    public uint[] PairValues;
    public byte Flag01;
    public byte Flag02;
    public ushort Short09;
    public uint Value01;
    [MarshalAs(UnmanagedType.ByValArray,SizeConst=8)]
    public uint[] ValueList01;
    [MarshalAs(UnmanagedType.ByValArray,SizeConst=8)]
    public uint[] ValueList02;
    public uint Value02;
    public byte Flag03;
    public byte Flag04;
    public byte Flag05;
    public byte Flag06;
    public ushort Short10;
    public byte Flag07;
    public byte Flag08;
    [MarshalAs(UnmanagedType.ByValArray,SizeConst=12)]
    public byte[] DataBytes;
}

/// <summary>
/// Twenty single-byte flags put Value01 at offset 20, and NameBytes covers offsets 26 to 31. The
/// total size is 60 bytes, ending with six uints at offset 36.
/// </summary>
[StructLayout(LayoutKind.Sequential,Pack=1)]
public struct SaveBlockThree
{
    public byte Flag01;
    public byte Flag02;
    public byte Flag03;
    public byte Flag04;
    public byte Flag05;
    public byte Flag06;
    public byte Flag07;
    public byte Flag08;
    public byte Flag09;
    public byte Flag10;
    public byte Flag11;
    public byte Flag12;
    public byte Flag13;
    public byte Flag14;
    public byte Flag15;
    public byte Flag16;
    public byte Flag17;
    public byte Flag18;
    public byte Flag19;
    public byte Flag20;
    public uint Value01;
    public byte Flag21;
    public byte Flag22;
    [MarshalAs(UnmanagedType.ByValArray,SizeConst=6)]
    public byte[] NameBytes;
    public uint Value02;
    [MarshalAs(UnmanagedType.ByValArray,SizeConst=6)]
    public uint[] ValueList01;
}

/// <summary>
/// Marshaled size is 97 bytes. Eleven flags after the 32-byte list leave Short01 at the unaligned
/// offset 43, which Pack=1 permits. Inside MainSaveRecord, SaveBlockFive starts immediately after
/// the odd-sized block, with no padding.
/// </summary>
[StructLayout(LayoutKind.Sequential,Pack=1)]
public struct SaveBlockFour
{
    [MarshalAs(UnmanagedType.ByValArray,SizeConst=8)]
    public uint[] ValueList01;
    public byte Flag01;
    public byte Flag02;
    public byte Flag03;
    public byte Flag04;
    public byte Flag05;
    public byte Flag06;
    public byte Flag07;
    public byte Flag08;
    public byte Flag09;
    public byte Flag10;
    public byte Flag11;
    public ushort Short01;
    public byte Flag12;
    [MarshalAs(UnmanagedType.ByValArray,SizeConst=3)]
    public byte[] CodeBytes;
    [MarshalAs(UnmanagedType.ByValArray,SizeConst=2)]
    public uint[] PairValues;
    public ushort Short02;
    public ushort Short03;
    public ushort Short04;
    [MarshalAs(UnmanagedType.ByValArray,SizeConst=34)]
    public byte[] TrailingBytes;
}

/// <summary>
/// Ten flags and two ushorts occupy 14 bytes, and DataBytes brings the total to 32.
/// </summary>
[StructLayout(LayoutKind.Sequential,Pack=1)]
public struct SaveBlockFive
{
    public byte Flag01;
    public byte Flag02;
    public byte Flag03;
    public byte Flag04;
    public byte Flag05;
    public byte Flag06;
    public byte Flag07;
    public byte Flag08;
    public byte Flag09;
    public byte Flag10;
    public ushort Short01;
    public ushort Short02;
    [MarshalAs(UnmanagedType.ByValArray,SizeConst=18)]
    public byte[] DataBytes;
}

/// <summary>
/// Size is 42 times the marshaled size of Stamp, plus the 8-byte HashBytes at the end.
/// </summary>
[StructLayout(LayoutKind.Sequential,Pack=1)]
public struct SaveBlockSix
{
    [MarshalAs(UnmanagedType.ByValArray,SizeConst=42)]
    public Stamp[] SubRecords;
    [MarshalAs(UnmanagedType.ByValArray,SizeConst=8)]
    public byte[] HashBytes;
}

/// <summary>
/// Marshaled size is 78 bytes. Value02 starts at offset 18, and both three-byte CodeBytes arrays
/// start at odd offsets, 25 and 31.
/// </summary>
[StructLayout(LayoutKind.Sequential,Pack=1)]
public struct SaveBlockSeven
{
    public ushort Short01;
    public ushort Short02;
    public ushort Short03;
    public ushort Short04;
    public ushort Short05;
    public ushort Short06;
    public uint Value01;
    public byte Flag01;
    public byte Flag02;
    public uint Value02;
    public ushort Short07;
    public byte Flag03;
    [MarshalAs(UnmanagedType.ByValArray,SizeConst=3)]
    public byte[] CodeBytes;
    public ushort Short08;
    public byte Flag04;
    [MarshalAs(UnmanagedType.ByValArray,SizeConst=3)]
    public byte[] CodeBytes2;
    public ushort Short09;
    public ushort Short10;
    public ushort Short11;
    public byte Flag05;
    public byte Flag06;
    public uint Value03;
    public ushort Short12;
    public ushort Short13;
    public ushort Short14;
    public byte Flag07;
    public byte Flag08;
    public ushort Short15;
    public byte Flag09;
    public byte Flag10;
    public ushort Short16;
    public ushort Short17;
    public ushort Short18;
    public uint Value04;
    public uint Value05;
    public byte Flag11;
    public byte Flag12;
    public ushort Short19;
    public ushort Short20;
}

/// <summary>
/// Marshaled size is 106 bytes. The two 32-byte arrays sit at offsets 42 and 74.
/// </summary>
[StructLayout(LayoutKind.Sequential,Pack=1)]
public struct SaveBlockEight
{
    [MarshalAs(UnmanagedType.ByValArray,SizeConst=2)]
    public byte[] CodeBytes;
    public ushort Short01;
    public ushort Short02;
    public ushort Short03;
    public ushort Short04;
    public ushort Short05;
    [MarshalAs(UnmanagedType.ByValArray,SizeConst=30)]
    public byte[] DataBytes;
    [MarshalAs(UnmanagedType.ByValArray,SizeConst=32)]
    public byte[] HashBytes;
    [MarshalAs(UnmanagedType.ByValArray,SizeConst=32)]
    public byte[] HashBytes2;
}

/// <summary>
/// There is no StructLayout attribute, so the C# default of Sequential layout with default packing
/// applies. Each field still falls on its natural boundary: ValueList01 at 8, Short02 at 28 and
/// ValueList02 at 32. The size is therefore 64 bytes with no padding. A field inserted with a
/// different width here could introduce padding that Pack=1 siblings never get.
/// </summary>
public struct SaveBlockNine
{
    public byte Flag01;
    public byte Flag02;
    public byte Flag03;
    public byte Flag04;
    public ushort Short01;
    public byte Flag05;
    public byte Flag06;
    [MarshalAs(UnmanagedType.ByValArray,SizeConst=4)]
    public uint[] ValueList01;
    public byte Flag07;
    public byte Flag08;
    public byte Flag09;
    public byte Flag10;
    public ushort Short02;
    public ushort Short03;
    [MarshalAs(UnmanagedType.ByValArray,SizeConst=8)]
    public uint[] ValueList02;
}

/// <summary>
/// Sixteen consecutive ushorts make 32 bytes, the same byte layout as a 16-element ushort array.
/// </summary>
[StructLayout(LayoutKind.Sequential,Pack=1)]
public struct SaveBlockTen
{
    public ushort Short01;
    public ushort Short02;
    public ushort Short03;
    public ushort Short04;
    public ushort Short05;
    public ushort Short06;
    public ushort Short07;
    public ushort Short08;
    public ushort Short09;
    public ushort Short10;
    public ushort Short11;
    public ushort Short12;
    public ushort Short13;
    public ushort Short14;
    public ushort Short15;
    public ushort Short16;
}

/// <summary>
/// Marshaled size is 106 bytes. LongValue01 sits at the unaligned offset 50 and HashBytes spans
/// offsets 58 to 73.
/// </summary>
[StructLayout(LayoutKind.Sequential,Pack=1)]
public struct SaveBlockEleven
{
    public ushort Short01;
    public ushort Short02;
    public ushort Short03;
    public ushort Short04;
    public ushort Short05;
    public ushort Short06;
    public ushort Short07;
    [MarshalAs(UnmanagedType.ByValArray,SizeConst=20)]
    public byte[] DataBytes;
    public byte Flag01;
    public byte Flag02;
    public ushort Short08;
    public ushort Short09;
    public ushort Short10;
    public ushort Short11;
    public ushort Short12;
    public uint Value01;
    public ulong LongValue01;
    [MarshalAs(UnmanagedType.ByValArray,SizeConst=16)]
    public byte[] HashBytes;
    public byte Flag03;
    public byte Flag04;
    public ushort Short13;
    public uint Value02;
    public byte Flag05;
    public byte Flag06;
    public ushort Short14;
    public byte Flag07;
    public byte Flag08;
    public ushort Short15;
    public ushort Short16;
    public ushort Short17;
    public ushort Short18;
    public byte Flag09;
    public ushort Short19;
    [MarshalAs(UnmanagedType.ByValArray,SizeConst=7)]
    public byte[] TrailingBytes;
}

/// <summary>
/// Marshaled size is 44 bytes. Value01 through Value06 cover offsets 8 to 31, and Value07 starts at
/// 36.
/// </summary>
[StructLayout(LayoutKind.Sequential,Pack=1)]
public struct SaveBlockTwelve
{
    public byte Flag01;
    public byte Flag02;
    /// <summary>
    /// The two signed shorts read the same bytes as a ushort would, but interpret them differently.
    /// For example, bytes FF FF read as -1 here instead of 65535.
    /// </summary>
    public short SignedShort01;
    public short SignedShort02;
    public ushort Short01;
    public uint Value01;
    public uint Value02;
    public uint Value03;
    public uint Value04;
    public uint Value05;
    public uint Value06;
    public byte Flag03;
    [MarshalAs(UnmanagedType.ByValArray,SizeConst=3)]
    public byte[] DataBytes;
    public uint Value07;
    public uint Value08;
}

/// <summary>
/// Two consecutive 64-bit values make 16 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential,Pack=1)]
public struct TimestampPair
{
    public ulong LongValue01;
    public ulong LongValue02;
}

[StructLayout(LayoutKind.Sequential,Pack=1)]
public struct ByteBlock16
{
    [MarshalAs(UnmanagedType.ByValArray,SizeConst=16)]
    public byte[] DataBytes;
}

/// <summary>
/// SingleWord and SingleDword share the identical four-byte layout, so they are interchangeable at
/// the byte level.
/// </summary>
[StructLayout(LayoutKind.Sequential,Pack=1)]
public struct SingleWord
{
    public uint Value01;
}

[StructLayout(LayoutKind.Sequential,Pack=1)]
public struct SingleDword
{
    public uint Value01;
}

/// <summary>
/// SingleShort and SingleCode are each a single two-byte field.
/// </summary>
[StructLayout(LayoutKind.Sequential,Pack=1)]
public struct SingleShort
{
    public ushort Value01;
}

[StructLayout(LayoutKind.Sequential,Pack=1)]
public struct SingleCode
{
    public ushort Code01;
}

/// <summary>
/// Nested structs are laid out inline: Header at 0, Code at 2, Dword at 4, Word at 8 and Block at
/// 12. The total size is 28 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential,Pack=1)]
public struct HeaderGroup
{
    public SingleShort Header;
    public SingleCode Code;
    public SingleDword Dword;
    public SingleWord Word;
    public ByteBlock16 Block;
}

/// <summary>
/// Marshaled size is exactly 512 bytes: a 13-byte prefix followed by 499 data bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential,Pack=1)]
public struct SaveBlockThirteen
{
    public byte Flag01;
    public byte Flag02;
    public byte Flag03;
    public byte Flag04;
    public byte Flag05;
    public byte Flag06;
    [MarshalAs(UnmanagedType.ByValArray,SizeConst=2)]
    public byte[] CodeBytes;
    public uint Value01;
    public byte Flag07;
    [MarshalAs(UnmanagedType.ByValArray,SizeConst=499)]
    public byte[] DataBytes;
}

/// <summary>
/// The first 13 bytes match SaveBlockThirteen's prefix field for field. NameBytes and HashBytes
/// then follow, and DataBytes starts at offset 29, for a total of 493 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential,Pack=1)]
public struct SaveBlockFourteen
{
    public byte Flag01;
    public byte Flag02;
    public byte Flag03;
    public byte Flag04;
    public byte Flag05;
    public byte Flag06;
    [MarshalAs(UnmanagedType.ByValArray,SizeConst=2)]
    public byte[] CodeBytes;
    public uint Value01;
    public byte Flag07;
    [MarshalAs(UnmanagedType.ByValArray,SizeConst=8)]
    public byte[] NameBytes;
    [MarshalAs(UnmanagedType.ByValArray,SizeConst=8)]
    public byte[] HashBytes;
    [MarshalAs(UnmanagedType.ByValArray,SizeConst=464)]
    public byte[] DataBytes;
}

/// <summary>
/// Marshaled size is 512 bytes. The four hash arrays end at offset 388, ShortList01 starts at 392,
/// ValueList01 at 424, and ValueList02 fills the last 8 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential,Pack=1)]
public struct SaveBlockFifteen
{
    [MarshalAs(UnmanagedType.ByValArray,SizeConst=320)]
    public byte[] DataBytes;
    [MarshalAs(UnmanagedType.ByValArray,SizeConst=20)]
    public byte[] HashBytes;
    [MarshalAs(UnmanagedType.ByValArray,SizeConst=20)]
    public byte[] HashBytes2;
    [MarshalAs(UnmanagedType.ByValArray,SizeConst=16)]
    public byte[] HashBytes3;
    [MarshalAs(UnmanagedType.ByValArray,SizeConst=12)]
    public byte[] HashBytes4;
    public byte Flag01;
    [MarshalAs(UnmanagedType.ByValArray,SizeConst=3)]
    public byte[] CodeBytes;
    [MarshalAs(UnmanagedType.ByValArray,SizeConst=16)]
    public ushort[] ShortList01;
    [MarshalAs(UnmanagedType.ByValArray,SizeConst=16)]
    public uint[] ValueList01;
    public ushort Short01;
    public byte Flag02;
    public byte Flag03;
    public uint Value01;
    [MarshalAs(UnmanagedType.ByValArray,SizeConst=8)]
    public byte[] NameBytes;
    [MarshalAs(UnmanagedType.ByValArray,SizeConst=2)]
    public uint[] ValueList02;
}

[StructLayout(LayoutKind.Sequential,Pack=1)]
public struct SingleFlag
{
    public byte Flag01;
}

[StructLayout(LayoutKind.Sequential,Pack=1)]
public struct DwordPair
{
    public uint Value01;
    public uint Value02;
}

/// <summary>
/// Marshaled size is 54 bytes: 40 bytes of numeric fields followed by 14 data bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential,Pack=1)]
public struct SaveBlockSixteen
{
    public ulong LongValue01;
    public uint Value01;
    public uint Value02;
    public ulong LongValue02;
    public ulong LongValue03;
    public ulong LongValue04;
    [MarshalAs(UnmanagedType.ByValArray,SizeConst=14)]
    public byte[] DataBytes;
}

/// <summary>
/// LongValue01 plus eight bytes of smaller fields make 16 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential,Pack=1)]
public struct SaveBlockSeventeen
{
    public ulong LongValue01;
    public ushort Short01;
    public ushort Short02;
    public byte Flag01;
    public byte Flag02;
    public ushort Short03;
}

/// <summary>
/// Offsets depend on the marshaled sizes of the nested record types. Each nested struct is laid out
/// inline, in declaration order, with no padding between them.
/// </summary>
[StructLayout(LayoutKind.Sequential,Pack=1)]
public struct PartyRecord
{
    public RecordHeader MainRecord;
    public StatusReport StatRecord;
    public ConfigRecord2 MarkingRecord;
    public ModeRecord ConditionRecord;
    [MarshalAs(UnmanagedType.ByValArray,SizeConst=16)]
    public ushort[] ShortList01;
    public Stats TrainerRecord;
    public EntryRecord NameRecord;
    public Descriptor EncounterRecord;
    /// <summary>
    /// With no CharSet specified, StructLayout defaults to Ansi. Each char therefore occupies one
    /// byte in native memory and converts through the system ANSI code page, so CharBlock16 is 16
    /// bytes, not 32.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValArray,SizeConst=16)]
    public char[] CharBlock16;
    [MarshalAs(UnmanagedType.ByValArray,SizeConst=9)]
    public byte[] DataBytes;
    public byte Flag01;
    public byte Flag02;
    [MarshalAs(UnmanagedType.ByValArray,SizeConst=3)]
    public char[] CharBlock3;
    public byte Flag03;
    public byte Flag04;
    public ClockRecord OriginRecord;
    [MarshalAs(UnmanagedType.ByValArray,SizeConst=6)]
    public Block[] ItemRecords;
    public CoordinateHeader ContestRecord;
    public Entry LocationRecord;
    public PresetTable MiscRecord;
    /// <summary>
    /// SaveBlockNine contributes its 64 bytes here.
    /// </summary>
    public SaveBlockNine PersonalityRecord;
    [MarshalAs(UnmanagedType.ByValArray,SizeConst=8)]
    public byte[] HashBytes;
    public ulong LongValue01;
    [MarshalAs(UnmanagedType.ByValArray,SizeConst=4)]
    public byte[] HashBytes2;
    public byte Flag05;
    [MarshalAs(UnmanagedType.ByValArray,SizeConst=7)]
    public byte[] TrailingBytes;
    public uint Value01;
}

[StructLayout(LayoutKind.Sequential,Pack=1)]
public struct MainSaveRecord
{
    /// <summary>
    /// The six header bytes are the first bytes of the record, ahead of every nested block.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValArray,SizeConst=6)]
    public byte[] HeaderBytes;
    public Marker TrainerBlock;
    public SaveBlockOne SaveBlockOneRecord;
    public SaveBlockTwo SaveBlockTwoRecord;
    public SaveBlockThree SaveBlockThreeRecord;
    public SaveBlockFour SaveBlockFourRecord;
    public SaveBlockFive SaveBlockFiveRecord;
    public SectionHeader SaveBlockSixRecord;
    public SaveBlockSix SaveBlockSixPairs;
    [MarshalAs(UnmanagedType.ByValArray,SizeConst=32)]
    public byte[] DataBytes;
    [MarshalAs(UnmanagedType.ByValArray,SizeConst=16)]
    public byte[] HashBytes;
    public byte Flag01;
    public byte Flag02;
    /// <summary>
    /// Under the default Ansi marshaling, CharBlock32 takes 32 bytes.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValArray,SizeConst=32)]
    public char[] CharBlock32;
    [MarshalAs(UnmanagedType.ByValArray,SizeConst=942)]
    public byte[] DataBytes2;
    public Tag SaveBlockSevenRecord;
    [MarshalAs(UnmanagedType.ByValArray,SizeConst=16)]
    public byte[] HashBytes2;
    public ulong LongValue01;
    [MarshalAs(UnmanagedType.ByValArray,SizeConst=1199)]
    public byte[] DataBytes3;
    public Palette SaveBlockEightRecord;
    [MarshalAs(UnmanagedType.ByValArray,SizeConst=27)]
    public byte[] DataBytes4;
    [MarshalAs(UnmanagedType.ByValArray,SizeConst=64)]
    public byte[] DataBytes5;
    public byte Flag03;
    public byte Flag04;
    /// <summary>
    /// CharBlock16, NameBytes, Flag05, Flag06, CharBlock3 and Flag07 to Flag08 repeat the 16, 9, 1,
    /// 1, 3, 1, 1 byte sequence that PartyRecord uses from its CharBlock16 onward.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValArray,SizeConst=16)]
    public char[] CharBlock16;
    [MarshalAs(UnmanagedType.ByValArray,SizeConst=9)]
    public byte[] NameBytes;
    public byte Flag05;
    public byte Flag06;
    [MarshalAs(UnmanagedType.ByValArray,SizeConst=3)]
    public char[] CharBlock3;
    public byte Flag07;
    public byte Flag08;
    public byte Flag09;
    public byte Flag10;
    [MarshalAs(UnmanagedType.ByValArray,SizeConst=28)]
    public byte[] DataBytes6;
    public uint Value01;
}

/// <summary>
/// Nested sub-records are laid out inline. SubRecordTwo is SaveBlockTwentyOne and SubRecordFive is
/// SaveBlockNineteen, so changing either one shifts DataBytes, SubRecordSix, SubRecordSeven and the
/// trailing fields.
/// </summary>
[StructLayout(LayoutKind.Sequential,Pack=1)]
public struct SaveBlockEighteen
{
    public PackedDeviceRecord SubRecordOne;
    public SaveBlockTwentyOne SubRecordTwo;
    public IndexBlock SubRecordThree;
    public ObjectTable SubRecordFour;
    public SaveBlockNineteen SubRecordFive;
    [MarshalAs(UnmanagedType.ByValArray,SizeConst=512)]
    public byte[] DataBytes;
    public ConfigBlock SubRecordSix;
    public DeviceRecord SubRecordSeven;
    [MarshalAs(UnmanagedType.ByValArray,SizeConst=12284)]
    public byte[] DataBytes2;
    public uint Value01;
}

/// <summary>
/// Marshaled size is 512 bytes. Short01 sits at the unaligned offset 1, and DataBytes3 occupies
/// offsets 228 to 347. The nineteen ushorts Short06 through Short24 cover offsets 348 to 385, and
/// DataBytes4 fills the final 100 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential,Pack=1)]
public struct SaveBlockNineteen
{
    public byte Flag01;
    public ushort Short01;
    public byte Flag02;
    public byte Flag03;
    [MarshalAs(UnmanagedType.ByValArray,SizeConst=15)]
    public byte[] CodeBytes;
    public byte Flag04;
    public byte Flag05;
    public byte Flag06;
    public byte Flag07;
    public byte Flag08;
    public byte Flag09;
    [MarshalAs(UnmanagedType.ByValArray,SizeConst=104)]
    public byte[] DataBytes;
    public byte Flag10;
    [MarshalAs(UnmanagedType.ByValArray,SizeConst=49)]
    public byte[] NameBytes;
    public uint Value01;
    public uint Value02;
    public ushort Short02;
    [MarshalAs(UnmanagedType.ByValArray,SizeConst=10)]
    public byte[] CodeBytes2;
    public ushort Short03;
    public byte Flag11;
    public byte Flag12;
    public uint Value03;
    public byte Flag13;
    public ushort Short04;
    public ushort Short05;
    [MarshalAs(UnmanagedType.ByValArray,SizeConst=7)]
    public byte[] CodeBytes3;
    public byte Flag14;
    [MarshalAs(UnmanagedType.ByValArray,SizeConst=3)]
    public byte[] CodeBytes4;
    public uint Value04;
    [MarshalAs(UnmanagedType.ByValArray,SizeConst=120)]
    public byte[] DataBytes3;
    public ushort Short06;
    public ushort Short07;
    public ushort Short08;
    public ushort Short09;
    public ushort Short10;
    public ushort Short11;
    public ushort Short12;
    public ushort Short13;
    public ushort Short14;
    public ushort Short15;
    public ushort Short16;
    public ushort Short17;
    public ushort Short18;
    public ushort Short19;
    public ushort Short20;
    public ushort Short21;
    public ushort Short22;
    public ushort Short23;
    public ushort Short24;
    public byte Flag15;
    public byte Flag16;
    public uint Value05;
    public uint Value06;
    public ushort Short25;
    public byte Flag17;
    public byte Flag18;
    public byte Flag19;
    public byte Flag20;
    public byte Flag21;
    public byte Flag22;
    public ushort Short26;
    public ushort Short27;
    public uint Value07;
    [MarshalAs(UnmanagedType.ByValArray,SizeConst=100)]
    public byte[] DataBytes4;
}

/// <summary>
/// Each record is laid out inline in declaration order, with the 512-byte DataBytes between
/// RecordSix and RecordSeven.
/// </summary>
[StructLayout(LayoutKind.Sequential,Pack=1)]
public struct SaveBlockTwenty
{
    public ConfigRecord3 RecordOne;
    public ExtendedRecord4 RecordTwo;
    public ControlBlock RecordThree;
    public RecordTable RecordFour;
    public ExtendedBlock RecordFive;
    public Directory2 RecordSix;
    [MarshalAs(UnmanagedType.ByValArray,SizeConst=512)]
    public byte[] DataBytes;
    public CertificateBlock RecordSeven;
    public ExtendedConfiguration RecordEight;
}

/// <summary>
/// ValueList01 and DataBytes take 94 bytes before SubRecord. The fields after it total 408 bytes,
/// ending with two eight-element ushort lists of 16 bytes each.
/// </summary>
[StructLayout(LayoutKind.Sequential,Pack=1)]
public struct SaveBlockTwentyOne
{
    [MarshalAs(UnmanagedType.ByValArray,SizeConst=10)]
    public uint[] ValueList01;
    [MarshalAs(UnmanagedType.ByValArray,SizeConst=54)]
    public byte[] DataBytes;
    public StatusBlock2 SubRecord;
    [MarshalAs(UnmanagedType.ByValArray,SizeConst=2)]
    public byte[] CodeBytes;
    public byte Flag01;
    public byte Flag02;
    public ushort Short01;
    public byte Flag03;
    public byte Flag04;
    public byte Flag05;
    public byte Flag06;
    public ushort Short02;
    public byte Flag07;
    public byte Flag08;
    public byte Flag09;
    public byte Flag10;
    public uint Value01;
    public ushort Short03;
    public byte Flag11;
    public byte Flag12;
    public uint Value02;
    public ushort Short04;
    public byte Flag13;
    public byte Flag14;
    public uint Value03;
    public ushort Short05;
    public byte Flag15;
    /// <summary>
    /// DataBytes2 spans 257 bytes, so every field after it starts at an odd offset relative to the
    /// start of its block of fields.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValArray,SizeConst=257)]
    public byte[] DataBytes2;
    public byte Flag16;
    public byte Flag17;
    [MarshalAs(UnmanagedType.ByValArray,SizeConst=24)]
    public byte[] DataBytes3;
    public byte Flag18;
    [MarshalAs(UnmanagedType.ByValArray,SizeConst=45)]
    public byte[] NameBytes;
    [MarshalAs(UnmanagedType.ByValArray,SizeConst=8)]
    public byte[] HashBytes;
    [MarshalAs(UnmanagedType.ByValArray,SizeConst=8)]
    public ushort[] ShortList01;
    [MarshalAs(UnmanagedType.ByValArray,SizeConst=8)]
    public ushort[] ShortList02;
}
