/*
 * Fixed-size binary records are declared here for the interop marshaler to copy byte for byte
 * between managed values and raw memory. Each record is declared sequential with Pack = 1, so no
 * alignment padding is inserted and field order alone fixes every byte offset. Fixed arrays are
 * sized by MarshalAs ByValArray and stored inline rather than as pointers. Larger records such as
 * ImageComponents, FirmwareBlock, SystemSnapshot and ControllerBundle nest smaller ones field
 * after field, so their layouts depend on those inner sizes. Many of the fully shown records add
 * up to exactly 512 bytes. BridgeErrorCode and CachedSlots are plain managed types outside this
 * byte mapping.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using fae_tool;

/// <summary>
/// With Pack = 1 the fields add up to exactly 500 bytes. For example, Size starts at offset 7,
/// straight after the three single bytes, where default packing would push it to 8 and shift every
/// later field. Inserting, removing or resizing any field moves every offset after it.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct DeviceInfoBlock
{
    public UInt16 Signature;
    public UInt16 Version;
    public byte Revision;
    public byte Flags;
    public byte Reserved;
    public UInt32 Size;
    public UInt16 Status;
    public byte Mode;
    public UInt32 Timestamp;
    public UInt16 VendorId;
    public byte DeviceClass;
    public UInt16 ModelCode;
    public byte Channel;
    public byte Port;
    public byte Lane;
    public byte Speed;
    public byte Width;
    public byte Phase;
    public UInt16 Checksum;
    public byte LockState;
    /// <summary>
    /// When a value is read from unmanaged memory, the marshaler allocates each ByValArray at its
    /// SizeConst length. A default-constructed value leaves these array fields null until they are
    /// assigned.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
    public byte[] SerialNumber;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
    public byte[] SerialPrefix;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 44)]
    public byte[] Payload;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
    public byte[] ProductCode;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
    public byte[] BoardCode;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
    public byte[] BuildCode;
    public UInt32 Counter;
    /// <summary>
    /// The 354 bytes run from offset 125, right after the four-byte Counter at 121, through offset
    /// 478. That leaves Enabled at 479 and Tail ending at 499.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 354)]
    public byte[] Data;
    public byte Enabled;
    public byte Pending;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
    public byte[] Token;
    public UInt16 ErrorCount;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
    public byte[] Label;
    public UInt16 Tail;
}

/// <summary>
/// The fields sum to 24 bytes: four single bytes, four 16-bit words up to offset 12, two bytes,
/// three strides up to 20, then Total at offsets 20 to 23.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct PciLinkBlock
{
    public byte Kind;
    public byte Group;
    public byte Index;
    public byte Attribute;
    public UInt16 Width;
    public UInt16 Height;
    public UInt16 OffsetX;
    public UInt16 OffsetY;
    public byte Depth;
    public byte Format;
    public UInt16 StrideA;
    public UInt16 StrideB;
    public UInt16 StrideC;
    public UInt32 Total;
}

/// <summary>
/// The fields sum to 204 bytes. The 64-bit fields after the six 32-bit region starts begin at
/// offset 24, and the packing keeps later wide fields at odd offsets.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct ExtendedStatusBlock
{
    public UInt32 RegionStartA;
    public UInt32 RegionStartB;
    public UInt32 RegionStartC;
    public UInt32 RegionStartD;
    public UInt32 RegionStartE;
    public UInt32 RegionStartF;
    public UInt64 Address1;
    public UInt64 Address2;
    public UInt64 Address3;
    public UInt64 Address4;
    public UInt64 Address5;
    public UInt64 Address6;
    public UInt64 Address7;
    public UInt64 Address8;
    public UInt32 CountA;
    public UInt32 CountB;
    public UInt32 CountC;
    public UInt32 CountD;
    public UInt32 CountE;
    public UInt32 CountF;
    public UInt16 Short1;
    public UInt16 Short2;
    public UInt16 Short3;
    public UInt16 Short4;
    public UInt16 Short5;
    public UInt16 Short6;
    public UInt16 Short7;
    public UInt16 Short8;
    public UInt16 Short9;
    public UInt16 Short10;
    public UInt32 Size1;
    public UInt32 Size2;
    public UInt16 Code1;
    public UInt16 Code2;
    public UInt16 Code3;
    public UInt64 Wide1;
    public UInt64 Wide2;
    public byte Flag1;
    /// <summary>
    /// Because Flag1 sits at offset 162, Wide3 starts at the unaligned offset 163. Only Pack = 1
    /// keeps it there instead of rounding it to 168.
    /// </summary>
    public UInt64 Wide3;
    public byte Flag2;
    public UInt32 Stamp1;
    public UInt32 Stamp2;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 24)]
    public byte[] Padding;
}

/// <summary>
/// The offset of Stage and of everything after it depends on the marshaled size of the embedded
/// headerGroup, which starts at byte 12.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct ChannelConfigBlock
{
    public byte Kind;
    public byte Level;
    public byte Bank;
    public byte Option;
    public UInt32 Offset;
    public UInt32 Length;
    /// <summary>
    /// A private field still takes its place in the sequential layout. The struct declares no
    /// members that touch it, so only marshaling fills it.
    /// </summary>
    private HeaderGroup headerGroup;
    public byte Stage;
    public byte Phase;
    public UInt16 Reserved;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
    public UInt32[] Slots;
}

/// <summary>
/// The two tables are embedded inline back to back, so Secondary begins where Primary's marshaled
/// size ends.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct PortPair
{
    public ReferenceTable Primary;
    public ReferenceTable Secondary;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct FlagHolder
{
    public byte Flag;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct SerialWord
{
    public UInt64 Value;
}

/// <summary>
/// The 1468-byte Body follows four nested records whose sizes are set by their own layouts, so its
/// offset is only known from those types.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct ModuleHeader
{
    public CompositeRecord HeaderA;
    public CompositeRecord HeaderB;
    public ArrayRecord Info;
    public SmallRecord Footer;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1468)]
    public byte[] Body;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct TripleWord
{
    public UInt16 Major;
    public UInt16 Minor;
    public UInt16 Patch;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct StatusTriple
{
    public UInt16 Code;
    public UInt16 Param;
    public byte Option;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct TimestampRecord
{
    public UInt16 Kind;
    public UInt16 Channel;
    public UInt32 Stamp;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct QuadIndexBlock
{
    public UInt16 Count;
    public UInt16 Flags;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
    public UInt32[] Entries;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct WideCounterPair
{
    public UInt16 Rate;
    public UInt16 Mask;
    public UInt64 LowWord;
    public UInt64 HighWord;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct LinkStateRecord
{
    public UInt16 Status;
    public UInt16 Detail;
    public byte Reason;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct ShortHeader
{
    public byte Lead;
    public byte Trail;
    public UInt16 Tag;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct OneByteValue
{
    public byte Value;
}

/// <summary>
/// The fields sum to exactly 512 bytes: 7 bytes of Stage, Cycle and pads, Blob1 ending at 31, ten
/// keys ending at 191, two times ending at 199, eight shorts ending at 215, four sizes ending at
/// 231, and Tail filling 232 to 511.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct ConfigurationBlock
{
    public byte Stage;
    public UInt16 Cycle;
    public byte Pad1;
    public byte Pad2;
    public byte Pad3;
    public byte Pad4;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 25)]
    public byte[] Blob1;
    /// <summary>
    /// The ten 16-byte arrays Key1 to Key10 are contiguous, covering offsets 32 to 191 in
    /// declaration order. Key1 is at 32 and Key10 is at 176.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
    public byte[] Key1;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
    public byte[] Key2;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
    public byte[] Key3;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
    public byte[] Key4;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
    public byte[] Key5;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
    public byte[] Key6;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
    public byte[] Key7;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
    public byte[] Key8;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
    public byte[] Key9;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
    public byte[] Key10;
    public UInt32 Time1;
    public UInt32 Time2;
    public UInt16 Short1;
    public UInt16 Short2;
    public UInt16 Short3;
    public UInt16 Short4;
    public UInt16 Short5;
    public UInt16 Short6;
    public UInt16 Short7;
    public UInt16 Short8;
    public UInt32 Size1;
    public UInt32 Size2;
    public UInt32 Size3;
    public UInt32 Size4;
    /// <summary>
    /// The 280 bytes of Tail bring the record to exactly 512 bytes, so growing any earlier field
    /// without shrinking Tail changes the total size.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 280)]
    public byte[] Tail;
}

/// <summary>
/// The fields sum to 16 bytes. Index sits at the unaligned offset 1 and Total at offset 10.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct ThermalRecord2
{
    public byte Tag;
    public UInt16 Index;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
    public byte[] Name;
    public UInt32 Total;
    public UInt16 Check;
}

/// <summary>
/// Under the default ANSI character set of StructLayout, each char in these ByValArray fields
/// marshals as one byte. That is what makes the record total exactly 512 bytes: 68 bytes of text,
/// then Revision ending at 75, and Reserved's 229 bytes covering 283 to 511.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct BoardIdentity
{
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
    public char[] Title;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 40)]
    public char[] Description;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
    public char[] Model;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
    public byte[] Revision;
    public byte Build;
    public byte Region;
    public byte Family;
    public byte Series;
    public UInt32 Serial;
    public byte Lot;
    public byte Week;
    public byte Year;
    public byte Grade;
    public UInt16 VendorId;
    public UInt16 ProductId;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
    public UInt16[] Codes1;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
    public UInt16[] Codes2;
    /// <summary>
    /// Each 42-entry table of 16-bit words takes 84 bytes. Table1 covers offsets 100 to 183 and
    /// Table2 covers 184 to 267.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 42)]
    public UInt16[] Table1;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 42)]
    public UInt16[] Table2;
    public UInt16 Crc1;
    public UInt16 Crc2;
    public byte Flag1;
    public byte Flag2;
    public byte Flag3;
    public byte Flag4;
    public byte Flag5;
    public byte Flag6;
    public byte Flag7;
    public byte Flag8;
    public byte Flag9;
    public byte Flag10;
    public byte Flag11;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 229)]
    public byte[] Reserved;
}

/// <summary>
/// The fields sum to 16 bytes: Code at 0, Value at the unaligned offset 2, Option at 6 and nine
/// data bytes at 7 to 15.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct RegisterEntry
{
    public UInt16 Code;
    public UInt32 Value;
    public byte Option;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 9)]
    public byte[] Data;
}

/// <summary>
/// Each member is embedded inline in declaration order, so the components sit back to back in
/// memory. Reordering them changes which bytes each one receives.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct ImageComponents
{
    public ModuleHeader Main;
    public Container Aux;
    public Buffer512 Extra;
    public PayloadBuffer Tail;
    public SaveBlockFifteen Trailer;
    public PortPair Ports;
}

/// <summary>
/// Nested records and raw arrays alternate here. Every offset after Head therefore depends on the
/// marshaled sizes of the nested types that come before it.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct FirmwareBlock
{
    public DriveGeometry Head;
    public ChannelSettings Setup;
    public TableEntry Routing;
    public CalibrationRecord Control;
    public SaveBlockSeven Status;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 49)]
    public byte[] Bytes1;
    public byte Mode;
    public UInt32 Timer;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
    public byte[] Bytes2;
    /// <summary>
    /// Like the other char arrays, Name1 and Name2 take one byte per char under the default ANSI
    /// character set, so together they occupy 18 bytes.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
    public char[] Name1;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
    public char[] Name2;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
    public byte[] Bytes3;
    public DeviceConfiguration Config;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 36)]
    public byte[] Bytes4;
    public LargeRecord2 Table;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 512)]
    public byte[] Image1;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 512)]
    public byte[] Image2;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 512)]
    public byte[] Image3;
    public Section Footer;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1024)]
    public byte[] Image4;
}

/// <summary>
/// Most fields are narrow scalars at unaligned offsets. Items embeds eleven RecordDetail structs
/// inline, so the offsets of Label and everything after it depend on that type's size.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct ControllerProfile2
{
    public UInt16 Id;
    public UInt16 Revision;
    public byte Kind;
    public byte Group;
    public byte Class;
    public UInt32 Size;
    public UInt16 Rate;
    public byte Mask;
    public UInt32 Total;
    public UInt16 Limit;
    public byte Lane;
    public UInt16 Gain;
    public byte Bias;
    public UInt16 Min;
    public UInt16 Max;
    public byte Stage;
    public UInt64 Span;
    public byte Source;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
    public byte[] Text;
    public byte Enable;
    public byte Reset;
    public byte Hold;
    public byte Latch;
    public byte Invert;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 42)]
    public byte[] Table;
    public byte Divider;
    public byte Multiplier;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
    public byte[] Entry1;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
    public byte[] Entry2;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
    public byte[] Entry3;
    public UInt32 Sum;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
    public byte[] Code;
    public byte Sign;
    /// <summary>
    /// A ByValArray of structs stores all eleven elements contiguously inside this record, not as a
    /// reference.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
    public RecordDetail[] Items;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
    public byte[] Label;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
    public byte[] Prefix;
    public byte Toggle;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
    public byte[] Buffer;
    public UInt16 Offset;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
    public byte[] Suffix;
    public UInt16 End;
}

/// <summary>
/// This is the only struct here without a StructLayout attribute, and it holds generic List
/// references, which the marshaler cannot map to bytes. It is a managed-side holder. Count is a
/// byte, so it can only express 0 to 255.
/// </summary>
internal struct CachedSlots
{
    public byte Count;
    public List<UInt32> Alpha;
    public List<UInt32> Beta;
    public List<UInt32> Gamma;
    public List<UInt32> Delta;
}

/// <summary>
/// Without a StructLayout attribute, the struct gets the default sequential layout with default
/// packing. Its alignment padding can differ from the Pack = 1 records around it.
/// </summary>
public struct ChannelArray
{
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
    public ShortPair[] Channels;
}

/// <summary>
/// The fields sum to exactly 512 bytes. Prefix starts at 23, Body covers 53 to 96, Extra covers 125
/// to 500, and Tail3 closes at 510 to 511.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct DriveInfoRecord
{
    public UInt16 Code;
    public UInt16 Index;
    public byte Kind;
    public byte Group;
    public byte Level;
    public UInt32 Total;
    public UInt16 Ratio;
    public byte Flag;
    public UInt32 Length;
    public UInt16 Port;
    public byte Mode;
    public UInt16 Count;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
    public byte[] Prefix;
    public byte Flag2;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
    public byte[] Serial;
    public byte Flag3;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
    public byte[] Model;
    public byte Flag4;
    public byte Flag5;
    public byte Flag6;
    public byte Flag7;
    public byte Flag8;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 44)]
    public byte[] Body;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
    public byte[] Trailer;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 25)]
    public byte[] Data;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 376)]
    public byte[] Extra;
    public UInt16 Tail1;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
    public byte[] Tail2;
    public UInt16 Tail3;
}

/// <summary>
/// The three 26-entry arrays take 104, 104 and 208 bytes, reaching offset 416. Total and the
/// 94-byte Data then bring the record to exactly 512 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct BitmapTable
{
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 26)]
    public UInt32[] Counts;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 26)]
    public UInt32[] Offsets;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 26)]
    public UInt64[] Sizes;
    public UInt16 Total;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 94)]
    public byte[] Data;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct WordQuad
{
    public UInt16 Left;
    public UInt16 Top;
    public UInt16 Right;
    public UInt16 Bottom;
}

/// <summary>
/// Only None has an explicit value. Every later member takes the previous value plus one, so each
/// code's number is fixed by its position in the list.
/// </summary>
public enum BridgeErrorCode : int
{
    None = 0,
    /// <summary>
    /// Counting from None = 0, this member is 1. Bridge_Write_I2C_Fail works out to 21 the same
    /// way. Inserting or reordering members renumbers every member after that point.
    /// </summary>
    Open_Handle_Fail,
    Read_Bridge_Serial_Number_Fail,
    Read_Bridge_FW_Version_Fail,
    Read_Bridge_Parameter_Fail,
    Set_GPIO_Status_Fail,
    Set_GPIO_Configure_Fail,
    MCU_Reset_Failed,
    Detect_Card_have_Power_Ground_Short_Before_Detect,
    Issue_Power_Ground_Short_Command_Fail,
    Detect_Card_have_Power_Ground_Short,
    Bridge_3V3_Voltage_Out_Of_Range,
    Set_Measure_Mode_Fail,
    Get_Measure_Mode_Fail,
    Get_Bridge_PCIe_Speed_Fail,
    Initial_Device_Failed,
    Issue_Preset_Test_Fail,
    Bridge_Get_Product_String_Fail,
    Get_BoardID_Checksum_Fail,
    Get_BoardID_Read_NVME_I2C_EEPROM,
    Bridge_Read_I2C_Fail,
    Bridge_Write_I2C_Fail,
    Get_Input_GPIO_Status_Fail,
    Power_Off_Failed,
    PCIe_Normal_Shutdown_Failed,
    Set_Input_GPIO_Status_Fail,
    Get_Output_GPIO_Status_Fail,
    After_Reset_MCU_Set_GPIO_Status_Fail,
    Set_GPIO_Expander_Status_Fail,
    Bridge_Power_On_Result_Fail,
    Initial_Device_Timeout_sec,
    Bridge_12V_Voltage_Out_Of_Range,
    No_Calibration_Data,
    Not_Support_Command,
    Read_Link_Command_Fail,
    Read_Link_PCIe_State_Fail,
    Read_Link_NVMe_Link_Fail,
    Get_GPIO_Status_Fail,
    NVMe_Mode_Write_Failed,
    /// <summary>
    /// This last of the 39 nonzero members has the value 39.
    /// </summary>
    NVMe_Mode_Read_Failed,
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct ModeFlag
{
    public byte Flag;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct StatusCode
{
    public byte Code;
}

/// <summary>
/// The header fields sum to 32 bytes, so Payload covers offsets 32 to 511 and the record totals
/// exactly 512 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct SecurityBlock
{
    public UInt32 Start;
    public UInt32 End;
    public UInt32 Span;
    public byte Kind;
    public byte Group;
    public UInt16 Part1;
    public UInt16 Part2;
    public UInt16 Part3;
    public UInt32 Size;
    public UInt32 Stamp;
    public UInt32 Crc;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 480)]
    public byte[] Payload;
}

/// <summary>
/// The fields sum to 12 bytes: Total at 0, Kind at 4, the three-byte Tag at 5 to 7, and Stamp at 8.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct VersionRecord
{
    public UInt32 Total;
    public byte Kind;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
    public byte[] Tag;
    public UInt32 Stamp;
}

/// <summary>
/// The fields sum to 14 bytes, with Stamp at offsets 10 to 13.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct TimingBlock2
{
    public UInt32 Total;
    public byte Kind;
    public byte Group;
    public UInt16 Part1;
    public UInt16 Part2;
    public UInt32 Stamp;
}

/// <summary>
/// Wrapping the 512-byte array in a struct lets other records embed it inline as a typed field, as
/// ImageComponents does with Tail.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct PayloadBuffer
{
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 512)]
    public byte[] Buffer;
}

/// <summary>
/// All 64 ChunkRecord entries are stored inline and contiguously, so the table's size is 64 times
/// that type's marshaled size.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct AddressTable
{
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
    public ChunkRecord[] Items;
}

/// <summary>
/// The fields sum to 64 bytes. The four-byte ShortHeader comes first, the four 64-bit values cover
/// offsets 8 to 39, and the six 32-bit stamps and sizes fill 40 to 63.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct LargeCounterRecord
{
    public ShortHeader Header;
    public UInt32 Count;
    public UInt64 Value1;
    public UInt64 Value2;
    public UInt64 Value3;
    public UInt64 Value4;
    public UInt32 Stamp1;
    public UInt32 Stamp2;
    public UInt32 Size1;
    public UInt32 Size2;
    public UInt32 Size3;
    public UInt32 Size4;
}

/// <summary>
/// The fields sum to 56 bytes. Name covers offsets 10 to 19, the thirteen flags cover 20 to 45,
/// Stamp is at 46, and the three parts end at 55.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct DeviceConfiguration
{
    public UInt16 Major;
    public UInt16 Minor;
    public UInt16 Build;
    public UInt16 Revision;
    public UInt16 Variant;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
    public byte[] Name;
    public UInt16 Flag1;
    public UInt16 Flag2;
    public UInt16 Flag3;
    public UInt16 Flag4;
    public UInt16 Flag5;
    public UInt16 Flag6;
    public UInt16 Flag7;
    public UInt16 Flag8;
    public UInt16 Flag9;
    public UInt16 Flag10;
    public UInt16 Flag11;
    public UInt16 Flag12;
    public UInt16 Flag13;
    public UInt32 Stamp;
    public UInt16 Part1;
    public UInt16 Part2;
    public UInt16 Part3;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct PairOfCounters
{
    public UInt32 Low;
    public UInt32 High;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct ByteCode
{
    public byte Flag;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct WordCode
{
    public UInt16 Value;
}

/// <summary>
/// Primary, Secondary, Option and Extra are one-byte wrapper structs embedded inline. The small
/// arrays of wrapper structs are stored contiguously. Offsets past Entries1 depend on the sizes of
/// ChannelMap, DualDescriptor, SingleFlag and DwordPair.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct ExtendedConfiguration
{
    public StatusCode Primary;
    public StatusCode Secondary;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 18)]
    public byte[] Bytes1;
    public byte Flag1;
    public byte Flag2;
    public byte Flag3;
    public byte Flag4;
    public byte Flag5;
    public byte Flag6;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 77)]
    public byte[] Bytes2;
    public byte Flag7;
    public UInt32 Total1;
    public UInt32 Total2;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
    public byte[] Bytes3;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
    public UInt16[] Words;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
    public ChannelMap[] Entries1;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
    public DualDescriptor[] Entries2;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
    public SingleFlag[] Entries3;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
    public DwordPair[] Entries4;
    /// <summary>
    /// Each four-element WordCode array takes 8 bytes, so Codes1 to Codes4 occupy 32 consecutive
    /// bytes.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
    public WordCode[] Codes1;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
    public WordCode[] Codes2;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
    public WordCode[] Codes3;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
    public WordCode[] Codes4;
    /// <summary>
    /// The four PairOfCounters entries take 8 bytes each, 32 bytes in all, followed by five
    /// four-byte ByteCode arrays.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
    public PairOfCounters[] Pairs;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
    public ByteCode[] Bytes4;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
    public ByteCode[] Bytes5;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
    public ByteCode[] Bytes6;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
    public ByteCode[] Bytes7;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
    public ByteCode[] Bytes8;
    public ModeFlag Option;
    public FlagHolder Extra;
    public UInt16 Part1;
    public UInt16 Part2;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 523)]
    public byte[] Body;
    public byte Tail;
}

/// <summary>
/// The nested records are laid out inline in this order, with a raw 512-byte Buffer between Profile
/// and Settings. Each field's position, not its name, decides which bytes it covers.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct SystemSnapshot
{
    public Root Root;
    public Manifest Profile;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 512)]
    public byte[] Buffer;
    public CalibrationTable Settings;
    public ProfileBlock Clock;
    public ConfigBlock3 Power;
    public Record Link;
    public AddressTable Table;
}

/// <summary>
/// As in the other composite records, each member is embedded inline in declaration order. Each
/// field's placement, not its name, decides which bytes it receives.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct ControllerBundle
{
    public StatusRecord2 Header;
    public DiagnosticRecord Config;
    public SettingsRecord Bridge;
    public KeyBlock3 Voltage;
    public TableHeader Gpio;
    public PageBlock Fan;
    public KeyBlock Firmware;
    public ChannelTable Thermal;
}
