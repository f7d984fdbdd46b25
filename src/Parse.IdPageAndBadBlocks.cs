/*
 * Turns raw controller buffers into CSV text files. The ID page export reads a 16-bit word of
 * enable flags, one-byte pad and NAND driving fields with ohm lookups, and a contiguous block of
 * DDR setting fields. The bad block export lists per-flash failure counters from a header struct.
 * The erase count export unpacks a packed 32-bit record for each block. Each method builds its
 * rows in memory first, then writes a header line with WriteAllText and appends the rows. Any
 * exception during the write is shown in a message box instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Drawing;
using System.IO;

namespace fae_tool
{
    partial class Parse
    {
        #region ID Page 5012
        /// <summary>
        /// Two addressing schemes share one buffer. The settings table uses absolute offsets into
        /// the buffer, while the flag word and the driving fields are read relative to bit_offset
        /// (3584). The row arrays are filled in a fixed order: flags, then driving fields, then
        /// settings.
        /// </summary>
        public static void ID_Page_5012(string file_path, byte[] buffer, SYSTEM_INFO_5012 system_info)
        {
            // Builds the flash id from ascii3, the numeric field in decimal, ascii2 and ascii1,
            // then trims the ends. For example, 'B', 17 and two space characters give "B17". The
            // result is only used to choose the nand_drv lookup further down.
            string id = "{0}{1:D}{2}{3}";
            string flash_id = string.Format(id,
                (char)system_info.common_info0_content.flash_config_content.flash_process_ascii3,
                system_info.common_info0_content.flash_config_content.flash_process_numeric,
                (char)system_info.common_info0_content.flash_config_content.flash_process_ascii2,
                (char)system_info.common_info0_content.flash_config_content.flash_process_ascii1).Trim();

            // Each entry pairs a bit number (0 to 14) in the 16-bit flag word with the symbol
            // printed for it.
            List<Object[]> bit_data = new List<object[]>();
            bit_data.Add(new object[] { 0, "CLE_DV_EN" });
            bit_data.Add(new object[] { 1, "ALE_DV_EN" });
            bit_data.Add(new object[] { 2, "WE_DV_EN" });
            bit_data.Add(new object[] { 3, "RE_DV_EN" });
            bit_data.Add(new object[] { 4, "DQS_DV_EN" });
            bit_data.Add(new object[] { 5, "DAT_DV_EN" });
            bit_data.Add(new object[] { 6, "RDY_DV_1P2V_EN" });
            bit_data.Add(new object[] { 7, "WP_DV_1P2V_EN" });
            bit_data.Add(new object[] { 8, "CE_DV_1P2V_EN" });
            bit_data.Add(new object[] { 9, "RDY_DV_1P8V_EN" });
            bit_data.Add(new object[] { 10, "WP_DV_1P8V_EN" });
            bit_data.Add(new object[] { 11, "CE_DV_1P8V_EN" });
            bit_data.Add(new object[] { 12, "PAD_ODT_EN" });
            bit_data.Add(new object[] { 13, "NAND_DV_EN" });
            bit_data.Add(new object[] { 14, "NAND_ODT_EN" });

            // Each entry is an offset from bit_offset, a byte count and a symbol. Every size here
            // is 1, so each value comes from a single byte.
            List<Object[]> driving_data = new List<object[]>();
            driving_data.Add(new object[] { 20, 1, "PAD_CLE_DV" });
            driving_data.Add(new object[] { 21, 1, "PAD_ALE_DV" });
            driving_data.Add(new object[] { 22, 1, "PAD_WE_DV" });
            driving_data.Add(new object[] { 23, 1, "PAD_RE_DV" });
            driving_data.Add(new object[] { 24, 1, "PAD_DQS_DV" });
            driving_data.Add(new object[] { 25, 1, "PAD_DAT_DV" });
            driving_data.Add(new object[] { 26, 1, "PAD_RDY_DV_1P2V" });
            driving_data.Add(new object[] { 27, 1, "PAD_WP_DV_1P2V" });
            driving_data.Add(new object[] { 28, 1, "PAD_CE_DV_1P2V" });
            driving_data.Add(new object[] { 29, 1, "PAD_RDY_DV_1P8V" });
            driving_data.Add(new object[] { 30, 1, "PAD_WP_DV_1P8V" });
            driving_data.Add(new object[] { 31, 1, "PAD_CE_DV_1P8V" });
            driving_data.Add(new object[] { 32, 1, "PAD_ODT" });
            driving_data.Add(new object[] { 33, 1, "nand_drv" });
            driving_data.Add(new object[] { 34, 1, "nand_odt" });

            // Entries are offset, size and symbol. The offsets run back to back from 3072 to 3583
            // (for example 3087 + 17 = 3104 and 3360 + 180 = 3540), so the table ends exactly
            // where bit_offset begins.
            List<Object[]> setting_data = new List<object[]>();
            setting_data.Add(new object[] { 3072, 1, "DDR Configure Table Version" });
            setting_data.Add(new object[] { 3073, 1, "DDR Configure Table State" });
            setting_data.Add(new object[] { 3074, 2, "DDR Size" });
            setting_data.Add(new object[] { 3076, 1, "DDR Rank" });
            setting_data.Add(new object[] { 3077, 1, "DDR Bank" });
            setting_data.Add(new object[] { 3078, 1, "DDR Bit width" });
            setting_data.Add(new object[] { 3079, 1, "DDR TYPE" });
            setting_data.Add(new object[] { 3080, 1, "DDR tfsel" });
            setting_data.Add(new object[] { 3081, 1, "DDR rank size" });
            setting_data.Add(new object[] { 3082, 1, "Mdll backup" });
            setting_data.Add(new object[] { 3083, 1, "ddr_tpzqp" });
            setting_data.Add(new object[] { 3084, 1, "ddr_tnzqnb" });
            setting_data.Add(new object[] { 3085, 1, "DDR rank status" });
            setting_data.Add(new object[] { 3086, 1, "form_factor" });
            setting_data.Add(new object[] { 3087, 17, "Reserved" });
            setting_data.Add(new object[] { 3104, 256, "DDR Parameter" });
            setting_data.Add(new object[] { 3360, 180, "DDR Window Parameter" });
            setting_data.Add(new object[] { 3540, 4, "DDR_PHY_CFG21" });
            setting_data.Add(new object[] { 3544, 4, "DDR_PHY_CFG22" });
            setting_data.Add(new object[] { 3548, 4, "DDR_PHY_CFG23" });
            setting_data.Add(new object[] { 3552, 2, "DDR_ODT_ODI_RANK0" });
            setting_data.Add(new object[] { 3554, 2, "DDR_ODT_ODI_RANK1" });
            setting_data.Add(new object[] { 3556, 2, "DDR_ODT_ODI_RANK2" });
            setting_data.Add(new object[] { 3558, 2, "DDR_ODT_ODI_RANK3" });
            setting_data.Add(new object[] { 3560, 1, "Read_window[ch 0][rank 0]" });
            setting_data.Add(new object[] { 3561, 1, "Read_window[ch 0][rank 1]" });
            setting_data.Add(new object[] { 3562, 1, "Read_window[ch 0][rank 2]" });
            setting_data.Add(new object[] { 3563, 1, "Read_window[ch 0][rank 3]" });
            setting_data.Add(new object[] { 3564, 1, "Read_window[ch 1][rank 0]" });
            setting_data.Add(new object[] { 3565, 1, "Read_window[ch 1][rank 1]" });
            setting_data.Add(new object[] { 3566, 1, "Read_window[ch 1][rank 2]" });
            setting_data.Add(new object[] { 3567, 1, "Read_window[ch 1][rank 3]" });
            setting_data.Add(new object[] { 3568, 1, "Max_write_window [ch 0][rank 0]" });
            setting_data.Add(new object[] { 3569, 1, "Max_write_window [ch 0][rank 1]" });
            setting_data.Add(new object[] { 3570, 1, "Max_write_window [ch 0][rank 2]" });
            setting_data.Add(new object[] { 3571, 1, "Max_write_window [ch 0][rank 3]" });
            setting_data.Add(new object[] { 3572, 1, "Max_write_window [ch 1][rank 0]" });
            setting_data.Add(new object[] { 3573, 1, "Max_write_window [ch 1][rank 1]" });
            setting_data.Add(new object[] { 3574, 1, "Max_write_window [ch 1][rank 2]" });
            setting_data.Add(new object[] { 3575, 1, "Max_write_window [ch 1][rank 3]" });
            setting_data.Add(new object[] { 3576, 1, "Min_write_window [ch 0][rank 0]" });
            setting_data.Add(new object[] { 3577, 1, "Min_write_window [ch 0][rank 1]" });
            setting_data.Add(new object[] { 3578, 1, "Min_write_window [ch 0][rank 2]" });
            setting_data.Add(new object[] { 3579, 1, "Min_write_window [ch 0][rank 3]" });
            setting_data.Add(new object[] { 3580, 1, "Min_write_window [ch 1][rank 0]" });
            setting_data.Add(new object[] { 3581, 1, "Min_write_window [ch 1][rank 1]" });
            setting_data.Add(new object[] { 3582, 1, "Min_write_window [ch 1][rank 2]" });
            setting_data.Add(new object[] { 3583, 1, "Min_write_window [ch 1][rank 3]" });

            string head = "Byte,Bit,Symbol,Value,Description";
            // One slot for each table entry. The three loops write disjoint ranges: flags at 0 to
            // 14, driving fields after bit_data.Count(), and settings after both. A slot that a
            // loop skips stays null.
            string[] content = new string[bit_data.Count() + driving_data.Count() + setting_data.Count()];

            int bit_offset = 3584;
            int bit_size = 18;
            byte[] word = new byte[2];
            // The flag word is the two bytes at 3584 + 18 = 3602. BitConverter reads them in the
            // machine's byte order, which is little-endian on usual Windows hardware.
            Array.Copy(buffer, bit_offset + bit_size, word, 0, 2);
            UInt16 word_value = UInt16.Parse(BitConverter.ToUInt16(word, 0).ToString());
            for (int index = 0; index < bit_data.Count(); index++)
            {
                UInt16 bit = UInt16.Parse(bit_data[index][0].ToString());
                string symbol = (string)bit_data[index][1];
                // The Byte column prints bit_size in hex (0x12), not an absolute offset. A bit
                // reports "1" only when it is set. For example, word_value 0x0005 gives "1" for
                // CLE_DV_EN and WE_DV_EN and "0" for every other flag.
                content[index] =
                    string.Format("0x{0:X2},{1},{2},{3},disable/enable", 
                    bit_size, bit, symbol, ((word_value & (1 << bit)) == (1 << bit)) ? "1" : "0");
            }

            for (int index = 0; index < driving_data.Count(); index++)
            {
                UInt16 offset = UInt16.Parse(driving_data[index][0].ToString());
                UInt16 size = UInt16.Parse(driving_data[index][1].ToString());
                string symbol = (string)driving_data[index][2];
                string description = "unknown";
                // The zeroed 8-byte scratch buffer lets ToUInt64 zero-extend a short field. A
                // single byte 0x08 becomes 8, which the first group below maps to "25 ohm".
                byte[] value = new byte[8];
                Array.Clear(value, 0, 8);
                Array.Copy(buffer, bit_offset + offset, value, 0, size);
                UInt64 value_ulong = BitConverter.ToUInt64(value, 0);

                // Each branch is a lookup for one group of offsets. A value that is not listed
                // keeps the "unknown" description.
                if (offset == 20 || offset == 21 || offset == 22 || offset == 23 || offset == 24 || offset == 25)
                {
                    if (value_ulong == 0)
                        description = "50 ohm";
                    else if (value_ulong == 4)
                        description = "35 ohm";
                    else if (value_ulong == 8)
                        description = "25 ohm";
                    else if (value_ulong == 12)
                        description = "18 ohm";
                }
                else if (offset == 26 || offset == 27 || offset == 28)
                {
                    if (value_ulong == 0)
                        description = "50 ohm";
                    else if (value_ulong == 1)
                        description = "35 ohm";
                    else if (value_ulong == 2)
                        description = "28 ohm";
                    else if (value_ulong == 3)
                        description = "23 ohm";
                }
                else if (offset == 29 || offset == 30 || offset == 31)
                {
                    if (value_ulong == 0)
                        description = "50 ohm";
                    else if (value_ulong == 1)
                        description = "35 ohm";
                    else if (value_ulong == 2)
                        description = "25 ohm";
                    else if (value_ulong == 3)
                        description = "21 ohm";
                }
                else if (offset == 32)
                {
                    if (value_ulong == 0)
                        description = "150 ohm";
                    else if (value_ulong == 1)
                        description = "100 ohm";
                    else if (value_ulong == 2)
                        description = "75 ohm";
                    else if (value_ulong == 3)
                        description = "50 ohm";
                }
                else if (offset == 33)
                {
                    // The nand_drv meaning depends on the flash id. In the first id group only
                    // even codes are mapped, while B16 and B17 use codes 0 to 3. Any other id
                    // leaves every value as "unknown".
                    if (flash_id == "A19" || flash_id == "T15" || flash_id == "A1908" || flash_id == "B2" || flash_id == "B3" || flash_id == "B4")
                    {
                        if (value_ulong == 2)
                            description = "under driving (50ohm)";
                        else if (value_ulong == 4)
                            description = "default (35ohm)";
                        else if (value_ulong == 6)
                            description = "over driving (25ohm)";
                    }
                    else if (flash_id == "B16" || flash_id == "B17")
                    {
                        if (value_ulong == 0)
                            description = "not support";
                        else if (value_ulong == 1)
                            description = "over driving (25 ohm)";
                        else if (value_ulong == 2)
                            description = "default (35 ohm)";
                        else if (value_ulong == 3)
                            description = "under driving (50 ohm)";
                    }
                }
                else if (offset == 34)
                {
                    if (value_ulong == 0)
                        description = "disable";
                    else if (value_ulong == 1)
                        description = "150 ohm";
                    else if (value_ulong == 2)
                        description = "100 ohm";
                    else if (value_ulong == 3)
                        description = "75 ohm";
                    else if (value_ulong == 4)
                        description = "50 ohm";
                }

                // The Bit column is left empty. The printed offset is relative to bit_offset (for
                // example 0x14 for PAD_CLE_DV), unlike the absolute offsets in the settings rows.
                content[bit_data.Count() + index] =
                    string.Format("0x{0:X2},,{1},0x{2:X2},{3}",
                    offset, symbol, value_ulong, description);
            }

            for (int index = 0; index < setting_data.Count(); index++)
            {
                UInt16 offset = UInt16.Parse(setting_data[index][0].ToString());
                UInt16 size = UInt16.Parse(setting_data[index][1].ToString());
                string symbol = (string)setting_data[index][2];
                if (symbol == "Reserved")
                {
                    // A Reserved row always prints the value 0 and does not read the buffer.
                    content[bit_data.Count() + driving_data.Count() + index] = string.Format("0x{0:X2},{1},{2},0x{3:X2}", offset, size, symbol, 0);
                    continue;
                }
                else if( symbol == "DDR Parameter" || symbol == "DDR Window Parameter")
                {
                    // The two large blocks are written as comma-joined hex bytes. Because the rows
                    // are CSV, each byte lands in its own column, so DDR Parameter spreads over
                    // 256 columns.
                    string readable = "";
                    for (int index1 = 0; index1 < size; index1++)
                    {
                        // Offsets here are absolute. DDR Window Parameter reads buffer[3360]
                        // through buffer[3539].
                        readable += string.Format("0x{0:X2}", buffer[offset + index1]);
                        if (index1 != size - 1)
                        {
                            readable += ",";
                        }
                    }

                    content[bit_data.Count() + driving_data.Count() + index] =
                    string.Format("0x{0:X2},{1},{2},{3}",
                    offset, size, symbol, readable);
                    continue;
                }

                // value variable is 8 bytes long.
                if (size > 8)
                    continue;

                // Of the entries that reach this point, none is larger than 4 bytes, so the size
                // guard above does not skip any of them. A 2-byte field such as DDR Size at 3074
                // uses buffer[3074] as its low byte and buffer[3075] as its high byte.
                byte[] value = new byte[8];
                System.Array.Clear(value, 0, 8);
                Array.Copy(buffer, offset, value, 0, size);

                content[bit_data.Count() + driving_data.Count() + index] =
                    string.Format("0x{0:X2},{1},{2},0x{3:X2}",
                    offset, size, symbol, BitConverter.ToUInt64(value, 0));            
            }

            // WriteAllText creates or truncates the file and writes the header first, so the
            // appended rows always follow it. If the append fails, the file may already contain
            // the header alone.
            try
            {
                File.WriteAllText(file_path, head + "\r\n");
                File.AppendAllLines(file_path, content);
            }
            catch (Exception ex)
            {
                // The error is shown to the user and the method returns normally, so callers
                // cannot tell that the save failed.
                MessageBox.Show("Save ID Page Fail, " + ex.ToString());
            }
        }
        #endregion

        #region List Bad Block 5012
        /// <summary>
        /// Writes one CSV row for each flash slot that holds any counter data.
        /// Common.Byte_To_Struct builds the header from the buffer.
        /// </summary>
        public static void List_bad_Block_5012(string file_path, byte[] bad_block_buffer, uint bad_block_size)
        {
            LIST_BAD_BLOCK_HEADER_5012 header = new LIST_BAD_BLOCK_HEADER_5012();
            header = Common.Byte_To_Struct<LIST_BAD_BLOCK_HEADER_5012>(bad_block_buffer);

            List<string> content_bug = new List<string>();
            // Reads exactly 64 slots, so bad_block_count must hold at least 64 entries. A slot is
            // skipped only when all four counters are 0xffff, which serves as the empty marker.
            for (int index = 0; index < 64; index++)
            {                
                if (header.bad_block_count[index].early_bad != 0xffff
                    || header.bad_block_count[index].read_fail != 0xffff
                    || header.bad_block_count[index].program_fail != 0xffff
                    || header.bad_block_count[index].erase_fail != 0xffff)
                {
                    // The counters are printed in decimal, so an empty marker next to real data
                    // appears as 65535. For example, slot 5 with three early bad blocks and no
                    // other data gives "5,3,65535,65535,65535".
                    content_bug.Add(
                        index.ToString() + ","
                        + header.bad_block_count[index].early_bad + ","
                        + header.bad_block_count[index].read_fail + ","
                        + header.bad_block_count[index].program_fail + ","
                        + header.bad_block_count[index].erase_fail);
                }
            }

            try
            {
                File.WriteAllText(file_path, "Flash,Early,Read,program,Erase\r\n");
                File.AppendAllLines(file_path, content_bug);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Save List Bad Block Fail, " + ex.ToString());
            }
        }
        #endregion

        #region Erase Count 5019
        /// <summary>
        /// The block count comes from the SYSTEM_INFO_5013 layout. The erase count buffer is read
        /// as consecutive 4-byte records, one for each block.
        /// </summary>
        public static void Erase_Count_5019(string file_path, byte[] system_info_buffer, byte[] erase_count_buffer, uint erase_count_size)
        {
            var system_info = Common.Byte_To_Struct<SYSTEM_INFO_5013>(system_info_buffer);
            List<string> content = new List<string>();
            // The three unit counts are summed and then cast to ushort, which wraps the total
            // modulo 65536. For example, 40000 + 30000 + 0 gives 4464 blocks.
            var block_count = (uint)(ushort)(system_info.Sector0_Info.uwTotalD1UnitNum 
                                     + system_info.Sector0_Info.uwTotalD3SLCUnitNum 
                                     + system_info.Sector0_Info.uwTotalD3TLCUnitNum);
            // erase_count_buffer must hold at least block_count * 4 bytes. Indexing runs outside
            // the try block, so a short buffer throws to the caller instead of showing a message
            // box.
            for (int index = 0; index < block_count; index++)
            {
                uint size = 0;
                // Assembles each record little-endian whatever the machine's byte order. For
                // example, bytes 0x40 0x00 0x00 0x00 give 0x40, and shifting right by 6 gives an
                // erase count of 1.
                for (int i = 0; i < 4; i++)
                {
                    size += (uint)erase_count_buffer[index * 4 + i] << (i * 8);
                }
                // bit 6 up to 29 as erase count.
                size = (size >> 6) & 0xffffff;
                // Each row is the block index and its erase count, both in decimal.
                content.Add(index + "," + size);
            }

            try
            {
                // The header is written before any rows, and a write failure is reported by
                // message box just like the other exports.
                File.WriteAllText(file_path, "VB Number, Erase Count\r\n");
                File.AppendAllLines(file_path, content);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Save Erase Count Fail, " + ex.ToString());
            }
        }
        #endregion
    }
}
