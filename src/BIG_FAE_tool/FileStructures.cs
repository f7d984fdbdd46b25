/*
 * Declares fixed binary record layouts for the interop marshaler, which reads and writes each
 * field in declaration order. Pack = 1 removes alignment padding, and each ByValArray or ByValTStr
 * field is stored inline with SizeConst elements, so a record's size is the plain sum of its
 * fields. Some records nest others by value, and changing any field's type, order or SizeConst
 * shifts every later offset.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Totals 4096 bytes: the fixed fields end at offset 41 (5 + 3 + 4 + 2 + 2 + 16 + 4 + 4 + 1), and
/// Body fills the remaining 4055; Identifier starts at offset 8 and Offset at 32.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct RecordHeader2
{
    /// <summary>
    /// Reading allocates this array with exactly five elements, and writing from a shorter array
    /// makes the marshaler fail.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
    public byte[] Prefix;
    public byte FlagA;
    public byte FlagB;
    public byte FlagC;
    public uint Identifier;
    public ushort WidthShort;
    public ushort HeightShort;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
    public byte[] Payload;
    public uint Offset;
    public uint Length;
    public byte Checksum;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4055)]
    public byte[] Body;
}

/// <summary>
/// Totals 3840 bytes: 256 bytes of fixed fields (12 + 4 + 80 + 8 + 40, three 16-byte arrays and
/// sixteen uints) followed by the 3584-byte Trailer.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct ExtendedRecord5
{
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
    public byte[] Signature;
    public uint Version;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 80)]
    public byte[] Description;
    public ulong Timestamp;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 40)]
    public byte[] Reserved;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
    public byte[] KeyA;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
    public byte[] KeyB;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
    public byte[] KeyC;
    public uint Field01;
    public uint Field02;
    public uint Field03;
    public uint Field04;
    public uint Field05;
    public uint Field06;
    public uint Field07;
    public uint Field08;
    public uint Field09;
    public uint Field10;
    public uint Field11;
    public uint Field12;
    public uint Field13;
    public uint Field14;
    public uint Field15;
    public uint Field16;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3584)]
    public byte[] Trailer;
}

/// <summary>
/// None of these fields carries ByValTStr, so the marshaler treats each as a pointer to a separate
/// string rather than inline text, giving 74 pointers: 296 bytes in a 32-bit process and 592 in a
/// 64-bit one.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct StringTable
{
    public string Text01;
    public string Text02;
    public string Text03;
    public string Text04;
    public string Text05;
    public string Text06;
    public string Text07;
    public string Text08;
    public string Text09;
    public string Text10;
    public string Text11;
    public string Text12;
    public string Text13;
    public string Text14;
    public string Text15;
    public string Text16;
    public string Text17;
    public string Text18;
    public string Text19;
    public string Text20;
    public string Text21;
    public string Text22;
    public string Text23;
    public string Text24;
    public string Text25;
    public string Text26;
    public string Text27;
    public string Text28;
    public string Text29;
    public string Text30;
    public string Text31;
    public string Text32;
    public string Text33;
    public string Text34;
    public string Text35;
    public string Text36;
    public string Text37;
    public string Text38;
    public string Text39;
    public string Text40;
    public string Text41;
    public string Text42;
    public string Text43;
    public string Text44;
    public string Text45;
    public string Text46;
    public string Text47;
    public string Text48;
    public string Text49;
    public string Text50;
    public string Text51;
    public string Text52;
    public string Text53;
    public string Text54;
    public string Text55;
    public string Text56;
    public string Text57;
    public string Text58;
    public string Text59;
    public string Text60;
    public string Text61;
    public string Text62;
    public string Text63;
    public string Text64;
    public string Text65;
    public string Text66;
    public string Text67;
    public string Text68;
    public string Text69;
    public string Text70;
    public string Text71;
    public string Text72;
    public string Text73;
    public string Text74;
}

/// <summary>
/// C# lays this struct out sequentially even without the attribute, and two ushorts need no
/// padding, so it occupies 4 bytes.
/// </summary>
public struct ShortPair
{
    public ushort First;
    public ushort Second;
}

/// <summary>
/// Default packing applies here but adds nothing: Key fills offsets 0 to 5, Mode 6, Status 7, and
/// the two ushorts land on 8 and 10, for 12 bytes.
/// </summary>
public struct DataBlock
{
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
    public byte[] Key;
    public byte Mode;
    public byte Status;
    public ushort Count;
    public ushort Limit;
}

/// <summary>
/// Under default packing the 8-byte Address sets the struct's alignment, so its 12 bytes of fields
/// are padded to a marshaled size of 16, with four trailing padding bytes.
/// </summary>
public struct LargeRecord
{
    public ulong Address;
    public byte Kind;
    public byte Level;
    public ushort Code;
}

/// <summary>
/// Totals 64 bytes; Tag sits right after Type at offsets 29 to 31, so Extra starts at 32 and Detail
/// fills 40 to 63.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct ExtendedInfo
{
    public ulong Serial;
    public ushort Major;
    public ushort Minor;
    public ushort Build;
    public ushort Revision;
    public ulong Token;
    public uint Size;
    public byte Type;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
    public byte[] Tag;
    public ulong Extra;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 24)]
    public byte[] Detail;
}

/// <summary>
/// The char arrays use the struct's default Ansi character set, one byte per char, giving 40 + 1 +
/// 20 + 1 + 8 + 1 + 6 + 4019 = 4096 bytes; a Unicode character set would double those 74 chars and
/// make it 4170.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct NameBlock
{
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 40)]
    public char[] Name;
    public byte NameLength;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
    public char[] Title;
    public byte TitleLength;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
    public char[] Code;
    public byte CodeLength;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
    public char[] Suffix;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4019)]
    public byte[] Data;
}

/// <summary>
/// Six ushorts plus the two-element Extents array at offsets 12 to 15, 16 bytes in all.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct CoordinateHeader
{
    public ushort X;
    public ushort Y;
    public ushort Width;
    public ushort Height;
    public ushort Depth;
    public ushort Flags;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
    public ushort[] Extents;
}

/// <summary>
/// Holds 64 WindowRect values inline, so its marshaled size is 64 times that of WindowRect, and
/// each element follows WindowRect's own layout.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct ItemList
{
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
    public WindowRect[] Items;
}

/// <summary>
/// Totals 164 bytes. Two runs share one pattern, a 2-byte array, three flag bytes and an 11-byte
/// array (Field09 to Field10, Field11 to Field12), each 16 bytes long and ending exactly at offsets
/// 64 and 80.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct StatusBlock
{
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
    public byte[] Field01;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
    public byte[] Field02;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
    public byte[] Field03;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
    public byte[] Field04;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
    public byte[] Field05;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
    public byte[] Field06;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
    public byte[] Field07;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
    public byte[] Field08;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
    public byte[] Field09;
    public byte Flag01;
    public byte Flag02;
    public byte Flag03;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
    public byte[] Field10;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
    public byte[] Field11;
    public byte Flag04;
    public byte Flag05;
    public byte Flag06;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
    public byte[] Field12;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
    public byte[] Field13;
    public byte Flag07;
    public byte Flag08;
    public byte Flag09;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
    public byte[] Field14;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
    public byte[] Field15;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
    public byte[] Field16;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
    public byte[] Field17;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
    public byte[] Field18;
    public byte Flag10;
    public byte Flag11;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
    public byte[] Field19;
    public byte Flag12;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
    public byte[] Field20;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
    public byte[] Field21;
    public byte Flag13;
    public byte Flag14;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
    public byte[] Field22;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
    public byte[] Field23;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
    public byte[] Field24;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
    public byte[] Field25;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
    public byte[] Field26;
    public byte Flag15;
    public byte Flag16;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
    public byte[] Field27;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
    public byte[] Field28;
    public byte Flag17;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
    public byte[] Field29;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
    public byte[] Field30;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
    public byte[] Field31;
    public byte Flag18;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
    public byte[] Field32;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct QuadShort
{
    public ushort First;
    public ushort Second;
    public ushort Third;
    public ushort Fourth;
}

/// <summary>
/// Four bytes, Low at offset 0 and High at 2; PairList embeds it by value.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct PairRecord
{
    public ushort Low;
    public ushort High;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct TripleValue
{
    public uint First;
    public uint Second;
    public uint Third;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct PairList
{
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
    public PairRecord[] Entries;
}

/// <summary>
/// Eight 16-byte PairList values make 128 bytes, and entry j of list i sits at offset i × 16 + j ×
/// 4, so list 2 entry 3 is at 44.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct PairListTable
{
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
    public PairList[] Lists;
}

/// <summary>
/// Totals 4096 bytes, with Data starting at 415. The lone ushort Field11 at 368 puts Field12 at
/// 370, not a multiple of four, and Kind at 402 puts Field19 at 403; default packing would pad
/// before both and move every later field.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct ExtendedHeader2
{
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 312)]
    public byte[] Header;
    public ulong Timestamp;
    public uint Field01;
    public uint Field02;
    public uint Field03;
    public uint Field04;
    public uint Field05;
    public uint Field06;
    public ulong Token;
    public uint Field07;
    public uint Field08;
    public uint Field09;
    public uint Field10;
    public ushort Field11;
    public uint Field12;
    public uint Field13;
    public uint Field14;
    public uint Field15;
    public uint Field16;
    public uint Field17;
    public ushort Flags;
    public ushort Mode;
    public uint Field18;
    public byte Kind;
    public uint Field19;
    public uint Field20;
    public uint Field21;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3681)]
    public byte[] Data;
}

/// <summary>
/// Five uints end at offset 20, so Timestamp sits at 20 rather than being padded to 24; Token
/// follows at 28, Field06 at 36, and Data fills 40 to 4095.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct BlockHeader
{
    public uint Field01;
    public uint Field02;
    public uint Field03;
    public uint Field04;
    public uint Field05;
    public ulong Timestamp;
    public ulong Token;
    public uint Field06;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4056)]
    public byte[] Data;
}

/// <summary>
/// Totals 40 bytes: Token at offset 8, the four Flags ushorts at 16 to 23, Field03 at 24, Signature
/// at 28 to 35, then Flags05 and Flags06 at 36 and 38.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct ControlHeader
{
    public uint Field01;
    public uint Field02;
    public ulong Token;
    public ushort Flags01;
    public ushort Flags02;
    public ushort Flags03;
    public ushort Flags04;
    public uint Field03;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
    public byte[] Signature;
    public ushort Flags05;
    public ushort Flags06;
}

/// <summary>
/// Totals 128 bytes. Offset, Delta and Bias are signed shorts, so raw values of 0x8000 and above
/// read as negative; Key sits at 24, Iv at 32, and Body fills the last 76 bytes from offset 52.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct ChunkHeader
{
    public uint Field01;
    public uint Field02;
    public uint Field03;
    public uint Field04;
    public byte Flag01;
    public byte Flag02;
    public short Offset;
    public byte Flag03;
    public byte Flag04;
    public byte Flag05;
    public byte Flag06;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
    public byte[] Key;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
    public byte[] Iv;
    public short Delta;
    public short Bias;
    public uint Field05;
    public byte Flag07;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
    public byte[] Suffix;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 76)]
    public byte[] Body;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct FlagByte
{
    public byte Value;
}

/// <summary>
/// Totals 128 bytes. Each Triple array holds three uints inline: Triple01 at offsets 40 to 51 and
/// Triple02 at 116 to 127, while the ulongs Field16 to Field20 fill 72 to 111.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct ExtendedState
{
    public ushort Field01;
    public ushort Field02;
    public ushort Field03;
    public byte Flag01;
    public byte Flag02;
    public uint Field04;
    public uint Field05;
    public uint Field06;
    public uint Field07;
    public ulong Token;
    public ushort Field08;
    public ushort Field09;
    public uint Field10;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
    public uint[] Triple01;
    public uint Field11;
    public uint Field12;
    public uint Field13;
    public uint Field14;
    public uint Field15;
    public ulong Field16;
    public ulong Field17;
    public ulong Field18;
    public ulong Field19;
    public ulong Field20;
    public uint Field21;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
    public uint[] Triple02;
}

/// <summary>
/// Totals 96 bytes: an 8-byte head with Count at offset 6, then KeyA at 8, KeyB at 40 and Nonce at
/// 72.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct ShortRecord
{
    public byte Flag01;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
    public byte[] Tag;
    public byte Flag02;
    public byte Flag03;
    public ushort Count;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
    public byte[] KeyA;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
    public byte[] KeyB;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 24)]
    public byte[] Nonce;
}

/// <summary>
/// Code, Flag and the 13-byte Label fill exactly 16 bytes, so the eight ulongs start at offset 16
/// and the record totals 80 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct MetaRecord
{
    public ushort Code;
    public byte Flag;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 13)]
    public byte[] Label;
    public ulong Field01;
    public ulong Field02;
    public ulong Field03;
    public ulong Field04;
    public ulong Field05;
    public ulong Field06;
    public ulong Field07;
    public ulong Field08;
}

/// <summary>
/// Totals 4096 bytes with one-byte Ansi chars: Payload ends at offset 256, Body01 at 512, Body02 at
/// 768 and Body05 at 2048, and Body06 plus Field39 fill the final 1024 bytes after Entries.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct ConfigBlock2
{
    public ushort Field01;
    public ushort Field02;
    /// <summary>
    /// Title, Description and Code take 68 bytes as Ansi chars; a Unicode character set would
    /// double them and shift every later offset by 68.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
    public char[] Title;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 40)]
    public char[] Description;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
    public char[] Code;
    public byte Flag01;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
    public byte[] Tag;
    public byte Flag02;
    public byte Flag03;
    public ushort Field03;
    public uint Field04;
    public uint Field05;
    public uint Field06;
    public uint Field07;
    public uint Field08;
    public ushort Field09;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 9)]
    public byte[] Label;
    public byte Flag04;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
    public byte[] Key;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
    public byte[] Payload;
    public ushort Field10;
    public byte Flag05;
    public byte Flag06;
    public byte Flag07;
    public byte Flag08;
    public byte Flag09;
    public byte Flag10;
    public byte Flag11;
    public byte Flag12;
    public ushort Field11;
    public ushort Field12;
    public ushort Field13;
    public uint Field14;
    public uint Field15;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
    public byte[] KeyA;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
    public byte[] KeyB;
    public uint Field16;
    public ushort Field17;
    public byte Flag13;
    public byte Flag14;
    public ushort Field18;
    public ushort Field19;
    public ushort Field20;
    public ushort Field21;
    public uint Field22;
    public uint Field23;
    public ushort Field24;
    public ushort Field25;
    public ushort Field26;
    public byte Flag15;
    public byte Flag16;
    public uint Field27;
    public uint Field28;
    public uint Field29;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 156)]
    public byte[] Body01;
    public byte Flag17;
    public byte Flag18;
    public ushort Field30;
    public uint Field31;
    public ushort Field32;
    public ushort Field33;
    public byte Flag19;
    public byte Flag20;
    public ushort Field34;
    public ushort Field35;
    public byte Flag21;
    public byte Flag22;
    public ushort Field36;
    public ushort Field37;
    public uint Field38;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 228)]
    public byte[] Body02;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
    public byte[] Body03;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 768)]
    public byte[] Body04;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
    public byte[] Body05;
    /// <summary>
    /// Each NamedEntry2 marshals as 32 bytes, so entry n starts at offset 2048 + 32 × n and entry
    /// 31 ends at 3072.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
    public NamedEntry2[] Entries;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1022)]
    public byte[] Body06;
    public ushort Field39;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct SmallHeader
{
    public ushort Field01;
    public byte Flag01;
    public byte Flag02;
}

/// <summary>
/// Totals 32 bytes: sixteen bytes of numeric fields, then Name stored inline in 16 Ansi bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct NamedEntry2
{
    public ushort Field01;
    public ushort Field02;
    public uint Field03;
    public uint Field04;
    public byte Flag01;
    public byte Flag02;
    public byte Flag03;
    public byte Flag04;
    /// <summary>
    /// ByValTStr keeps room for a terminating null, so only the first 15 characters of Name are
    /// written; when read, the text stops at the first null byte.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
    public string Name;
}
