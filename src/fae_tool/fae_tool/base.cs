/*
 * Declares fixed byte layouts for raw drive data: an I/O log that counts reads and writes by
 * random or sequential access and transfer size, vendor SMART pages for the 5012 and 5013
 * variants, and an enum of maker codes. Every struct is sequential with Pack = 1, so each field
 * sits at the sum of the sizes before it, and a raw byte buffer of the same size can be marshalled
 * onto them.
 */
using System;
using System.Runtime.InteropServices;
using System.Security.Cryptography.X509Certificates;

namespace fae_tool
{
    /// <summary>
    /// ロギングデータパケット構造体
    /// ランダム/シーケンシャルリードライトの転送サイズ別の回数を記録する。
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct DATA_PACKET_LOG_5012
    {
        /// <summary>
        /// There are 26 uint counters, 4 bytes each, in four groups of 6, 7, 6 and 7, so the struct
        /// is 104 bytes. Each group ends with an "other" bucket for transfer sizes outside its
        /// listed ones, and the field order fixes each counter's offset in the buffer.
        /// </summary>
        public uint random_read_4k;
        public uint random_read_8k;
        public uint random_read_16k;
        public uint random_read_32k;
        public uint random_read_64k;
        public uint random_read_other;

        public uint sequential_read_32k;
        public uint sequential_read_64k;
        public uint sequential_read_128k;
        public uint sequential_read_1m;
        public uint sequential_read_4m;
        public uint sequential_read_8m;
        public uint sequential_read_other;

        public uint random_write_4k;
        public uint random_write_8k;
        public uint random_write_16k;
        public uint random_write_32k;
        public uint random_write_64k;
        public uint random_write_other;

        public uint sequential_write_32k;
        public uint sequential_write_64k;
        public uint sequential_write_128k;
        public uint sequential_write_1m;
        public uint sequential_write_4m;
        public uint sequential_write_8m;
        public uint sequential_write_other;
    }

    /// <summary>
    /// Session5012用のSMART構造体(PELRINOR)
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct VENDOR_SMART_PELRINOR_5012
    {
        /// <summary>
        /// These counters take 8 + 4 + 2 = 14 bytes, so the ushort at offset 12 ends the data at
        /// offset 14.
        /// </summary>
        public ulong flash_unc_error_count;
        public uint crc_error_count;
        public ushort spare_blocks_available_by_drive;
        /// <summary>
        /// The trailing array is 4096 - 14 bytes, so the whole struct is exactly 512 * 8 = 4096
        /// bytes. Changing any field above also changes this subtraction.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 512 * 8 - 14)]
        public byte[] reserved;
    }

    /// <summary>
    /// Session5012用のSMART構造体(FENNETRO)
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct VENDOR_SMART_FENNETRO_5012
    {
        /// <summary>
        /// The attribute still applies to reserved_0 despite the blank line after it. These 312
        /// bytes are skipped, so nand_write starts at offset 312.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 312)]

        public byte[] reserved_0;
        public UInt64 nand_write;
        public UInt32 host_unc_error_count;
        public UInt32 total_early_bad_block_count;
        public UInt32 total_later_bad_block_count;
        public UInt32 read_fail_count;
        public UInt32 program_fail_count;
        public UInt32 erase_fail_count;
        public UInt64 total_d2_d3_erase_count;
        public UInt32 d2_d3_max_erase_count;
        public UInt32 d2_d3_average_erase_count;
        public UInt32 already_allocated_lba;
        public UInt32 data_read_retry_count;
        /// <summary>
        /// Because this field is a 2-byte UInt16 and Pack = 1 adds no padding, ps3_enter starts at
        /// the unaligned offset 370.
        /// </summary>
        public UInt16 previous_average_erase_count;
        public UInt32 ps3_enter;
        public UInt32 ps3_enter_fail;
        public UInt32 ps3_enter_success;
        public UInt32 ps4_enter;
        public UInt32 ps4_enter_fail;
        public UInt32 ps4_enter_success;
        public UInt16 highest_temperature;
        public UInt16 power_cap_runtime_error_count;
        public UInt32 pfail_incomplete_count;
        public byte power_cap_health_rate;
        public UInt32 power_cap_init_error_count;
        /// <summary>
        /// The fields above end at offset 407: 312 + 8 + 24 + 8 + 16 + 2 + 24 + 2 + 2 + 4 + 1 + 4.
        /// Padding by 4096 - 407 bytes makes the struct 4096 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 512 * 8 - 407)]
        public byte[] reserved;
    }

    /// <summary>
    /// Session5013用のSMART構造体(FENNETRO)
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct VENDOR_SMART_FENNETRO_5013
    {
        /// <summary>
        /// Through highest_temperature, this layout matches the 5012 FENNETRO struct field for
        /// field, so the shared counters sit at the same offsets and end at offset 398.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 312)]
        public byte[] reserved_0;
        public UInt64 nand_write;
        public UInt32 host_unc_error_count;
        public UInt32 total_early_bad_block_count;
        public UInt32 total_later_bad_block_count;
        public UInt32 read_fail_count;
        public UInt32 program_fail_count;
        public UInt32 erase_fail_count;
        public UInt64 total_d2_d3_erase_count;
        public UInt32 d2_d3_max_erase_count;
        public UInt32 d2_d3_average_erase_count;
        public UInt32 already_allocated_lba;
        public UInt32 data_read_retry_count;
        public UInt16 previous_average_erase_count;
        public UInt32 ps3_enter;
        public UInt32 ps3_enter_fail;
        public UInt32 ps3_enter_success;
        public UInt32 ps4_enter;
        public UInt32 ps4_enter_fail;
        public UInt32 ps4_enter_success;
        public UInt16 highest_temperature;
        /// <summary>
        /// After highest_temperature, a 3700-byte reserved block takes the place of the power-cap
        /// fields found in the 5012 layout.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3700)]
        public byte[] reserved;
    }

    /// <summary>
    /// The underlying type is int, but every value fits in one byte, so a maker byte read from the
    /// device can be cast directly to this enum.
    /// </summary>
    public enum Maker_code : int
    {
        solvimex = 0x98,
        micron = 0x2C,
        intel = 0x89,
        hynix = 0xAD,
        samsung = 0xEC,
        sandisk = 0x45,
        ymtc = 0x9b,
    }
}
