/*
 * Lays out fixed-size records as packed structs so a raw byte image can be marshalled onto named
 * fields and back. With sequential layout and Pack = 1 there is no padding, so each field's offset
 * is the running total of the sizes before it: PackedDeviceRecord comes to 512 bytes,
 * SmartLogPage2 to 4096 bytes including an inline 128-byte ControllerStatus, and RangeTable to 80
 * bytes. ControllerStatus also exposes values read out of its own words and Padding through
 * properties. FullDeviceReport differs, combining nested records, strings and flags rather than
 * forming a flat byte image.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

/// <summary>
/// The four leading arrays take 6 + 20 + 8 + 40 = 74 bytes and the two flag bytes bring the offset
/// to 76; the record then runs on until Checksum ends at offset 511. Every field depends on the
/// sizes before it, so changing one SizeConst moves all the fields that follow.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct PackedDeviceRecord
{
    /// <summary>
    /// ByValArray data is stored inline in the record image rather than as a pointer, but in a
    /// default-constructed struct the managed array is still null.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
    public byte[] SerialPrefix;

    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
    public byte[] ModelNumber;

    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
    public byte[] FirmwareRevision;

    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 40)]
    public byte[] ProductName;

    public byte Flags1;

    public byte Flags2;

    /// <summary>
    /// Eight bytes at offsets 76–83; Pack = 1 leaves it unaligned instead of padding it up to 80,
    /// and the marshalled bytes are taken in the host's byte order.
    /// </summary>
    public ulong Capacity;

    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 24)]
    public byte[] ReservedBlock;

    /// <summary>
    /// Offsets 108–109, right after the 24 reserved bytes at 84–107.
    /// </summary>
    public UInt16 PageSize;

    public byte ChannelCount;

    public byte BankCount;

    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
    public byte[] Signature;

    public byte MajorVersion;

    public byte MinorVersion;

    public byte PatchVersion;

    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21)]
    public byte[] Description;

    public byte Option1;

    public byte Option2;

    public byte Option3;

    public byte Option4;

    public byte Option5;

    public byte Option6;

    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
    public byte[] CodeTable;

    public UInt16 CountA;

    public UInt16 CountB;

    public UInt16 CountC;

    public byte Status;

    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 27)]
    public byte[] Notes;

    public byte Level;

    public byte Mark;

    public UInt16 OffsetA;

    public UInt16 OffsetB;

    public UInt16 OffsetC;

    public UInt16 OffsetD;

    public byte Toggle;

    public UInt16 Index;

    public byte Switch;

    public UInt16 Limit;

    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
    public byte[] Tag;

    public byte Group;

    public byte Class;

    public byte Kind;

    /// <summary>
    /// Payload spans offsets 213–327, so Length follows at 328.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 115)]
    public byte[] Payload;

    public UInt16 Length;

    public byte Enabled;

    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 23)]
    public byte[] Trailer;

    public UInt16 Extent;

    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 122)]
    public byte[] Body;

    public UInt16 Total;

    /// <summary>
    /// The final 32 bytes, offsets 480–511.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
    public byte[] Checksum;
}

/// <summary>
/// DataBytes ends at offset 511, Controller starts at 1222, Notes ends at 1535 and Trailer fills
/// the last 2355 bytes from 1741. Resizing any earlier field keeps the 4096 total only if Trailer's
/// SizeConst changes by the opposite amount.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct SmartLogPage2
{
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
    public byte[] HeaderBytes;
    public byte HeaderFlag;

    /// <summary>
    /// 506 bytes at offsets 6–511, after the five header bytes and the flag byte.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 506)]
    public byte[] DataBytes;

    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
    public byte[] SignatureBytes;

    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
    public byte[] ChecksumBytes;

    public ulong RecordCount;
    public byte Revision;
    public byte Version;
    public byte Format;

    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
    public byte[] ExtraBytes;

    public byte Source;
    public uint Sequence;

    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 40)]
    public byte[] SerialBytes;

    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
    public byte[] ModelBytes;

    public ushort Slot;
    public byte Bank;
    public byte Lane;

    public ulong BytesWritten;
    public ulong BytesRead;
    public ulong BytesErased;

    public uint ErrorTotal;
    public uint WarnTotal;
    public uint InfoTotal;

    public byte Severity;
    public byte Category;
    public byte Origin;

    public byte Stage;
    public byte Phase;
    public byte Step;
    public byte Mode;
    public byte Setting;
    /// <summary>
    /// These are the page's own words at offsets 666 and 668, not the PortA and PortB properties of
    /// Controller, which decode bytes of that block's Padding.
    /// </summary>
    public ushort PortA;
    public ushort PortB;

    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
    public byte[] Reserved;
    public ushort Interval;
    public byte Trigger;

    public ulong UptimeA;
    public ulong UptimeB;
    public uint CycleA;

    public uint CycleB;

    public ulong PowerOnTime;
    public ulong PowerCycles;
    public ulong HostWrites;
    public ulong HostReads;

    public uint RetryA;
    public uint RetryB;
    public uint RetryC;
    public byte Health;

    public ulong TempMin;
    public ulong TempMax;
    public ulong TempAverage;

    public uint ErasesA;
    public uint ErasesB;
    public uint ErasesC;
    public uint ErasesD;
    public uint ErasesE;

    public byte Spare;
    public byte Wear;

    public uint LimitA;
    public uint LimitB;

    public byte Grade;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)] 
    public byte[] Digest;
    public uint CountD;
    public uint CountE;
    public uint CountF;

    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
    public byte[] BufferA;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
    public byte[] BufferB;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
    public byte[] BufferC;

    public byte Flag;

    public uint Total;
    /// <summary>
    /// Embedded inline rather than by reference: its 128 bytes occupy page offsets 1222–1349, so
    /// any change to ControllerStatus's layout shifts every field from SpanA onward.
    /// </summary>
    public ControllerStatus Controller;

    public uint SpanA;
    public uint SpanB;
    public uint SpanC;

    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 174)]
    public byte[] Notes;
    public ushort Code;
    public uint Span;
    public byte StateA;
    public byte StateB;
    public byte StateC;
    public ulong TotalA;
    public uint TotalB;
    public ulong TotalC;
    public ulong TotalD;
    public ushort CodeA;
    public ushort CodeB;
    public ushort CodeC;
    public ushort CodeD;
    public ulong TotalE;
    public ushort IndexA;
    public ushort IndexB;
    public ushort IndexC;
    public ushort IndexD;
    public uint Marker;
    public ushort Window;
    public ulong Counter;
    public byte ModeA;
    public byte ModeB;
    public byte ModeC;
    public ushort Port;
    public byte Channel;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
    public byte[] Label;
    public byte FlagA;
    public byte FlagB;
    public byte FlagC;
    public byte FlagD;
    public ushort Offset;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
    public byte[] Serial;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
    public byte[] Hash;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
    public byte[] Token;
    public uint TallyA;
    public byte Level;
    public ushort CountG;
    public ushort CountH;
    public uint TallyB;
    public ushort CountI;
    public uint TallyC;
    public uint TallyD;
    public ulong TallyE;

    public byte Status;

    public uint TallyF;

    public uint TallyG;
    public uint TallyH;

    public uint TallyI;
    public uint TallyJ;
    public uint TallyK;
    public uint TallyL;
    public uint TallyM;

    public uint TallyN;
    public uint TallyO;
    public uint TallyP;
    public uint TallyQ;

    public byte FlagE;
    public byte FlagF;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2355)]
    public byte[] Trailer;
}

/// <summary>
/// Holds 512 Pointer entries inline, so its marshalled size is 512 times that of Pointer and grows
/// with any change to Pointer's layout.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct SectorTable
{
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 512)]
    public Pointer[]              Blocks;
}

/// <summary>
/// 128 bytes: Word01–Word41 at 0–81, Padding at 82–97, Word42–Word48 at 98–111, DoubleWord at
/// 112–115 and Word49–Word54 at 116–127.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct ControllerStatus
{
    public ushort Word01;
    public ushort Word02;
    public ushort Word03;
    public ushort Word04;
    public ushort Word05;
    public ushort Word06;
    public ushort Word07;
    public ushort Word08;
    public ushort Word09;
    public ushort Word10;
    public ushort Word11;
    public ushort Word12;
    public ushort Word13;
    public ushort Word14;
    public ushort Word15;
    public ushort Word16;
    public ushort Word17;
    public ushort Word18;
    public ushort Word19;
    public ushort Word20;
    public ushort Word21;
    public ushort Word22;
    public ushort Word23;
    public ushort Word24;
    public ushort Word25;
    public ushort Word26;
    public ushort Word27;
    public ushort Word28;
    public ushort Word29;
    public ushort Word30;
    public ushort Word31;
    public ushort Word32;
    public ushort Word33;  
    public ushort Word34;
    public ushort Word35;
    public ushort Word36;
    public ushort Word37;
    public ushort Word38;
    public ushort Word39;
    public ushort Word40;
    public ushort Word41;

    /// <summary>
    /// Reads decodes bytes 0–7 and PortA–PortD decode the 2-byte pairs at 8, 10, 12 and 14, so each
    /// of the 16 bytes belongs to exactly one property.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
    public byte[] Padding;

    public ushort Word42;
    public ushort Word43;
    public ushort Word44;
    public ushort Word45;
    public ushort Word46;        
    public ushort Word47;
    public ushort Word48;
    public uint DoubleWord;
    public ushort Word49;
    public ushort Word50;
    public ushort Word51;
    public ushort Word52;
    public ushort Word53;
    public ushort Word54;

    // The names the d4 tool version reads this block by (not marshalled): the page count in DoubleWord,
    // the read total and the four port words in the 16 bytes of Padding, lanes D and E in Word49/Word50.
    public uint Pages => DoubleWord;
    /// <summary>
    /// BitConverter follows the machine's byte order, so on a little-endian host the bytes 01 02 00
    /// 00 00 00 00 00 give 513. It throws when Padding is null, as in a default ControllerStatus,
    /// or when the array is too short for the offset.
    /// </summary>
    public ulong Reads => BitConverter.ToUInt64(Padding, 0);
    public ushort PortA => BitConverter.ToUInt16(Padding, 8);
    public ushort PortB => BitConverter.ToUInt16(Padding, 10);
    public ushort PortC => BitConverter.ToUInt16(Padding, 12);
    public ushort PortD => BitConverter.ToUInt16(Padding, 14);
    public ushort LaneD => Word49;
    public ushort LaneE => Word50;
}

/// <summary>
/// Unlike the byte-image structs, this one mixes nested records, strings and bools, with Metrics
/// and Baseline both of type MeasurementRecord. Under default marshalling each string becomes a
/// pointer and each bool a 4-byte value, so the marshalled form is not a byte-for-byte copy of a
/// record; Buffer is the only inline array field declared here.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct FullDeviceReport
{
    public ReportRecord Identity;
    public DriveDetails Drive;
    public MeasurementRecord Metrics;
    public MeasurementRecord Baseline;
    public DeviceIdentity Product;
    public ConnectionSettings Security;
    public StringRecord Thermal;
    public string Title;
    public string Author;
    public string Subject;
    public string Keywords;
    public string Comments;
    public string Company;
    public string Manager;
    public string Category;
    public string Revision;
    public string Template;
    public string LastAuthor;
    public string Application;
    public string Version;
    public string Created;
    public string Modified;
    public string Printed;
    public string Edited;
    public string Locale;
    public string Encoding;
    public string Theme;
    public string Language;
    public string Hyperlink;
    public string Footer;
    public string Header;
    public uint Pages;
    public bool IsDraft;
    public bool IsFinal;
    public bool IsHidden;
    public bool IsLocked;
    public bool IsShared;
    public bool IsReadOnly;
    public string Path;
    public string Folder;
    public int WidthA;
    public int WidthB;
    public bool IsExtended;

    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4096)]
    public byte[] Buffer;

    public bool IsChecked;
    public bool IsPrinted;
}

/// <summary>
/// Five AddressRange entries stored back to back, 16 bytes each, for 80 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct RangeTable
{
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
    public AddressRange[]              Ranges;
}

/// <summary>
/// Start sits at offset 0 and End at offset 8, each a full 8-byte value with no padding between
/// them.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct AddressRange
{
    public ulong Start;
    public ulong End;
}
