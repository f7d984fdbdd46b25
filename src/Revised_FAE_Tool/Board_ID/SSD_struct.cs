/*
 * Defines packed layouts for 4096-byte data pages, one struct per page variant, so a raw page
 * buffer can be marshalled onto named counters. Checked field by field, each struct here totals
 * exactly 4096 bytes, with named fields at the front and a trailing reserved array sized to fill
 * the rest; VENDOR_SMART_01_5012 also skips a leading 0x138-byte block. Because Pack = 1 adds no
 * padding, a field's offset is the running sum of the sizes before it. Inserting, removing or
 * resizing a field moves every later one unless the reserved array shrinks or grows to match.
 */
using System;
using System.Runtime.InteropServices;

namespace fae_tool
{
    /// <summary>
    /// Three ulongs and five uints take 44 bytes, current_percent_spares_d3 sits at 44–51 and six
    /// 16-bit words fill 52–63; reserved covers 64–4095.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct VENDOR_SMART_00_5012
    {
        public ulong nand_read;
        public ulong nand_write;
        public ulong flash_unc_error_count;
        public uint phy_error_count;
        public uint total_early_bad_block_count;
        public uint total_later_bad_block_count;
        public uint d2_d3_max_erase_count;
        public uint d2_d3_average_erase_count;
        public ulong current_percent_spares_d3;

        public UInt16 current_temperature;
        public UInt16 lowest_temperature;
        public UInt16 highest_temperature;
        public UInt16 rsv;

        public UInt16 chip_internal_temperature;
        public UInt16 spare_blocks_available_by_drive; 

        /// <summary>
        /// A default-constructed struct leaves this array null until it is assigned or filled by
        /// marshalling.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4032)]
        public byte[] reserved;
    }

