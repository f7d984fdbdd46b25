/*
 * Converts one binary system-information record into a three-column CSV text file with the header
 * "Sector, Description, Value". The raw buffer is mapped once onto a SYSTEM_INFO_5012 struct. The
 * struct's nested sections are then read in a fixed order, and each field becomes one text row in
 * a local string array, placed by a shared running index. That array is then written to disk after
 * the header line, and a write failure is reported in a message box instead of being thrown.
 * Nothing is kept between calls, so each call stands alone and rewrites the whole target file.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Text;
namespace fae_tool
{
    unsafe partial class Parse
    {
        /// <summary>
        /// Takes the destination path and the raw record bytes and returns nothing; success or
        /// failure shows only in the file and in a possible dialog. It works in three stages: map
        /// the bytes to the struct, build the rows, then write them. Only the write stage is inside
        /// a try block. An exception raised while mapping or while building rows goes to the
        /// caller, and in that case nothing is written.
        /// </summary>
        public static void System_Info_5012(string file_path, byte[] system_info_buffer)
        {
            SYSTEM_INFO_5012 system_info_sys_5012 = new SYSTEM_INFO_5012();
            // Every row below reads fields from this one struct value, never from
            // system_info_buffer directly. Any change to the byte layout therefore has to be made
            // in the SYSTEM_INFO_5012 definition, not in this method.
            system_info_sys_5012 = Common.Byte_To_Struct<SYSTEM_INFO_5012>(system_info_buffer);
            // Every row is stored with x[i++], so rows appear in the file in exactly the order the
            // statements run. Moving a statement moves its row. After the last statement i equals
            // 582: 162 rows in sector 0, 69 in sector 1, 97 in sector 3, 124 in sector 4, 13 in
            // sector 5, 53 in sector 6 and 64 in sector 7.
            int i = 0;
            // The array has a fixed capacity of 2000 rows and only indexes 0 to 581 are filled, so
            // 1418 slots stay null. AppendAllLines later writes the whole array, and each null
            // slot comes out as an empty line after the real rows. Adding more than 2000 rows in
            // total would throw IndexOutOfRangeException before anything is written.
            String[] x = new string[2000];

            // Each row has the form "sector, label, 0x" followed by the value. ToString("X") gives
            // uppercase hex with no leading zeros. For example, a flash_ce_number of 4 gives the
            // row "0, flash_ce_number, 0x4", and a value of 255 would print as 0xFF. Sector 0
            // covers every field of common_info0_content, through to its integrity word.
            x[i++] = "0, flash_ce_number, 0x" + system_info_sys_5012.common_info0_content.flash_config_content.flash_ce_number.ToString("X");
            x[i++] = "0, flash_channel_number, 0x" + system_info_sys_5012.common_info0_content.flash_config_content.flash_channel_number.ToString("X");
            x[i++] = "0, flash_bank_number, 0x" + system_info_sys_5012.common_info0_content.flash_config_content.flash_bank_number.ToString("X");
            x[i++] = "0, flash_maker_code, 0x" + system_info_sys_5012.common_info0_content.flash_config_content.flash_maker_code.ToString("X");
            // The fields whose names contain ascii go through ToString("X") like every other
            // number. A byte holding 0x41 therefore appears as 0x41 in the Value column, not as a
            // character.
            x[i++] = "0, flash_process_ascii1, 0x" + system_info_sys_5012.common_info0_content.flash_config_content.flash_process_ascii1.ToString("X");
            x[i++] = "0, flash_process_ascii2, 0x" + system_info_sys_5012.common_info0_content.flash_config_content.flash_process_ascii2.ToString("X");
            x[i++] = "0, flash_process_numeric, 0x" + system_info_sys_5012.common_info0_content.flash_config_content.flash_process_numeric.ToString("X");
            x[i++] = "0, flash_process_ascii3, 0x" + system_info_sys_5012.common_info0_content.flash_config_content.flash_process_ascii3.ToString("X");
            x[i++] = "0, bit_per_cell, 0x" + system_info_sys_5012.common_info0_content.flash_config_content.bit_per_cell.ToString("X");
            x[i++] = "0, page_size, 0x" + system_info_sys_5012.common_info0_content.flash_config_content.page_size.ToString("X");
            x[i++] = "0, page_number_per_block, 0x" + system_info_sys_5012.common_info0_content.flash_config_content.page_number_per_block.ToString("X");
            x[i++] = "0, physical_block_number_per_ce, 0x" + system_info_sys_5012.common_info0_content.flash_config_content.physical_block_number_per_ce.ToString("X");
            x[i++] = "0, physical_block_size, 0x" + system_info_sys_5012.common_info0_content.flash_config_content.physical_block_size.ToString("X");
            x[i++] = "0, die_number_per_ce, 0x" + system_info_sys_5012.common_info0_content.flash_config_content.die_number_per_ce.ToString("X");
            x[i++] = "0, plane_number_support, 0x" + system_info_sys_5012.common_info0_content.flash_config_content.plane_number_support.ToString("X");
            x[i++] = "0, pseudo_plane, 0x" + system_info_sys_5012.common_info0_content.flash_config_content.pseudo_plane.ToString("X");
            x[i++] = "0, transfer_mode_support, 0x" + system_info_sys_5012.common_info0_content.flash_config_content.transfer_mode_support.ToString("X");
            x[i++] = "0, flash_no_support, 0x" + system_info_sys_5012.common_info0_content.flash_config_content.flash_no_support.ToString("X");
            x[i++] = "0, physical_boundary_per_die, 0x" + system_info_sys_5012.common_info0_content.flash_config_content.physical_boundary_per_die.ToString("X");
            // The Description text is the string literal, not the member name, and here the two
            // differ: the literal says flash_no_support_byte_1 while the member is
            // flash_no_support_1. Renaming a member leaves the CSV unchanged, and editing a
            // literal changes the CSV without touching the struct.
            x[i++] = "0, flash_no_support_byte_1, 0x" + system_info_sys_5012.common_info0_content.flash_config_content.flash_no_support_1.ToString("X");
            x[i++] = "0, flash_no_support_byte_2, 0x" + system_info_sys_5012.common_info0_content.flash_config_content.flash_no_support_2.ToString("X");
            x[i++] = "0, ce_bitmap, 0x" + system_info_sys_5012.common_info0_content.flash_config_content.ce_bitmap.ToString("X");
            // From here the rows read flash_setting_content. The sector column still says 0, so
            // the CSV does not mark where one subsection ends and the next begins; only the row
            // order shows it.
            x[i++] = "0, ldpc_ecc_mode, 0x" + system_info_sys_5012.common_info0_content.flash_setting_content.ldpc_ecc_mode.ToString("X");
            x[i++] = "0, plane_number_enable, 0x" + system_info_sys_5012.common_info0_content.flash_setting_content.plane_number_enable.ToString("X");
            x[i++] = "0, transfer_mode_enable, 0x" + system_info_sys_5012.common_info0_content.flash_setting_content.transfer_mode_enable.ToString("X");
            x[i++] = "0, vb_shift, 0x" + system_info_sys_5012.common_info0_content.flash_setting_content.vb_shift.ToString("X");
            x[i++] = "0, total_vb_list_size, 0x" + system_info_sys_5012.common_info0_content.flash_setting_content.total_vb_list_size.ToString("X");
            x[i++] = "0, total_vb, 0x" + system_info_sys_5012.common_info0_content.flash_setting_content.total_vb.ToString("X");
            x[i++] = "0, logical_block_number, 0x" + system_info_sys_5012.common_info0_content.flash_setting_content.logical_block_number.ToString("X");
            x[i++] = "0, logical_blcok_size, 0x" + system_info_sys_5012.common_info0_content.flash_setting_content.logical_blcok_size.ToString("X");
            x[i++] = "0, physical_block_number_per_lb, 0x" + system_info_sys_5012.common_info0_content.flash_setting_content.physical_block_number_per_lb.ToString("X");
            x[i++] = "0, d1_p2l_size_vb, 0x" + system_info_sys_5012.common_info0_content.flash_setting_content.d1_p2l_size_vb.ToString("X");
            x[i++] = "0, d2_d3_p2l_size_vb, 0x" + system_info_sys_5012.common_info0_content.flash_setting_content.d2_d3_p2l_size_vb.ToString("X");
            x[i++] = "0, total_l2p_size, 0x" + system_info_sys_5012.common_info0_content.flash_setting_content.total_l2p_size.ToString("X");
            x[i++] = "0, total_bucket_number, 0x" + system_info_sys_5012.common_info0_content.flash_setting_content.total_bucket_number.ToString("X");
            // The system_setting_content rows start here, again under sector 0. Each field keeps
            // its own row and is formatted with plain "X", so widths vary from row to row.
            x[i++] = "0, cpu_clock, 0x" + system_info_sys_5012.common_info0_content.system_setting_content.cpu_clock.ToString("X");
            x[i++] = "0, sys_clock, 0x" + system_info_sys_5012.common_info0_content.system_setting_content.sys_clock.ToString("X");
            x[i++] = "0, security_ip_clock, 0x" + system_info_sys_5012.common_info0_content.system_setting_content.security_ip_clock.ToString("X");
            x[i++] = "0, rd_clk_ref, 0x" + system_info_sys_5012.common_info0_content.system_setting_content.rd_clk_ref.ToString("X");
            x[i++] = "0, wr_clk_ref, 0x" + system_info_sys_5012.common_info0_content.system_setting_content.wr_clk_ref.ToString("X");
            x[i++] = "0, ddr_clock, 0x" + system_info_sys_5012.common_info0_content.system_setting_content.ddr_clock.ToString("X");
            x[i++] = "0, ddr_bit_width, 0x" + system_info_sys_5012.common_info0_content.system_setting_content.ddr_bit_width.ToString("X");
            x[i++] = "0, ddr_rank_number, 0x" + system_info_sys_5012.common_info0_content.system_setting_content.ddr_rank_number.ToString("X");
            x[i++] = "0, ddr_rank_size, 0x" + system_info_sys_5012.common_info0_content.system_setting_content.ddr_rank_size.ToString("X");
            x[i++] = "0, ddr_type, 0x" + system_info_sys_5012.common_info0_content.system_setting_content.ddr_type.ToString("X");
            // The literal says ddr_rank0_bitmap while the member read is ddr_rank_bitmap, another
            // place where the output label and the struct name differ.
            x[i++] = "0, ddr_rank0_bitmap, 0x" + system_info_sys_5012.common_info0_content.system_setting_content.ddr_rank_bitmap.ToString("X");
            x[i++] = "0, ddr_total_size, 0x" + system_info_sys_5012.common_info0_content.system_setting_content.ddr_total_size.ToString("X");
            x[i++] = "0, ce_semaphore_number, 0x" + system_info_sys_5012.common_info0_content.system_setting_content.ce_semaphore_number.ToString("X");
            x[i++] = "0, write_buffer_size, 0x" + system_info_sys_5012.common_info0_content.system_setting_content.write_buffer_size.ToString("X");
            // mp_capability is a byte array, read here by BitConverter.ToUInt64 as its first 8
            // bytes in the machine's byte order, which is little-endian on x86 and x64. For
            // example, bytes 01 00 00 00 00 00 00 00 print as 0x1. The array needs at least 8
            // bytes, or ToUInt64 throws outside the try block.
            x[i++] = "0, mp_capability, 0x" + BitConverter.ToUInt64(system_info_sys_5012.common_info0_content.system_setting_content.mp_capability, 0).ToString("X");
            // The version_record_content rows start here. Each field prints as its raw number in
            // hex, and the previous compile time is split into four separate hour, day, month and
            // year rows.
            x[i++] = "0, burner_version_used, 0x" + system_info_sys_5012.common_info0_content.version_record_content.burner_version_used.ToString("X");
            x[i++] = "0, rdt_version_used, 0x" + system_info_sys_5012.common_info0_content.version_record_content.rdt_version_used.ToString("X");
            x[i++] = "0, previous_fw_version, 0x" + system_info_sys_5012.common_info0_content.version_record_content.previous_fw_version.ToString("X");
            x[i++] = "0, previous_fw_compile_time_hour, 0x" + system_info_sys_5012.common_info0_content.version_record_content.previous_fw_compile_time_hour.ToString("X");
            x[i++] = "0, previous_fw_compile_time_day, 0x" + system_info_sys_5012.common_info0_content.version_record_content.previous_fw_compile_time_day.ToString("X");
            x[i++] = "0, previous_fw_compile_time_month, 0x" + system_info_sys_5012.common_info0_content.version_record_content.previous_fw_compile_time_month.ToString("X");
            x[i++] = "0, previous_fw_compile_time_year, 0x" + system_info_sys_5012.common_info0_content.version_record_content.previous_fw_compile_time_year.ToString("X");
            x[i++] = "0, burner_version_required, 0x" + system_info_sys_5012.common_info0_content.version_record_content.burner_version_required.ToString("X");
            // chip_id is read the same way as mp_capability but formatted with "X16", so it is
            // always padded to 16 hex digits. For example, a value of 0x1234 prints as
            // 0x0000000000001234. Tools that compare chip_id rows can rely on this fixed width.
            x[i++] = "0, chip_id, 0x" + BitConverter.ToUInt64(system_info_sys_5012.common_info0_content.version_record_content.chip_id, 0).ToString("X16");
            x[i++] = "0, fw_assert_code, 0x" + system_info_sys_5012.common_info0_content.version_record_content.fw_assert_code.ToString("X");
            x[i++] = "0, fw_errcondition, 0x" + system_info_sys_5012.common_info0_content.version_record_content.fw_errcondition.ToString("X");
            // table_address_content gives eight code block copies, numbered 0 to 7. Each copy
            // takes two rows, ce first and then pblock, and copies appear in ascending order.
            x[i++] = "0, code_block_copy0_addr_ce, 0x" + system_info_sys_5012.common_info0_content.table_address_content.code_block_copy0_addr_ce.ToString("X");
            x[i++] = "0, code_block_copy0_addr_pblock, 0x" + system_info_sys_5012.common_info0_content.table_address_content.code_block_copy0_addr_pblock.ToString("X");
            x[i++] = "0, code_block_copy1_addr_ce, 0x" + system_info_sys_5012.common_info0_content.table_address_content.code_block_copy1_addr_ce.ToString("X");
            x[i++] = "0, code_block_copy1_addr_pblock, 0x" + system_info_sys_5012.common_info0_content.table_address_content.code_block_copy1_addr_pblock.ToString("X");
            x[i++] = "0, code_block_copy2_addr_ce, 0x" + system_info_sys_5012.common_info0_content.table_address_content.code_block_copy2_addr_ce.ToString("X");
            x[i++] = "0, code_block_copy2_addr_pblock, 0x" + system_info_sys_5012.common_info0_content.table_address_content.code_block_copy2_addr_pblock.ToString("X");
            x[i++] = "0, code_block_copy3_addr_ce, 0x" + system_info_sys_5012.common_info0_content.table_address_content.code_block_copy3_addr_ce.ToString("X");
            x[i++] = "0, code_block_copy3_addr_pblock, 0x" + system_info_sys_5012.common_info0_content.table_address_content.code_block_copy3_addr_pblock.ToString("X");
            x[i++] = "0, code_block_copy4_addr_ce, 0x" + system_info_sys_5012.common_info0_content.table_address_content.code_block_copy4_addr_ce.ToString("X");
            x[i++] = "0, code_block_copy4_addr_pblock, 0x" + system_info_sys_5012.common_info0_content.table_address_content.code_block_copy4_addr_pblock.ToString("X");
            x[i++] = "0, code_block_copy5_addr_ce, 0x" + system_info_sys_5012.common_info0_content.table_address_content.code_block_copy5_addr_ce.ToString("X");
            x[i++] = "0, code_block_copy5_addr_pblock, 0x" + system_info_sys_5012.common_info0_content.table_address_content.code_block_copy5_addr_pblock.ToString("X");
            x[i++] = "0, code_block_copy6_addr_ce, 0x" + system_info_sys_5012.common_info0_content.table_address_content.code_block_copy6_addr_ce.ToString("X");
            x[i++] = "0, code_block_copy6_addr_pblock, 0x" + system_info_sys_5012.common_info0_content.table_address_content.code_block_copy6_addr_pblock.ToString("X");
            x[i++] = "0, code_block_copy7_addr_ce, 0x" + system_info_sys_5012.common_info0_content.table_address_content.code_block_copy7_addr_ce.ToString("X");
            x[i++] = "0, code_block_copy7_addr_pblock, 0x" + system_info_sys_5012.common_info0_content.table_address_content.code_block_copy7_addr_pblock.ToString("X");
            // The two-copy table locations follow in pairs, copy0 then copy1 for each kind, and
            // end with the single index0 and vb_list entries. All of them print as unpadded hex.
            x[i++] = "0, root_copy0_pca, 0x" + system_info_sys_5012.common_info0_content.table_address_content.root_copy0_pca.ToString("X");
            x[i++] = "0, root_copy1_pca, 0x" + system_info_sys_5012.common_info0_content.table_address_content.root_copy1_pca.ToString("X");
            x[i++] = "0, bbm_copy0_pca, 0x" + system_info_sys_5012.common_info0_content.table_address_content.bbm_copy0_pca.ToString("X");
            x[i++] = "0, bbm_copy1_pca, 0x" + system_info_sys_5012.common_info0_content.table_address_content.bbm_copy1_pca.ToString("X");
            x[i++] = "0, ph_copy0_pca, 0x" + system_info_sys_5012.common_info0_content.table_address_content.ph_copy0_pca.ToString("X");
            x[i++] = "0, ph_copy1_pca, 0x" + system_info_sys_5012.common_info0_content.table_address_content.ph_copy1_pca.ToString("X");
            x[i++] = "0, coredump_copy0_pca, 0x" + system_info_sys_5012.common_info0_content.table_address_content.coredump_copy0_pca.ToString("X");
            x[i++] = "0, coredump_copy1_pca, 0x" + system_info_sys_5012.common_info0_content.table_address_content.coredump_copy1_pca.ToString("X");
            x[i++] = "0, index0_pca, 0x" + system_info_sys_5012.common_info0_content.table_address_content.index0_pca.ToString("X");
            x[i++] = "0, vb_list_pca, 0x" + system_info_sys_5012.common_info0_content.table_address_content.vb_list_pca.ToString("X");
            // ddr_conf_content lists five zones, each written base first and then size. Note that
            // the dbuf zones further down write size before base, so code that pairs these rows
            // must handle each group separately.
            x[i++] = "0, ddr_zone1_base, 0x" + system_info_sys_5012.common_info0_content.ddr_conf_content.ddr_zone1_base.ToString("X");
            x[i++] = "0, ddr_zone1_size, 0x" + system_info_sys_5012.common_info0_content.ddr_conf_content.ddr_zone1_size.ToString("X");
            x[i++] = "0, ddr_zone2_base, 0x" + system_info_sys_5012.common_info0_content.ddr_conf_content.ddr_zone2_base.ToString("X");
            x[i++] = "0, ddr_zone2_size, 0x" + system_info_sys_5012.common_info0_content.ddr_conf_content.ddr_zone2_size.ToString("X");
            x[i++] = "0, ddr_zone3_base, 0x" + system_info_sys_5012.common_info0_content.ddr_conf_content.ddr_zone3_base.ToString("X");
            x[i++] = "0, ddr_zone3_size, 0x" + system_info_sys_5012.common_info0_content.ddr_conf_content.ddr_zone3_size.ToString("X");
            x[i++] = "0, ddr_zone4_base, 0x" + system_info_sys_5012.common_info0_content.ddr_conf_content.ddr_zone4_base.ToString("X");
            x[i++] = "0, ddr_zone4_size, 0x" + system_info_sys_5012.common_info0_content.ddr_conf_content.ddr_zone4_size.ToString("X");
            x[i++] = "0, ddr_zone5_base, 0x" + system_info_sys_5012.common_info0_content.ddr_conf_content.ddr_zone5_base.ToString("X");
            x[i++] = "0, ddr_zone5_size, 0x" + system_info_sys_5012.common_info0_content.ddr_conf_content.ddr_zone5_size.ToString("X");
            // These four rows decode the first two bytes of each array as UTF-8 text and put the
            // text after the literal "0x". The Value is therefore the stored characters, not a hex
            // rendering of a number. For example, bytes 0x31 0x32 become "0x12". Each array needs
            // at least two bytes, or GetString throws before the file is written.
            x[i++] = "0, fw_internal_version_hour, 0x" + Encoding.UTF8.GetString(system_info_sys_5012.common_info0_content.system_status_log_content.fw_internal_version_hour, 0, 2);
            x[i++] = "0, fw_internal_version_date, 0x" + Encoding.UTF8.GetString(system_info_sys_5012.common_info0_content.system_status_log_content.fw_internal_version_date, 0, 2);
            x[i++] = "0, fw_internal_version_month, 0x" + Encoding.UTF8.GetString(system_info_sys_5012.common_info0_content.system_status_log_content.fw_internal_version_month, 0, 2);
            x[i++] = "0, fw_internal_version_year, 0x" + Encoding.UTF8.GetString(system_info_sys_5012.common_info0_content.system_status_log_content.fw_internal_version_year, 0, 2);

            // The numeric system_status_log_content rows continue from here. They are counters and
            // status codes printed as hex, in the order the statements appear.
            x[i++] = "0, disk_init_fail, 0x" + system_info_sys_5012.common_info0_content.system_status_log_content.disk_init_fail.ToString("X");
            x[i++] = "0, disk_hw_status, 0x" + system_info_sys_5012.common_info0_content.system_status_log_content.disk_hw_status.ToString("X");
            x[i++] = "0, write_protect, 0x" + system_info_sys_5012.common_info0_content.system_status_log_content.write_protect.ToString("X");
            x[i++] = "0, ftl_err_path, 0x" + system_info_sys_5012.common_info0_content.system_status_log_content.ftl_err_path.ToString("X");
            x[i++] = "0, hardware_initial_error, 0x" + system_info_sys_5012.common_info0_content.system_status_log_content.hardware_initial_error.ToString("X");
            x[i++] = "0, fw_code_update_count, 0x" + system_info_sys_5012.common_info0_content.system_status_log_content.fw_code_update_count.ToString("X");
            x[i++] = "0, security_state, 0x" + system_info_sys_5012.common_info0_content.system_status_log_content.security_state.ToString("X");
            x[i++] = "0, gpio_state, 0x" + system_info_sys_5012.common_info0_content.system_status_log_content.gpio_state.ToString("X");
            x[i++] = "0, pfail_unfinished_cnt, 0x" + system_info_sys_5012.common_info0_content.system_status_log_content.pfail_unfinished_cnt.ToString("X");
            x[i++] = "0, pfail_trim_discard_cnt, 0x" + system_info_sys_5012.common_info0_content.system_status_log_content.pfail_trim_discard_cnt.ToString("X");
            x[i++] = "0, pcap_runtime_error_count, 0x" + system_info_sys_5012.common_info0_content.system_status_log_content.pcap_runtime_error_count.ToString("X");
            x[i++] = "0, power_cycle_count, 0x" + system_info_sys_5012.common_info0_content.system_status_log_content.power_cycle_count.ToString("X");
            x[i++] = "0, abnormal_power_cycle_count, 0x" + system_info_sys_5012.common_info0_content.system_status_log_content.abnormal_power_cycle_count.ToString("X");
            x[i++] = "0, fw_internal_power_cycle_count, 0x" + system_info_sys_5012.common_info0_content.system_status_log_content.fw_internal_power_cycle_count.ToString("X");
            x[i++] = "0, power_on_time, 0x" + system_info_sys_5012.common_info0_content.system_status_log_content.power_on_time.ToString("X");
            x[i++] = "0, pcap_init_error_count, 0x" + system_info_sys_5012.common_info0_content.system_status_log_content.pcap_init_error_count.ToString("X");
            x[i++] = "0, flash_ip_reset_count, 0x" + system_info_sys_5012.common_info0_content.system_status_log_content.flash_ip_reset_count.ToString("X");
            x[i++] = "0, host_e3d_err_count, 0x" + system_info_sys_5012.common_info0_content.system_status_log_content.host_e3d_err_count.ToString("X");
            x[i++] = "0, flash_e3d_err_count, 0x" + system_info_sys_5012.common_info0_content.system_status_log_content.flash_e3d_err_count.ToString("X");
            x[i++] = "0, ddr_ecc_err_count, 0x" + system_info_sys_5012.common_info0_content.system_status_log_content.ddr_ecc_err_count.ToString("X");
            x[i++] = "0, dbuf_ecc_err_count, 0x" + system_info_sys_5012.common_info0_content.system_status_log_content.dbuf_ecc_err_count.ToString("X");
            // The garbage-collection trigger counters and block rates come in groups: table, d1,
            // d2_d3 and dynamic d1. Each field is its own row, and rates are printed as their raw
            // stored number in hex.
            x[i++] = "0, gc_table_trigger_count, 0x" + system_info_sys_5012.common_info0_content.system_status_log_content.gc_table_trigger_count.ToString("X");
            x[i++] = "0, d1_gc_data_trigger_count, 0x" + system_info_sys_5012.common_info0_content.system_status_log_content.d1_gc_data_trigger_count.ToString("X");
            x[i++] = "0, d2_d3_gc_data_trigger_count, 0x" + system_info_sys_5012.common_info0_content.system_status_log_content.d2_d3_gc_data_trigger_count.ToString("X");
            x[i++] = "0, dynamic_d1_gc_data_trigger_count, 0x" + system_info_sys_5012.common_info0_content.system_status_log_content.dynamic_d1_gc_data_trigger_count.ToString("X");
            x[i++] = "0, d1_gc_block_rate_of_data, 0x" + system_info_sys_5012.common_info0_content.system_status_log_content.d1_gc_block_rate_of_data.ToString("X");
            x[i++] = "0, d2_d3_gc_block_rate_of_data, 0x" + system_info_sys_5012.common_info0_content.system_status_log_content.d2_d3_gc_block_rate_of_data.ToString("X");
            x[i++] = "0, dynamic_d1_gc_block_rate_of_data, 0x" + system_info_sys_5012.common_info0_content.system_status_log_content.dynamic_d1_gc_block_rate_of_data.ToString("X");
            x[i++] = "0, vendor_aes_set_key_status, 0x" + system_info_sys_5012.common_info0_content.system_status_log_content.vendor_aes_set_key_status.ToString("X");
            x[i++] = "0, axi_err_slave, 0x" + system_info_sys_5012.common_info0_content.system_status_log_content.axi_err_slave.ToString("X");
            x[i++] = "0, axi_err_zone, 0x" + system_info_sys_5012.common_info0_content.system_status_log_content.axi_err_zone.ToString("X");
            // The wear-leveling fields come as check count, trigger count and block rate, first
            // for d1 and then for d2_d3, giving six rows in that fixed order.
            x[i++] = "0, d1_wear_leveling_check_count, 0x" + system_info_sys_5012.common_info0_content.system_status_log_content.d1_wear_leveling_check_count.ToString("X");
            x[i++] = "0, d1_wear_leveling_trigger_count, 0x" + system_info_sys_5012.common_info0_content.system_status_log_content.d1_wear_leveling_trigger_count.ToString("X");
            x[i++] = "0, d1_wear_leveling_block_rate, 0x" + system_info_sys_5012.common_info0_content.system_status_log_content.d1_wear_leveling_block_rate.ToString("X");
            x[i++] = "0, d2_d3_wear_leveling_check_count, 0x" + system_info_sys_5012.common_info0_content.system_status_log_content.d2_d3_wear_leveling_check_count.ToString("X");
            x[i++] = "0, d2_d3_wear_leveling_trigger_count, 0x" + system_info_sys_5012.common_info0_content.system_status_log_content.d2_d3_wear_leveling_trigger_count.ToString("X");
            x[i++] = "0, d2_d3_wear_leveling_block_rate, 0x" + system_info_sys_5012.common_info0_content.system_status_log_content.d2_d3_wear_leveling_block_rate.ToString("X");
            x[i++] = "0, vuc_protect_mode, 0x" + system_info_sys_5012.common_info0_content.system_status_log_content.vuc_protect_mode.ToString("X");
            x[i++] = "0, vuc_protect_state, 0x" + system_info_sys_5012.common_info0_content.system_status_log_content.vuc_protect_state.ToString("X");
            x[i++] = "0, code_sign_satus, 0x" + system_info_sys_5012.common_info0_content.system_status_log_content.code_sign_satus.ToString("X");
            // This row has no "0x" prefix, and its value is the first four bytes decoded as UTF-8
            // text. Zero bytes decode to NUL characters and are written into the file as they are,
            // so a viewer may show the field as blank or cut short.
            x[i++] = "0, code_sign_key_id, " + Encoding.UTF8.GetString(system_info_sys_5012.common_info0_content.system_status_log_content.code_sign_key_id, 0, 4);
            x[i++] = "0, vuc_protect_secure_key_index, 0x" + system_info_sys_5012.common_info0_content.system_status_log_content.vuc_protect_secure_key_index.ToString("X");
            // sub_version decodes 4 bytes, ic_version 6, fw_version 8 and fw_version_minor 2. Each
            // count is a minimum length for its array; a shorter array makes GetString throw
            // ArgumentOutOfRangeException outside the try block.
            x[i++] = "0, sub_version, " + Encoding.UTF8.GetString(system_info_sys_5012.common_info0_content.system_status_log_content.sub_version, 0, 4);
            x[i++] = "0, ic_version, " + Encoding.UTF8.GetString(system_info_sys_5012.common_info0_content.system_status_log_content.ic_version, 0, 6);
            // The two iteration fields between the text rows are numbers and keep the "0x" hex
            // format.
            x[i++] = "0, ic_hardware_iteration, 0x" + system_info_sys_5012.common_info0_content.system_status_log_content.ic_hardware_iteration.ToString("X");
            x[i++] = "0, ic_bootcode_iteration, 0x" + system_info_sys_5012.common_info0_content.system_status_log_content.ic_bootcode_iteration.ToString("X");
            x[i++] = "0, fw_version, " + Encoding.UTF8.GetString(system_info_sys_5012.common_info0_content.system_status_log_content.fw_version, 0, 8);
            x[i++] = "0, fw_version_minor, " + Encoding.UTF8.GetString(system_info_sys_5012.common_info0_content.system_status_log_content.fw_version_minor, 0, 2);
            // dbuf_conf lists six zones, each written size first and then base, the reverse of the
            // ddr zone order above.
            x[i++] = "0, dbuf_zone1_size, 0x" + system_info_sys_5012.common_info0_content.dbuf_conf.dbuf_zone1_size.ToString("X");
            x[i++] = "0, dbuf_zone1_base, 0x" + system_info_sys_5012.common_info0_content.dbuf_conf.dbuf_zone1_base.ToString("X");
            x[i++] = "0, dbuf_zone2_size, 0x" + system_info_sys_5012.common_info0_content.dbuf_conf.dbuf_zone2_size.ToString("X");
            x[i++] = "0, dbuf_zone2_base, 0x" + system_info_sys_5012.common_info0_content.dbuf_conf.dbuf_zone2_base.ToString("X");
            x[i++] = "0, dbuf_zone3_size, 0x" + system_info_sys_5012.common_info0_content.dbuf_conf.dbuf_zone3_size.ToString("X");
            x[i++] = "0, dbuf_zone3_base, 0x" + system_info_sys_5012.common_info0_content.dbuf_conf.dbuf_zone3_base.ToString("X");
            x[i++] = "0, dbuf_zone4_size, 0x" + system_info_sys_5012.common_info0_content.dbuf_conf.dbuf_zone4_size.ToString("X");
            x[i++] = "0, dbuf_zone4_base, 0x" + system_info_sys_5012.common_info0_content.dbuf_conf.dbuf_zone4_base.ToString("X");
            x[i++] = "0, dbuf_zone5_size, 0x" + system_info_sys_5012.common_info0_content.dbuf_conf.dbuf_zone5_size.ToString("X");
            x[i++] = "0, dbuf_zone5_base, 0x" + system_info_sys_5012.common_info0_content.dbuf_conf.dbuf_zone5_base.ToString("X");
            x[i++] = "0, dbuf_zone6_size, 0x" + system_info_sys_5012.common_info0_content.dbuf_conf.dbuf_zone6_size.ToString("X");
            x[i++] = "0, dbuf_zone6_base, 0x" + system_info_sys_5012.common_info0_content.dbuf_conf.dbuf_zone6_base.ToString("X");
            // The integrity word closes sector 0. Each section read in this method ends with its
            // own integrity word row, and here these values are only printed; nothing in the
            // method compares them with anything.
            x[i++] = "0, intergrity_word, 0x" + system_info_sys_5012.common_info0_content.intergrity_word.ToString("X");

            // Sector 1 begins with flash_status_log_content inside common_info1_content. Most
            // counters come as a _d1 row followed by a _d2_d3 row, and each row's label matches
            // its member name.
            x[i++] = "1, max_erase_count_d1, 0x" + system_info_sys_5012.common_info1_content.flash_status_log_content.max_erase_count_d1.ToString("X");
            x[i++] = "1, max_erase_count_d2_d3, 0x" + system_info_sys_5012.common_info1_content.flash_status_log_content.max_erase_count_d2_d3.ToString("X");
            x[i++] = "1, average_erase_count_d1, 0x" + system_info_sys_5012.common_info1_content.flash_status_log_content.average_erase_count_d1.ToString("X");
            x[i++] = "1, average_erase_count_d2_d3, 0x" + system_info_sys_5012.common_info1_content.flash_status_log_content.average_erase_count_d2_d3.ToString("X");
            x[i++] = "1, min_erase_count_d1, 0x" + system_info_sys_5012.common_info1_content.flash_status_log_content.min_erase_count_d1.ToString("X");
            x[i++] = "1, min_erase_count_d2_d3, 0x" + system_info_sys_5012.common_info1_content.flash_status_log_content.min_erase_count_d2_d3.ToString("X");
            x[i++] = "1, total_flash_erase_count_d1, 0x" + system_info_sys_5012.common_info1_content.flash_status_log_content.total_flash_erase_count_d1.ToString("X");
            x[i++] = "1, total_flash_erase_count_d2_d3, 0x" + system_info_sys_5012.common_info1_content.flash_status_log_content.total_flash_erase_count_d2_d3.ToString("X");
            x[i++] = "1, total_flash_program_count_d1, 0x" + system_info_sys_5012.common_info1_content.flash_status_log_content.total_flash_program_count_d1.ToString("X");
            x[i++] = "1, total_flash_program_count_d2_d3, 0x" + system_info_sys_5012.common_info1_content.flash_status_log_content.total_flash_program_count_d2_d3.ToString("X");
            x[i++] = "1, total_flash_read_count, 0x" + system_info_sys_5012.common_info1_content.flash_status_log_content.total_flash_read_count.ToString("X");
            x[i++] = "1, total_flash_write_count, 0x" + system_info_sys_5012.common_info1_content.flash_status_log_content.total_flash_write_count.ToString("X");
            x[i++] = "1, read_flash_unc_retry_ok_count_d1, 0x" + system_info_sys_5012.common_info1_content.flash_status_log_content.read_flash_unc_retry_ok_count_d1.ToString("X");
            x[i++] = "1, read_flash_unc_retry_ok_count_d2_d3, 0x" + system_info_sys_5012.common_info1_content.flash_status_log_content.read_flash_unc_retry_ok_count_d2_d3.ToString("X");
            x[i++] = "1, read_flash_unc_retry_fail_count_d1, 0x" + system_info_sys_5012.common_info1_content.flash_status_log_content.read_flash_unc_retry_fail_count_d1.ToString("X");
            x[i++] = "1, read_flash_unc_retry_fail_count_d2_d3, 0x" + system_info_sys_5012.common_info1_content.flash_status_log_content.read_flash_unc_retry_fail_count_d2_d3.ToString("X");
            x[i++] = "1, raid_ecc_recovery_ok_count_d1, 0x" + system_info_sys_5012.common_info1_content.flash_status_log_content.raid_ecc_recovery_ok_count_d1.ToString("X");
            x[i++] = "1, raid_ecc_recovery_ok_count_d2_d3, 0x" + system_info_sys_5012.common_info1_content.flash_status_log_content.raid_ecc_recovery_ok_count_d2_d3.ToString("X");
            x[i++] = "1, raid_ecc_recovery_fail_count_d1, 0x" + system_info_sys_5012.common_info1_content.flash_status_log_content.raid_ecc_recovery_fail_count_d1.ToString("X");
            x[i++] = "1, raid_ecc_recovery_fail_count_d2_d3, 0x" + system_info_sys_5012.common_info1_content.flash_status_log_content.raid_ecc_recovery_fail_count_d2_d3.ToString("X");
            x[i++] = "1, logical_good_block_count_d1, 0x" + system_info_sys_5012.common_info1_content.flash_status_log_content.logical_good_block_count_d1.ToString("X");
            x[i++] = "1, logical_good_block_count_d2_d3, 0x" + system_info_sys_5012.common_info1_content.flash_status_log_content.logical_good_block_count_d2_d3.ToString("X");
            // The early and later bad block totals are single rows with no d1 or d2_d3 split,
            // unlike the counters around them.
            x[i++] = "1, total_early_bad_physical_block_count, 0x" + system_info_sys_5012.common_info1_content.flash_status_log_content.total_early_bad_physical_block_count.ToString("X");
            x[i++] = "1, total_later_bad_physical_block_count, 0x" + system_info_sys_5012.common_info1_content.flash_status_log_content.total_later_bad_physical_block_count.ToString("X");
            x[i++] = "1, total_read_fail_block_count_d1, 0x" + system_info_sys_5012.common_info1_content.flash_status_log_content.total_read_fail_block_count_d1.ToString("X");
            x[i++] = "1, total_read_fail_block_count_d2_d3, 0x" + system_info_sys_5012.common_info1_content.flash_status_log_content.total_read_fail_block_count_d2_d3.ToString("X");
            x[i++] = "1, toal_program_fail_block_count_d1, 0x" + system_info_sys_5012.common_info1_content.flash_status_log_content.toal_program_fail_block_count_d1.ToString("X");
            x[i++] = "1, total_program_fail_block_count_d2_d3, 0x" + system_info_sys_5012.common_info1_content.flash_status_log_content.total_program_fail_block_count_d2_d3.ToString("X");
            x[i++] = "1, total_erase_fail_block_count_d1, 0x" + system_info_sys_5012.common_info1_content.flash_status_log_content.total_erase_fail_block_count_d1.ToString("X");
            x[i++] = "1, total_erase_fail_block_count_d2_d3, 0x" + system_info_sys_5012.common_info1_content.flash_status_log_content.total_erase_fail_block_count_d2_d3.ToString("X");
            x[i++] = "1, raid_ecc_entry, 0x" + system_info_sys_5012.common_info1_content.flash_status_log_content.raid_ecc_entry.ToString("X");
            x[i++] = "1, read_disturb_count, 0x" + system_info_sys_5012.common_info1_content.flash_status_log_content.read_disturb_count.ToString("X");
            x[i++] = "1, flash_max_pecycle, 0x" + system_info_sys_5012.common_info1_content.flash_status_log_content.flash_max_pecycle.ToString("X");
            x[i++] = "1, revoked_vb_number, 0x" + system_info_sys_5012.common_info1_content.flash_status_log_content.revoked_vb_number.ToString("X");
            x[i++] = "1, acceptable_revoked_vb_number, 0x" + system_info_sys_5012.common_info1_content.flash_status_log_content.acceptable_revoked_vb_number.ToString("X");
            x[i++] = "1, total_flash_physical_blk_erase_count_d1, 0x" + system_info_sys_5012.common_info1_content.flash_status_log_content.total_flash_physical_blk_erase_count_d1.ToString("X");
            x[i++] = "1, total_flash_physical_blk_erase_count_d2_d3, 0x" + system_info_sys_5012.common_info1_content.flash_status_log_content.total_flash_physical_blk_erase_count_d2_d3.ToString("X");
            // The timeout and error bitmap fields print as unpadded hex. In a bitmap printed this
            // way, bit n set shows as the hex value 1 shifted left by n; for example, bits 0 and 2
            // give 0x5.
            x[i++] = "1, timeout_error, 0x" + system_info_sys_5012.common_info1_content.flash_status_log_content.timeout_error.ToString("X");
            x[i++] = "1, err_ce_bitmap, 0x" + system_info_sys_5012.common_info1_content.flash_status_log_content.err_ce_bitmap.ToString("X");
            x[i++] = "1, err_ch_bitmap, 0x" + system_info_sys_5012.common_info1_content.flash_status_log_content.err_ch_bitmap.ToString("X");
            x[i++] = "1, current_average_erase_count_d1, 0x" + system_info_sys_5012.common_info1_content.flash_status_log_content.current_average_erase_count_d1.ToString("X");
            x[i++] = "1, current_average_erase_count_d2_d3, 0x" + system_info_sys_5012.common_info1_content.flash_status_log_content.current_average_erase_count_d2_d3.ToString("X");

            // thermal_log_content rows follow. "X" formats the bit pattern, so if a field has a
            // signed type, a negative value prints as two's-complement digits; for example, an
            // sbyte of -1 would print as 0xFF.
            x[i++] = "1, max_temp_this_life, 0x" + system_info_sys_5012.common_info1_content.thermal_log_content.max_temp_this_life.ToString("X");
            x[i++] = "1, min_temp_this_life, 0x" + system_info_sys_5012.common_info1_content.thermal_log_content.min_temp_this_life.ToString("X");
            x[i++] = "1, max_temp_this_pwr_on, 0x" + system_info_sys_5012.common_info1_content.thermal_log_content.max_temp_this_pwr_on.ToString("X");
            x[i++] = "1, min_temp_this_pwr_on, 0x" + system_info_sys_5012.common_info1_content.thermal_log_content.min_temp_this_pwr_on.ToString("X");
            x[i++] = "1, link_up_temp, 0x" + system_info_sys_5012.common_info1_content.thermal_log_content.link_up_temp.ToString("X");
            x[i++] = "1, tmt_trigger_count, 0x" + system_info_sys_5012.common_info1_content.thermal_log_content.tmt_trigger_count.ToString("X");
            x[i++] = "1, tmt_trigger_times_sec, 0x" + system_info_sys_5012.common_info1_content.thermal_log_content.tmt_trigger_times_sec.ToString("X");

            // pfail_info starts with three scalar counters and then two rows from the array
            // last_power_cycle_count_of_pfail_unfinished.
            x[i++] = "1, pfail_force_gc_cnt, 0x" + system_info_sys_5012.common_info1_content.pfail_info.pfail_force_gc_cnt.ToString("X");
            x[i++] = "1, pfail_vb_uecc_cnt, 0x" + system_info_sys_5012.common_info1_content.pfail_info.pfail_vb_uecc_cnt.ToString("X");
            x[i++] = "1, pfail_vb_empty_cnt, 0x" + system_info_sys_5012.common_info1_content.pfail_info.pfail_vb_empty_cnt.ToString("X");
            // Elements 0 and 1 are written by hand, and the index is joined to the label with no
            // space (…unfinished0). The loop sections further down put a space before the index
            // instead. The array needs at least two elements.
            x[i++] = "1, last_power_cycle_count_of_pfail_unfinished0, 0x" + system_info_sys_5012.common_info1_content.pfail_info.last_power_cycle_count_of_pfail_unfinished[0].ToString("X");
            x[i++] = "1, last_power_cycle_count_of_pfail_unfinished1, 0x" + system_info_sys_5012.common_info1_content.pfail_info.last_power_cycle_count_of_pfail_unfinished[1].ToString("X");

            // drive_info gives six scalar rows: the maximum value and VUC buffer fields, then host
            // read, host write and background read counts.
            x[i++] = "1, maximum_pca_value, 0x" + system_info_sys_5012.common_info1_content.drive_info.maximum_pca_value.ToString("X");
            x[i++] = "1, vuc_buffer_base, 0x" + system_info_sys_5012.common_info1_content.drive_info.vuc_buffer_base.ToString("X");
            x[i++] = "1, vuc_buffer_size, 0x" + system_info_sys_5012.common_info1_content.drive_info.vuc_buffer_size.ToString("X");
            x[i++] = "1, host_read_count, 0x" + system_info_sys_5012.common_info1_content.drive_info.host_read_count.ToString("X");
            x[i++] = "1, host_write_count, 0x" + system_info_sys_5012.common_info1_content.drive_info.host_write_count.ToString("X");
            x[i++] = "1, background_read_count, 0x" + system_info_sys_5012.common_info1_content.drive_info.background_read_count.ToString("X");
            // efuse_bank8_current is printed as four 8-byte words taken at offsets 24, 16, 8 and
            // 0, each padded to 16 hex digits, and joined in that order into a 64-digit value. On
            // a little-endian machine this is the 32-byte array read as one little-endian number.
            // For example, if byte 0 is 0x01 and all other bytes are zero, the row ends in 63
            // zeros and a final 1. The array must hold at least 32 bytes.
            x[i++] = "1, efuse_bank8_current, 0x" + BitConverter.ToUInt64(system_info_sys_5012.common_info1_content.efuse_bank8_current, 24).ToString("X16") + BitConverter.ToUInt64(system_info_sys_5012.common_info1_content.efuse_bank8_current, 16).ToString("X16") + BitConverter.ToUInt64(system_info_sys_5012.common_info1_content.efuse_bank8_current, 8).ToString("X16") + BitConverter.ToUInt64(system_info_sys_5012.common_info1_content.efuse_bank8_current, 0).ToString("X16");
            // efuse_bank8_expect uses exactly the same offsets and padding as the current row, so
            // the two values line up digit for digit when set side by side.
            x[i++] = "1, efuse_bank8_expect, 0x" + BitConverter.ToUInt64(system_info_sys_5012.common_info1_content.efuse_bank8_expect, 24).ToString("X16") + BitConverter.ToUInt64(system_info_sys_5012.common_info1_content.efuse_bank8_expect, 16).ToString("X16") + BitConverter.ToUInt64(system_info_sys_5012.common_info1_content.efuse_bank8_expect, 8).ToString("X16") + BitConverter.ToUInt64(system_info_sys_5012.common_info1_content.efuse_bank8_expect, 0).ToString("X16");

            // ther_ctrl_info gives three rows: the temperature, the internal temperature and
            // tmt_maximum_ce.
            x[i++] = "1, temperature, 0x" + system_info_sys_5012.common_info1_content.ther_ctrl_info.temperature.ToString("X");
            x[i++] = "1, internal_temperature, 0x" + system_info_sys_5012.common_info1_content.ther_ctrl_info.internal_temperature.ToString("X");
            x[i++] = "1, tmt_maximum_ce, 0x" + system_info_sys_5012.common_info1_content.ther_ctrl_info.tmt_maximum_ce.ToString("X");

            // pmic_configure_info gives three rows in a fixed channel order: ch4 first, then ch3,
            // then ch1.
            x[i++] = "1, ch4_ddr_io, 0x" + system_info_sys_5012.common_info1_content.pmic_configure_info.ch4_ddr_io.ToString("X");
            x[i++] = "1, ch3_flash_io, 0x" + system_info_sys_5012.common_info1_content.pmic_configure_info.ch3_flash_io.ToString("X");
            x[i++] = "1, ch1_flash_core, 0x" + system_info_sys_5012.common_info1_content.pmic_configure_info.ch1_flash_core.ToString("X");

            // The integrity word closes sector 1. The row count for this sector is 69.
            x[i++] = "1, integrity_word, 0x" + system_info_sys_5012.common_info1_content.integrity_word.ToString("X");

            // Sector 3 comes from nand_info0_content and holds three per-index arrays. Each array
            // gives 32 rows, with index j joined to the label by a space. The loop bound of 32 is
            // fixed in code, so each array needs at least 32 elements, or the loop throws outside
            // the try block.
            for (int j = 0; j < 32; j++)
            {
                // For example, j = 5 with a stored value of 10 gives the row "3,
                // cex_total_read_retry_flow_execution_count 5, 0xA".
                x[i++] = "3, cex_total_read_retry_flow_execution_count " + j.ToString() + ", 0x" + system_info_sys_5012.nand_info0_content.cex_total_read_retry_flow_execution_count[j].ToString("X");
            }

            for (int j = 0; j < 32; j++)
            {
                x[i++] = "3, cex_total_read_scuess_count_before_dps " + j.ToString() + ", 0x" + system_info_sys_5012.nand_info0_content.cex_total_read_scuess_count_before_dps[j].ToString("X");
            }

            // The third 32-row block is written last. Since it follows the two before it, its row
            // for index j sits 64 rows after the first array's row for the same j.
            for (int j = 0; j < 32; j++)
            {
                x[i++] = "3, cex_total_read_scuess_count_after_dps " + j.ToString() + ", 0x" + system_info_sys_5012.nand_info0_content.cex_total_read_scuess_count_after_dps[j].ToString("X");
            }

            // The integrity word of sector 3 comes after the 96 array rows and brings the sector
            // to 97 rows.
            x[i++] = "3, integrity_word, 0x" + system_info_sys_5012.nand_info0_content.integrity_word.ToString("X");

            // Sector 4 comes from nand_info1_content. It begins with three more 32-element arrays,
            // labelled and indexed the same way as in sector 3.
            for (int j = 0; j < 32; j++)
            {
                x[i++] = "4, cex_tota_raid_recovery_flow_execution_count " + j.ToString() + ", 0x" + system_info_sys_5012.nand_info1_content.cex_tota_raid_recovery_flow_execution_count[j].ToString("X");
            }

            for (int j = 0; j < 32; j++)
            {
                x[i++] = "4, cex_total_soft_bit_retry_count " + j.ToString() + ", 0x" + system_info_sys_5012.nand_info1_content.cex_total_soft_bit_retry_count[j].ToString("X");
            }

            for (int j = 0; j < 32; j++)
            {
                x[i++] = "4, cex_total_hard_bit_retry_count " + j.ToString() + ", 0x" + system_info_sys_5012.nand_info1_content.cex_total_hard_bit_retry_count[j].ToString("X");
            }

            // The scalar counters in sector 4 each get one row. The naming pairs succ and fail
            // rows for the nor, hb and sb retry kinds.
            x[i++] = "4, tlc_read_fail, 0x" + system_info_sys_5012.nand_info1_content.tlc_read_fail.ToString("X");
            x[i++] = "4, slc_read_fail, 0x" + system_info_sys_5012.nand_info1_content.slc_read_fail.ToString("X");
            x[i++] = "4, nor_retry_succ, 0x" + system_info_sys_5012.nand_info1_content.nor_retry_succ.ToString("X");
            x[i++] = "4, hb_retry_succ, 0x" + system_info_sys_5012.nand_info1_content.hb_retry_succ.ToString("X");
            x[i++] = "4, sb_retry_succ, 0x" + system_info_sys_5012.nand_info1_content.sb_retry_succ.ToString("X");
            x[i++] = "4, nor_retry_fail, 0x" + system_info_sys_5012.nand_info1_content.nor_retry_fail.ToString("X");
            x[i++] = "4, hb_retry_fail, 0x" + system_info_sys_5012.nand_info1_content.hb_retry_fail.ToString("X");
            x[i++] = "4, sb_retry_fail, 0x" + system_info_sys_5012.nand_info1_content.sb_retry_fail.ToString("X");
            x[i++] = "4, recc_nor_corr_succ, 0x" + system_info_sys_5012.nand_info1_content.recc_nor_corr_succ.ToString("X");
            x[i++] = "4, recc_nor_corr_fail, 0x" + system_info_sys_5012.nand_info1_content.recc_nor_corr_fail.ToString("X");
            x[i++] = "4, recc_ers_corr_succ, 0x" + system_info_sys_5012.nand_info1_content.recc_ers_corr_succ.ToString("X");
            x[i++] = "4, spr_inv, 0x" + system_info_sys_5012.nand_info1_content.spr_inv.ToString("X");
            x[i++] = "4, lca_cmp_fail, 0x" + system_info_sys_5012.nand_info1_content.lca_cmp_fail.ToString("X");
            x[i++] = "4, read_empty, 0x" + system_info_sys_5012.nand_info1_content.read_empty.ToString("X");
            x[i++] = "4, nor_prog_fail, 0x" + system_info_sys_5012.nand_info1_content.nor_prog_fail.ToString("X");
            x[i++] = "4, nor_erase_fail, 0x" + system_info_sys_5012.nand_info1_content.nor_erase_fail.ToString("X");
            x[i++] = "4, spd_prog_fail, 0x" + system_info_sys_5012.nand_info1_content.spd_prog_fail.ToString("X");
            x[i++] = "4, spd_erase_fail, 0x" + system_info_sys_5012.nand_info1_content.spd_erase_fail.ToString("X");
            x[i++] = "4, recc_cor_empty_page, 0x" + system_info_sys_5012.nand_info1_content.recc_cor_empty_page.ToString("X");
            x[i++] = "4, recc_cor_zero_page, 0x" + system_info_sys_5012.nand_info1_content.recc_cor_zero_page.ToString("X");
            // recc_ers_corr_fail is written element by element for indexes 0 to 4, with each index
            // joined to the label without a space. The array must hold at least five elements.
            x[i++] = "4, recc_ers_corr_fail0, 0x" + system_info_sys_5012.nand_info1_content.recc_ers_corr_fail[0].ToString("X");
            x[i++] = "4, recc_ers_corr_fail1, 0x" + system_info_sys_5012.nand_info1_content.recc_ers_corr_fail[1].ToString("X");
            x[i++] = "4, recc_ers_corr_fail2, 0x" + system_info_sys_5012.nand_info1_content.recc_ers_corr_fail[2].ToString("X");
            x[i++] = "4, recc_ers_corr_fail3, 0x" + system_info_sys_5012.nand_info1_content.recc_ers_corr_fail[3].ToString("X");
            x[i++] = "4, recc_ers_corr_fail4, 0x" + system_info_sys_5012.nand_info1_content.recc_ers_corr_fail[4].ToString("X");
            x[i++] = "4, max_retry_list, 0x" + system_info_sys_5012.nand_info1_content.max_retry_list.ToString("X");
            x[i++] = "4, e3d_err_cnt, 0x" + system_info_sys_5012.nand_info1_content.e3d_err_cnt.ToString("X");
            // The integrity word closes sector 4, which ends with 124 rows.
            x[i++] = "4, integrity_word, 0x" + system_info_sys_5012.nand_info1_content.integrity_word.ToString("X");

            // Sector 5 comes from nand_info2_content: two clock rows, one ODT row and nine
            // pad-driving rows, then the integrity word, for 13 rows in all.
            x[i++] = "5, flashclock_read, 0x" + system_info_sys_5012.nand_info2_content.flashclock_read.ToString("X");
            x[i++] = "5, flashclock_write, 0x" + system_info_sys_5012.nand_info2_content.flashclock_write.ToString("X");
            x[i++] = "5, pad_odt, 0x" + system_info_sys_5012.nand_info2_content.pad_odt.ToString("X");
            x[i++] = "5, pad_driving_ale, 0x" + system_info_sys_5012.nand_info2_content.pad_driving_ale.ToString("X");
            x[i++] = "5, pad_driving_cle, 0x" + system_info_sys_5012.nand_info2_content.pad_driving_cle.ToString("X");
            x[i++] = "5, pad_driving_we, 0x" + system_info_sys_5012.nand_info2_content.pad_driving_we.ToString("X");
            x[i++] = "5, pad_driving_re, 0x" + system_info_sys_5012.nand_info2_content.pad_driving_re.ToString("X");
            x[i++] = "5, pad_driving_dqs, 0x" + system_info_sys_5012.nand_info2_content.pad_driving_dqs.ToString("X");
            x[i++] = "5, pad_driving_data, 0x" + system_info_sys_5012.nand_info2_content.pad_driving_data.ToString("X");
            x[i++] = "5, pad_driving_frdy, 0x" + system_info_sys_5012.nand_info2_content.pad_driving_frdy.ToString("X");
            x[i++] = "5, pad_driving_wp, 0x" + system_info_sys_5012.nand_info2_content.pad_driving_wp.ToString("X");
            x[i++] = "5, pad_driving_ce, 0x" + system_info_sys_5012.nand_info2_content.pad_driving_ce.ToString("X");
            x[i++] = "5, integrity_word, 0x" + system_info_sys_5012.nand_info2_content.integrity_word.ToString("X");


            // Sector 6 comes from ddr_info_content. The loop bounds are fixed in code: 16
            // write-window entries, then 8 read-window entries. Each array needs at least that
            // many elements.
            for (int j = 0; j < 16; j++)
            {
                x[i++] = "6, ddr_write_window " + j.ToString() + ", 0x" + system_info_sys_5012.ddr_info_content.ddr_write_window[j].ToString("X");
            }

            for (int j = 0; j < 8; j++)
            {
                x[i++] = "6, ddr_read_window " + j.ToString() + ", 0x" + system_info_sys_5012.ddr_info_content.ddr_read_window[j].ToString("X");
            }

            // The single initial error code row sits between the window rows and the two short
            // arrays below.
            x[i++] = "6, ddr_initial_error_code, 0x" + system_info_sys_5012.ddr_info_content.ddr_initial_error_code.ToString("X");


            // ddr_iprd gives three rows and ddr_training_error_type gives four, each labelled with
            // a space and the index, as in the loops above.
            for (int j = 0; j < 3; j++)
            {
                x[i++] = "6, ddr_iprd " + j.ToString() + ", 0x" + system_info_sys_5012.ddr_info_content.ddr_iprd[j].ToString("X");
            }
            for (int j = 0; j < 4; j++)
            {
                x[i++] = "6, ddr_training_error_type " + j.ToString() + ", 0x" + system_info_sys_5012.ddr_info_content.ddr_training_error_type[j].ToString("X");
            }

            // The remaining ddr_info_content scalars each get one row, in statement order, ending
            // with the integrity word at 53 rows for the sector.
            x[i++] = "6, geofence_area_bitmap, 0x" + system_info_sys_5012.ddr_info_content.geofence_area_bitmap.ToString("X");
            x[i++] = "6, data_op, 0x" + system_info_sys_5012.ddr_info_content.data_op.ToString("X");
            x[i++] = "6, geofence_vb_cnt, 0x" + system_info_sys_5012.ddr_info_content.geofence_vb_cnt.ToString("X");
            x[i++] = "6, total_data_vc, 0x" + system_info_sys_5012.ddr_info_content.total_data_vc.ToString("X");
            x[i++] = "6, d2_d3_physical_blk_erase_count, 0x" + system_info_sys_5012.ddr_info_content.d2_d3_physical_blk_erase_count.ToString("X");
            x[i++] = "6, svn_revision, 0x" + system_info_sys_5012.ddr_info_content.svn_revision.ToString("X");
            x[i++] = "6, rrt_NAND, 0x" + system_info_sys_5012.ddr_info_content.rrt_NAND.ToString("X");
            x[i++] = "6, rrt_Design_Rule, 0x" + system_info_sys_5012.ddr_info_content.rrt_Design_Rule.ToString("X");
            x[i++] = "6, rrt_Mode, 0x" + system_info_sys_5012.ddr_info_content.rrt_Mode.ToString("X");
            x[i++] = "6, rrt_Die, 0x" + system_info_sys_5012.ddr_info_content.rrt_Die.ToString("X");
            x[i++] = "6, rrt_NAND_Type, 0x" + system_info_sys_5012.ddr_info_content.rrt_NAND_Type.ToString("X");
            x[i++] = "6, rrt_Version, 0x" + system_info_sys_5012.ddr_info_content.rrt_Version.ToString("X");
            x[i++] = "6, nand_retry_flow_ver, 0x" + system_info_sys_5012.ddr_info_content.nand_retry_flow_ver.ToString("X");
            x[i++] = "6, downloaded_rrt, 0x" + system_info_sys_5012.ddr_info_content.downloaded_rrt.ToString("X");
            x[i++] = "6, pad_drive_dq0, 0x" + system_info_sys_5012.ddr_info_content.pad_drive_dq0.ToString("X");
            x[i++] = "6, pad_drive_dq1, 0x" + system_info_sys_5012.ddr_info_content.pad_drive_dq1.ToString("X");
            x[i++] = "6, pad_odt_dq0, 0x" + system_info_sys_5012.ddr_info_content.pad_odt_dq0.ToString("X");
            x[i++] = "6, pad_odt_dq1, 0x" + system_info_sys_5012.ddr_info_content.pad_odt_dq1.ToString("X");
            x[i++] = "6, pad_cca, 0x" + system_info_sys_5012.ddr_info_content.pad_cca.ToString("X");
            x[i++] = "6, pad_cck, 0x" + system_info_sys_5012.ddr_info_content.pad_cck.ToString("X");
            x[i++] = "6, integrity_word, 0x" + system_info_sys_5012.ddr_info_content.integrity_word.ToString("X");


            // Sector 7 holds 64 rows, one for each element of
            // fw_upgrade_history_info_content.version. Each row decodes the first 8 bytes of that
            // element's fw_version as UTF-8 text and has no "0x" prefix. For example, j = 0 gives
            // "7, old_firmware_version 0, " followed by the text. Unused entries made of zero
            // bytes come out as eight NUL characters.
            for (int j = 0; j < 64; j++)
            {
                x[i++] = "7, old_firmware_version " + j.ToString() + ", " + Encoding.UTF8.GetString(system_info_sys_5012.fw_upgrade_history_info_content.version[j].fw_version, 0, 8);
            }

            // Only the two file operations are guarded. Failures in mapping the buffer or building
            // rows happen before this point and reach the caller.
            try
            {
                // WriteAllText creates the file or replaces its contents with just the header. It
                // must run before the append; in the other order, it would wipe out the rows.
                File.WriteAllText(file_path, "Sector, Description, Value\r\n");
                // AppendAllLines writes every slot of x, each followed by a line break. The 582
                // filled rows come first, and each of the 1418 null slots becomes an empty line.
                // Both calls use their default UTF-8 encoding.
                File.AppendAllLines(file_path, x);
            }
            catch (Exception err)
            {
                // err.ToString() shows the exception type, message and stack trace. Afterwards the
                // method returns normally, so the caller cannot tell that the save failed. If the
                // header was written and the append then failed, the file may hold only the header
                // or only part of the rows.
                MessageBox.Show("Save System Info Fail, " + err.ToString());
            }
        }
    }
}
