using System;
using System.Runtime.InteropServices;

// Struct types that the struct files use as field types and that no file declares.
// Nothing reads their members: each has the layout its name, siblings and parent show, and no more.

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct Buffer512
{
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 512)]
    public byte[] Data;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct ChunkHeader2
{
    public UInt32 Id;
    public UInt32 Size;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct ConfigBlock
{
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 512)]
    public byte[] Data;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct ControlBlock
{
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 512)]
    public byte[] Data;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct ControlBlock2
{
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 512)]
    public byte[] Data;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct DeviceRecord
{
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 512)]
    public byte[] Data;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct Directory2
{
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 512)]
    public byte[] Data;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct ExtendedBlock
{
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 512)]
    public byte[] Data;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct ExtendedRecord3
{
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 512)]
    public byte[] Data;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct IndexBlock
{
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 512)]
    public byte[] Data;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct KeyBlock3
{
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 512)]
    public byte[] Data;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct LabelBlock
{
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 512)]
    public byte[] Data;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct Manifest
{
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 512)]
    public byte[] Data;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct ObjectTable
{
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 512)]
    public byte[] Data;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct PageBlock
{
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 512)]
    public byte[] Data;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct Pair2
{
    public UInt16 First;
    public UInt16 Second;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct Pointer
{
    public UInt32 Address;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct RecordTable
{
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 512)]
    public byte[] Data;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct Root
{
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 512)]
    public byte[] Data;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct Slots
{
    public byte Count;
    public UInt32 Alpha;
    public UInt32 Beta;
    public UInt32 Gamma;
    public UInt32 Delta;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct Stamp
{
    public UInt32 Time;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct TableHeader
{
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 512)]
    public byte[] Data;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct TrackEntry
{
    public UInt32 Start;
    public UInt32 Length;
}

namespace fae_tool
{
    /* one entry of the 30-entry attribute table (BundleRecord.Results), 12 bytes each */
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Attributes
    {
        public byte Id;
        public UInt16 Flags;
        public byte Value;
        public byte Worst;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] Raw;
        public byte Reserved;
    }

    /* ContainerRecord2.Aux, after its 4096-byte data blocks */
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Cluster
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4096)]
        public byte[] Data;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct SectionEntry
    {
        public UInt32 Offset;
        public UInt32 Size;
    }

    /* BlockWrapper.Checksum */
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct MetaBlock
    {
        public UInt32 Checksum;
    }

    /* Data_Size_5012.host/ftl/fpl: tables of ushort sizes like Code_Dump_5012 (64 bytes each,
       so that Data_Size_5012 is 512 bytes) */
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Host_5012
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public ushort[] size;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Ftl_5012
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public ushort[] size;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Fpl_5012
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public ushort[] size;
    }
}