    /// <summary>
    /// reserved_0 skips 0x138 = 312 bytes, so nand_write starts at offset 312. The named fields end
    /// at 438, and reserved, 0xE49 = 3657 bytes, fills 439–4095.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct VENDOR_SMART_01_5012
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 0x138)]
        public byte[] reserved_0;
        public ulong nand_write;

        public uint host_unc_error_count;
        public uint total_early_bad_block_count;
        public uint total_later_bad_block_count;
        public uint read_fail_count;
        public uint program_fail_count;
        public uint erase_fail_count;
        public ulong total_d2_d3_erase_count;
        public uint d2_d3_max_erase_count;
        public uint d2_d3_average_erase_count;
        public uint already_allocated_lba;
        public uint data_read_retry_count;
        /// <summary>
        /// A 2-byte field between 4-byte counters, at 368–369; with no padding, ps3_enter starts at
        /// 370.
        /// </summary>
        public UInt16 previous_average_erase_count;
        public uint ps3_enter;
        public uint ps3_enter_fail;
        public uint ps3_enter_success;
        public uint ps4_enter;
        public uint ps4_enter_fail;
        public uint ps4_enter_success;
        public UInt16 highest_temperature;
        public UInt16 power_cap_runtime_error_count;
        public uint pfail_incomplete_count;
        /// <summary>
        /// One byte at offset 402, which leaves the five uints after it starting at 403.
        /// </summary>
        public byte power_cap_health_rate;
        public uint power_cap_init_error_count;
        public uint hard_bit_retry_count;
        public uint soft_bit_retry_count;
        public uint d1_max_erase_count;
        public uint d1_average_erase_count;
        public UInt16 current_temperature;
        public UInt16 lowest_temperature;
        public UInt16 rsv_highest_temperature;
        /// <summary>
        /// By the running sum this word sits at offsets 429–430, and d1_nand_write follows at
        /// 431–438.
        /// </summary>
        public UInt16 rsv_429_430;
        public ulong d1_nand_write;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 0xE49)]
        public byte[] reserved;
    }

    /// <summary>
    /// Named fields take 158 bytes and reserved, 3938 bytes, completes the 4096. The 2-byte
    /// highest_temperature at 56 puts phy_error_count at 58.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct VENDOR_SMART_02_5012
    {
        public ulong device_capacity;
        public ulong user_capacity;
        public ulong nand_read;
        public ulong nand_write;
        public ulong nand_erase;
        public ulong ssd_life_remaining_percent_d3;
        public ulong ssd_life_used_percent_d3;

        public UInt16 highest_temperature;

        public uint phy_error_count;

        public uint total_bad_block_count;
        public uint total_early_bad_block_count;
        public uint total_later_bad_block_count;
        public uint read_fail_count;
        public uint program_fail_count;
        public uint erase_fail_count;
        public uint raid_ecc_retry_count;
        public ulong total_erase_count;
        public uint d2_d3_max_erase_count;
        public uint d2_d3_average_erase_count;
        public uint hb_retry_count;
        public uint sb_retry_count;

        /// <summary>
        /// Three groups of four single bytes fill 114–125, each group ending in a reserved byte;
        /// the gen4 group at 150–153 follows the same pattern.
        /// </summary>
        public byte gen1_x1_count;
        public byte gen1_x2_count;
        public byte gen1_x4_count;
        public byte gen1_rsv;

        public byte gen2_x1_count;
        public byte gen2_x2_count;
        public byte gen2_x4_count;
        public byte gen2_rsv;

        public byte gen3_x1_count;
        public byte gen3_x2_count;
        public byte gen3_x4_count;
        public byte gen3_rsv;

        public uint free_block_count;
        public uint moderate_1_read_count;
        public uint moderate_2_read_count;
        public uint tlc_read_fail;
        public uint raid_ecc_failed_count;
        public uint host_read_unc_error_count;

        public byte gen4_x1_count;
        public byte gen4_x2_count;
        public byte gen4_x4_count;
        public byte gen4_rsv;

        /// <summary>
        /// Offsets 154–157, the last named field before reserved begins at 158.
        /// </summary>
        public uint d2_d3_min_erase_count;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3938)]
        public byte[] reserved;
    }

    /// <summary>
    /// Its first 36 bytes repeat the order and sizes of the first six fields of
    /// VENDOR_SMART_00_5012. The erase totals and ps4_enterZ_success then bring the named part to
    /// 64 bytes, ahead of 4032 reserved.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct VENDOR_SMART_03_5012
    {
        public ulong nand_read;
        public ulong nand_write;
        public ulong flash_unc_error_count;
        public uint phy_error_count;
        public uint total_early_bad_block_count;
        public uint total_later_bad_block_count;
        public ulong total_d1_erase_count;
        public uint d1_average_erase_count;
        public ulong total_d2_d3_erase_count;
        public uint d2_d3_average_erase_count;
        public uint ps4_enterZ_success;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4032)]
        public byte[] reserved;
    }

    /// <summary>
    /// 197 named bytes plus 3899 reserved. The lone byte wp_water_mark at offset 56 shifts
    /// everything after it by one, so highest_temperature sits at 57 and read_fail_count at 59.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct VENDOR_SMART_04_5012
    {
        public ulong device_capacity;
        public ulong user_capacity;
        public ulong nand_read;
        public ulong nand_write;
        public ulong nand_erase;
        public ulong ssd_life_remaining_percent_d3;
        public ulong ssd_life_used_percent_d3;
        public byte wp_water_mark;
        public UInt16 highest_temperature;
        public uint read_fail_count;
        public uint data_e3d_error;
        public uint phy_error_count;
        public uint total_bad_block_count;
        public uint total_early_bad_block_count;
        public uint total_later_bad_block_count;
        /// <summary>
        /// Stored at offset 83, apart from read_fail_count at 59.
        /// </summary>
        public uint read_fail_count_2;
        public uint program_fail_count;
        public uint erase_fail_count;

        public ulong system_table_copy_count;
        public ulong read_move_table_count;
        public uint data_read_retry_count;
        public uint raid_ecc_retry_count;
        public uint raid_ecc_failed_count;
        public ulong total_erase_count;
        public uint d2_d3_max_erase_count;
        public uint d2_d3_average_erase_count;
        public uint d2_d3_min_erase_count;
        public ulong background_read_count;
        public uint host_write_uncorrectable_sector_count;
        public uint ps3_enter_success;
        public uint ps4_enter_success;
        public uint wear_leveling_count;

        /// <summary>
        /// Three 16-bit words at 167–172, so fw_code_update_count starts at 173.
        /// </summary>
        public UInt16 chip_internal_temperature;
        public UInt16 thermal_throttling;
        public UInt16 thermal_throttling_time;
        public ulong fw_code_update_count;

        public ulong flash_unc_error_count;
        public uint hb_retry_count;
        public uint sb_retry_count;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3899)]
        public byte[] reserved4;

    }

    /// <summary>
    /// Eight one-byte values at offsets 0–7, then a 4-byte total at 8–11 and 4084 reserved bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct VENDOR_SMART_05_5012
    {
        public byte Re_Assigned_Sector_Count;

        public byte Program_Fail_Count_Worst_Case_Component;
        public byte Program_Fail_Count_SSD_Total;
        public byte Erase_Fail_Count_Worst_Case_Component;
        public byte Erase_Fail_Count_SSD_Total;

        public byte Wear_Leveling_Count;

        public byte Used_Reserved_Block_Count_Worst_Case_Component;
        public byte Used_Reserved_Block_Count_SSD_Total;
        public uint Reserved_Block_Count_SSD_Total;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4084)]
        public byte[] reserved;
    }

    /// <summary>
    /// Ten bytes of fields and 246 reserved put SSD_Protect_Mode at offset 256. The counters after
    /// it end at 313, and reserved2, 3782 bytes, fills the rest.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct VENDOR_SMART_06_5012
    {
        public UInt16 Controller_Model;
        public UInt16 SMART_Version;

        public uint NAND_PE_Cycle;

        public UInt16 Flash_Type;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 246)]
        public byte[] reserved;

        public UInt16 SSD_Protect_Mode;
        public uint Host_UNC_Error_Count;
        public uint PHY_Error_Count;
        public uint CRC_Error_Count;
        public uint Total_Early_Bad_Blcok_Count;
        public uint Total_Later_Bad_Blcok_Count;
        public uint D2D3_Max_Erase_Count;
        public uint D2D3_Average_Erase_Count;
        public uint Program_Fail_Count;
        public uint Erase_Failure_Count;
        /// <summary>
        /// Offsets 294–301; this is the page's only 8-byte field.
        /// </summary>
        public ulong Flash_Write_Sector;
        public uint Total_Spare_Block;
        public uint Current_Spare_Block;
        public uint Read_Retry_Count;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3782)]
        public byte[] reserved2;
    }

    /// <summary>
    /// Forty named bytes (five uints, two ulongs and one uint) ahead of 4056 reserved.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct VENDOR_SMART_07_5012
    {
        public uint host_unc_error_count;
        public uint D2D3_Average_Erase_Count;
        public uint D2D3_Max_Erase_Count;
        public uint Total_Early_Bad_Blcok_Count;
        public uint Total_Later_Bad_Blcok_Count;
        public ulong nand_write;
        public ulong host_write;
        public uint data_read_retry_count;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4056)]
        public byte[] reserved;
    }

    /// <summary>
    /// Fourteen named bytes (8 + 4 + 2) ahead of 4082 reserved.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct VENDOR_SMART_09_5012
    {
        public ulong flash_unc_error_count;
        public uint crc_error_count;

        public UInt16 spare_blocks_available_by_drive;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4082)]
        public byte[] reserved;
    }

    /// <summary>
    /// 122 named bytes plus 3974 reserved. The 2-byte remaining_spare_block_count at 112–113 leaves
    /// current_min_max_temperature at 114–121.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct VENDOR_SMART_10_5012
    {
        public ulong flash_unc_error_count;
        public uint phy_error_count;
        public ulong ssd_life_remaining_percent_d3;
        public ulong ssd_life_used_percent_d3;
        public ulong total_erase_count;
        public uint max_erase_count;
        public uint average_erase_count;
        public uint min_erase_count;
        public uint total_bad_block_count;
        public uint total_early_bad_block_count;
        /// <summary>
        /// host_write through unexpected_power_loss_count are seven ulongs at offsets 56–111.
        /// </summary>
        public ulong host_write;
        public ulong nand_write;
        public ulong host_read;
        public ulong nand_read;
        public ulong power_on_hours;
        public ulong power_on_off_cycles;
        public ulong unexpected_power_loss_count;
        public UInt16 remaining_spare_block_count;
        public ulong current_min_max_temperature;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3974)]
        public byte[] reserved;
    }

    /// <summary>
    /// 57 named bytes ending in the single byte at offset 56, then 4039 reserved.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct VENDOR_SMART_11_5012
    {
        public ulong flash_unc_error_count;
        public uint total_bad_block_count;
        public uint total_early_bad_block_count;
        public uint total_later_bad_block_count;
        public uint read_fail_count;
        public uint program_fail_count;
        public uint erase_fail_count;
        public ulong total_erase_count;
        public uint d3_average_erase_count;
        public uint d1_average_erase_count;
        public ulong ssd_life_used_percent_d3;
        public byte current_d1_ssd_life_used_percent;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4039)]
        public byte[] reserved;
    }
}
