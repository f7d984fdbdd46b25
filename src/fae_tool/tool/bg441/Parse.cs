/*
 * Reads a raw INFOBLOCK_5012 byte buffer and writes it out as a comma-separated text file with one
 * row per setting. Infoblock_5012 maps the buffer onto the INFOBLOCK_5012 struct through
 * Common.Byte_To_Struct. It then walks the struct's nested groups in a fixed order, writing each
 * field as a "group, name, value" string into a 1000-slot array indexed by a running counter.
 * Numbers print as uppercase hex with a 0x prefix, fixed-length byte arrays are decoded as UTF-8
 * text, and two arrays go through Common.ByteArrayToString. The header is written first and the
 * rows appended after it; write errors are shown in a message box rather than thrown.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace fae_tool {
    partial class Parse{

        /// <summary>
        /// Static and returning nothing, so a caller learns of a failed save only through the
        /// message box. Any existing content at file_path is replaced. Exceptions raised before the
        /// try block, while decoding the buffer or building rows, are not caught here and reach the
        /// caller.
        /// </summary>
        static public void Infoblock_5012(string file_path, byte[] infoblock_buffer) {
             //INFOBLOCK_5012
            INFOBLOCK_5012 infoblock_5012 = new INFOBLOCK_5012();
            // The decoded struct is the only data read below. Each group number that starts a row
            // matches one nested member, in this order: 0 common, 1 common2, 2 nvme1, 3 nvme2, 4
            // backend, 6 nand, 7 fw_advance.
            infoblock_5012 = Common.Byte_To_Struct<INFOBLOCK_5012>(infoblock_buffer);
            // Capacity is fixed at 1000. The code below fills 446 slots, 0 through 445. A row
            // assigned past slot 999 would throw IndexOutOfRangeException, and because that
            // happens outside the try block it would reach the caller.
            string[] output_string = new string[1000];
            int string_number = 0;
            //ipb_common_setting

            output_string[string_number] = "0, ipb_name, " + System.Text.Encoding.UTF8.GetString(infoblock_5012.common.ipb_name, 0, 6);                                          string_number += 1;
            // The four text rows of group 0 (ipb_name above, then ipb_snumber, ipb_version and
            // ipb_mnumber) decode fixed slices of 6, 20, 8 and 40 bytes. GetString does not stop
            // at a zero byte, so zero padding shows up as NUL characters, and invalid UTF-8 bytes
            // become replacement characters. A source array shorter than its count makes GetString
            // throw ArgumentOutOfRangeException.
            output_string[string_number] = "0, ipb_snumber, " + System.Text.Encoding.UTF8.GetString(infoblock_5012.common.ipb_snumber, 0, 20);                                    string_number += 1;
            output_string[string_number] = "0, ipb_version, " + System.Text.Encoding.UTF8.GetString(infoblock_5012.common.ipb_version, 0, 8);                                     string_number += 1;
            // This is the widest slice, 40 bytes, in slot 3. Values are not quoted, so a comma
            // inside the decoded text becomes an extra field for anything that splits rows on
            // commas.
            output_string[string_number] = "0, ipb_mnumber, " + System.Text.Encoding.UTF8.GetString(infoblock_5012.common.ipb_mnumber, 0, 40);                                    string_number += 1;
            // Numeric rows use ToString("X"), which gives uppercase hex with no zero padding. A
            // value of 10 prints as 0xA and a value of 0 prints as 0x0, whatever the field's
            // width. ipb_interface is slot 4.
            output_string[string_number] = "0, ipb_interface, 0x" + infoblock_5012.common.ipb_interface.ToString("X");                                                            string_number += 1;
            // Each label is a literal string typed next to its field access, so renaming a struct
            // field does not change the label. The label has to be edited by hand to keep the
            // Description column in step with the struct.
            output_string[string_number] = "0, ipll_lbasize, 0x" + infoblock_5012.common.ipll_lbasize.ToString("X");                                                               string_number += 1;
            // ipw_tcg_mbr_size and ipb_tcg_ssc take slots 6 and 7. The hex form hides the field's
            // size, so a two-byte value of 0x0040 still prints as 0x40.
            output_string[string_number] = "0, ipw_tcg_mbr_size, 0x" + infoblock_5012.common.ipw_tcg_mbr_size.ToString("X");                                                       string_number += 1;
            output_string[string_number] = "0, ipb_tcg_ssc, 0x" + infoblock_5012.common.ipb_tcg_ssc.ToString("X");                                                                 string_number += 1;
            // A bit-mask value is printed as one hex number and is not split into separate bits.
            // For example, a value with bits 0 and 3 set prints as 0x9.
            output_string[string_number] = "0, ipb_common_feature_sup, 0x" + infoblock_5012.common.ipb_common_feature_sup.ToString("X");                                            string_number += 1;
            output_string[string_number] = "0, ipb_cid, 0x" + infoblock_5012.common.ipb_cid.ToString("X");                                                                         string_number += 1;
            output_string[string_number] = "0, ipb_wp_select, 0x" + infoblock_5012.common.ipb_wp_select.ToString("X");                                                            string_number += 1;
            output_string[string_number] = "0, ipb_assert_handle, 0x" + infoblock_5012.common.ipb_assert_handle.ToString("X");                                                     string_number += 1;
            // ipb_setting0 through ipb_setting5 fill slots 12 to 17 as six separate rows, each
            // printed whole.
            output_string[string_number] = "0, ipb_setting0, 0x" + infoblock_5012.common.ipb_setting0.ToString("X");                                                               string_number += 1;
            output_string[string_number] = "0, ipb_setting1, 0x" + infoblock_5012.common.ipb_setting1.ToString("X");                                                               string_number += 1;
            output_string[string_number] = "0, ipb_setting2, 0x" + infoblock_5012.common.ipb_setting2.ToString("X");                                                               string_number += 1;
            output_string[string_number] = "0, ipb_setting3, 0x" + infoblock_5012.common.ipb_setting3.ToString("X");                                                               string_number += 1;
            output_string[string_number] = "0, ipb_setting4, 0x" + infoblock_5012.common.ipb_setting4.ToString("X");                                                               string_number += 1;
            output_string[string_number] = "0, ipb_setting5, 0x" + infoblock_5012.common.ipb_setting5.ToString("X");                                                               string_number += 1;
            // The three cp_stage rows take slots 18 to 20, in stage order.
            output_string[string_number] = "0, ipb_cp_stage1, 0x" + infoblock_5012.common.ipb_cp_stage1.ToString("X");                                                             string_number += 1;
            output_string[string_number] = "0, ipb_cp_stage2, 0x" + infoblock_5012.common.ipb_cp_stage2.ToString("X");                                                             string_number += 1;
            output_string[string_number] = "0, ipb_cp_stage3, 0x" + infoblock_5012.common.ipb_cp_stage3.ToString("X");                                                             string_number += 1;
            // The thermal and throttling rows that follow (slots 21 to 31) get no unit conversion.
            // The stored integer is shown as-is in hex, so a stored 80 appears as 0x50.
            output_string[string_number] = "0, ipb_smart_thermal_threshold, 0x" + infoblock_5012.common.ipb_smart_thermal_threshold.ToString("X");                                 string_number += 1;
            output_string[string_number] = "0, ipb_throttling_setting, 0x" + infoblock_5012.common.ipb_throttling_setting.ToString("X");                                           string_number += 1;
            output_string[string_number] = "0, ipb_throttling_check_interval, 0x" + infoblock_5012.common.ipb_throttling_check_interval.ToString("X");                             string_number += 1;
            output_string[string_number] = "0, ipw_tmt1, 0x" + infoblock_5012.common.ipw_tmt1.ToString("X");                                                                      string_number += 1;
            output_string[string_number] = "0, ipw_tmt2, 0x" + infoblock_5012.common.ipw_tmt2.ToString("X");                                                                      string_number += 1;
            output_string[string_number] = "0, ipw_over_threshold, 0x" + infoblock_5012.common.ipw_over_threshold.ToString("X");                                                  string_number += 1;
            output_string[string_number] = "0, ipw_under_threshold, 0x" + infoblock_5012.common.ipw_under_threshold.ToString("X");                                                string_number += 1;
            output_string[string_number] = "0, ipb_hysteresis, 0x" + infoblock_5012.common.ipb_hysteresis.ToString("X");                                                           string_number += 1;
            output_string[string_number] = "0, ipw_lock_temp, 0x" + infoblock_5012.common.ipw_lock_temp.ToString("X");                                                             string_number += 1;
            output_string[string_number] = "0, ipb_tmt_delta1, 0x" + infoblock_5012.common.ipb_tmt_delta1.ToString("X");                                                           string_number += 1;
            output_string[string_number] = "0, ipw_tmt_stable, 0x" + infoblock_5012.common.ipw_tmt_stable.ToString("X");                                                           string_number += 1;
            // The three dl rows, slots 32 to 34, copy each field name letter for letter into the
            // label, spelling included.
            output_string[string_number] = "0, ipb_dl_non_overweite, 0x" + infoblock_5012.common.ipb_dl_non_overweite.ToString("X");                                               string_number += 1;
            output_string[string_number] = "0, ipb_dl_back, 0x" + infoblock_5012.common.ipb_dl_back.ToString("X");                                                                 string_number += 1;
            output_string[string_number] = "0, ipb_dl_white, 0x" + infoblock_5012.common.ipb_dl_white.ToString("X");                                                               string_number += 1;
            output_string[string_number] = "0, ipw_lp_starttime, 0x" + infoblock_5012.common.ipw_lp_starttime.ToString("X");                                                       string_number += 1;
            output_string[string_number] = "0, ipw_max_pecycle, 0x" + infoblock_5012.common.ipw_max_pecycle.ToString("X");                                                         string_number += 1;
            // ipw_info_ver is slot 37 and is printed in the same hex form as the other numeric
            // rows.
            output_string[string_number] = "0, ipw_info_ver, 0x" + infoblock_5012.common.ipw_info_ver.ToString("X");                                                               string_number += 1;
            // Unlike the other group 0 rows, this value has no 0x prefix; its whole text comes
            // from Common.ByteArrayToString. This is the last group 0 row, slot 38, so
            // string_number is 39 after it.
            output_string[string_number] = "0, ipb_tcg_msid, " + Common.ByteArrayToString(infoblock_5012.common.ipb_tcg_msid);                                                     string_number += 1;
            //ipb_common_setting2
            for(int i=0;i< 10;++i) { 
            // Ten rows, labelled ipw_sdk_param_0 through ipw_sdk_param_9, fill slots 39 to 48. The
            // label suffix is the loop index. If ipw_sdk_param had fewer than ten elements, the
            // index would throw IndexOutOfRangeException.
            output_string[string_number] = "1, ipw_sdk_param_"+i+", 0x" + infoblock_5012.common2.ipw_sdk_param[i].ToString("X");                                                  string_number += 1;
            }

            ////apu_setting_t{ }apu_setting
            output_string[string_number] = "1, apu write_cache_mode, 0x" + infoblock_5012.common2.apu_setting.write_cache_mode.ToString("X");                                      string_number += 1;
            // The write_cache_mode row above and the five rows here come from the apu_setting
            // sub-struct of common2 and take slots 49 to 54. Their labels use an "apu " prefix
            // followed by a space, unlike the other rows.
            output_string[string_number] = "1, apu write_cache_zero_en, 0x" + infoblock_5012.common2.apu_setting.write_cache_zero_en.ToString("X");                                string_number += 1;
            output_string[string_number] = "1, apu write_cache_cmd_end_en, 0x" + infoblock_5012.common2.apu_setting.write_cache_cmd_end_en.ToString("X");                          string_number += 1;
            output_string[string_number] = "1, apu fua_settings, 0x" + infoblock_5012.common2.apu_setting.fua_settings.ToString("X");                                             string_number += 1;
            output_string[string_number] = "1, apu sata_miss_read_delay, 0x" + infoblock_5012.common2.apu_setting.sata_miss_read_delay.ToString("X");                              string_number += 1;
            output_string[string_number] = "1, apu write_dly_threshold, 0x" + infoblock_5012.common2.apu_setting.write_dly_threshold.ToString("X");                                string_number += 1;

            // ipb_alloc_split_size is slot 55 and sits between the apu rows and the pre-read rows.
            output_string[string_number] = "1, ipb_alloc_split_size, 0x" + infoblock_5012.common2.ipb_alloc_split_size.ToString("X");                                               string_number += 1;

            // The pre-read rows run from slot 56 (ipb_pre_read_en_num) through slot 75
            // (ipb_pre_read_fix_nsid_3) in source order.
            output_string[string_number] = "1, ipb_pre_read_en_num, 0x" + infoblock_5012.common2.ipb_pre_read_en_num.ToString("X");                                                   string_number += 1;
            output_string[string_number] = "1, ipw_pre_read_break_cnt, 0x" + infoblock_5012.common2.ipw_pre_read_break_cnt.ToString("X");                                             string_number += 1;
            output_string[string_number] = "1, ipb_pre_read_keep_size, 0x" + infoblock_5012.common2.ipb_pre_read_keep_size.ToString("X");                                             string_number += 1;
            output_string[string_number] = "1, ipb_pre_read_msg_size, 0x" + infoblock_5012.common2.ipb_pre_read_msg_size.ToString("X");                                               string_number += 1;
            output_string[string_number] = "1, ipb_pre_read_min_lc_size, 0x" + infoblock_5012.common2.ipb_pre_read_min_lc_size.ToString("X");                                         string_number += 1;
            output_string[string_number] = "1, ipb_pre_read_std_lc_size, 0x" + infoblock_5012.common2.ipb_pre_read_std_lc_size.ToString("X");                                         string_number += 1;
            // The dram variants, slots 62 to 64, follow the same break count, keep size and
            // message size order as the three rows before them.
            output_string[string_number] = "1, ipw_pre_read_dram_break_cnt, 0x" + infoblock_5012.common2.ipw_pre_read_dram_break_cnt.ToString("X");                                 string_number += 1;
            output_string[string_number] = "1, ipb_pre_read_dram_keep_size, 0x" + infoblock_5012.common2.ipb_pre_read_dram_keep_size.ToString("X");                                 string_number += 1;
            output_string[string_number] = "1, ipb_pre_read_dram_msg_size, 0x" + infoblock_5012.common2.ipb_pre_read_dram_msg_size.ToString("X");                                   string_number += 1;
            output_string[string_number] = "1, ipb_pre_read_hit_thr, 0x" + infoblock_5012.common2.ipb_pre_read_hit_thr.ToString("X");                                               string_number += 1;
            output_string[string_number] = "1, ipb_pre_read_chk_miss_thr, 0x" + infoblock_5012.common2.ipb_pre_read_chk_miss_thr.ToString("X");                                     string_number += 1;
            // The three fixed entries print as lca, size and nsid triples in slots 67 to 75. Entry
            // 1 comes first, and the three rows of each entry sit next to each other.
            output_string[string_number] = "1, ipl_pre_read_fix_lca_1, 0x" + infoblock_5012.common2.ipl_pre_read_fix_lca_1.ToString("X");                                           string_number += 1;
            output_string[string_number] = "1, ipw_pre_read_fix_size_1, 0x" + infoblock_5012.common2.ipw_pre_read_fix_size_1.ToString("X");                                         string_number += 1;
            output_string[string_number] = "1, ipb_pre_read_fix_nsid_1, 0x" + infoblock_5012.common2.ipb_pre_read_fix_nsid_1.ToString("X");                                         string_number += 1;
            output_string[string_number] = "1, ipl_pre_read_fix_lca_2, 0x" + infoblock_5012.common2.ipl_pre_read_fix_lca_2.ToString("X");                                           string_number += 1;
            output_string[string_number] = "1, ipw_pre_read_fix_size_2, 0x" + infoblock_5012.common2.ipw_pre_read_fix_size_2.ToString("X");                                         string_number += 1;
            output_string[string_number] = "1, ipb_pre_read_fix_nsid_2, 0x" + infoblock_5012.common2.ipb_pre_read_fix_nsid_2.ToString("X");                                         string_number += 1;
            output_string[string_number] = "1, ipl_pre_read_fix_lca_3, 0x" + infoblock_5012.common2.ipl_pre_read_fix_lca_3.ToString("X");                                           string_number += 1;
            output_string[string_number] = "1, ipw_pre_read_fix_size_3, 0x" + infoblock_5012.common2.ipw_pre_read_fix_size_3.ToString("X");                                         string_number += 1;
            output_string[string_number] = "1, ipb_pre_read_fix_nsid_3, 0x" + infoblock_5012.common2.ipb_pre_read_fix_nsid_3.ToString("X");                                         string_number += 1;
            // The two erase-time rows are slots 76 and 77, printed as raw hex with no unit
            // conversion.
            output_string[string_number] = "1, ipb_ata_sec_erase_time, 0x" + infoblock_5012.common2.ipb_ata_sec_erase_time.ToString("X");                                           string_number += 1;
            output_string[string_number] = "1, ipb_ata_sec_enhan_erase_time, 0x" + infoblock_5012.common2.ipb_ata_sec_enhan_erase_time.ToString("X");                               string_number += 1;
            // ipb_product_history, slot 78, is the last single row before the power-state loops.
            output_string[string_number] = "1, ipb_product_history, 0x" + infoblock_5012.common2.ipb_product_history.ToString("X");                                                 string_number += 1;
            // Writes eight rows, slots 79 to 86. Each label repeats the index twice; for example,
            // i = 3 gives "1, ipw_ps3_to_lpm3, 0x...". ipw_ps_to_lpm must have at least eight
            // elements.
            for (int i = 0; i < 8; ++i)
            {
            output_string[string_number] = "1, ipw_ps"+i+"_to_lpm"+i+", 0x" + infoblock_5012.common2.ipw_ps_to_lpm[i].ToString("X");                                               string_number += 1;
            }
            // Only indices 0 to 6 of ipw_pd_wutime are read, into slots 87 to 93. The labels are
            // typed by hand rather than built from the index: index 4 is labelled pd5, and indices
            // 5 and 6 are labelled pd5_1 and pd5_2. No row carries pd4.
            output_string[string_number] = "1, ipw_pd0_wutime, 0x" + infoblock_5012.common2.ipw_pd_wutime[0].ToString("X");                                                        string_number += 1;
            output_string[string_number] = "1, ipw_pd1_wutime, 0x" + infoblock_5012.common2.ipw_pd_wutime[1].ToString("X");                                                        string_number += 1;
            output_string[string_number] = "1, ipw_pd2_wutime, 0x" + infoblock_5012.common2.ipw_pd_wutime[2].ToString("X");                                                        string_number += 1;
            output_string[string_number] = "1, ipw_pd3_wutime, 0x" + infoblock_5012.common2.ipw_pd_wutime[3].ToString("X");                                                        string_number += 1;
            // Label and index are kept in step by hand here. Changing only the index, or only the
            // label, would print a value under another state's name.
            output_string[string_number] = "1, ipw_pd5_wutime, 0x" + infoblock_5012.common2.ipw_pd_wutime[4].ToString("X");                                                        string_number += 1;
            output_string[string_number] = "1, ipw_pd5_1_wutime, 0x" + infoblock_5012.common2.ipw_pd_wutime[5].ToString("X");                                                      string_number += 1;
            output_string[string_number] = "1, ipw_pd5_2_wutime, 0x" + infoblock_5012.common2.ipw_pd_wutime[6].ToString("X");                                                      string_number += 1;
            // The entry-time rows, slots 94 to 100, match the wake-up rows one for one, with the
            // same seven indices and the same hand-typed labels. So index 4 of ipw_pd_entime is
            // again printed as pd5.
            output_string[string_number] = "1, ipw_pd0_entime, 0x" + infoblock_5012.common2.ipw_pd_entime[0].ToString("X");                                                        string_number += 1;
            output_string[string_number] = "1, ipw_pd1_entime, 0x" + infoblock_5012.common2.ipw_pd_entime[1].ToString("X");                                                        string_number += 1;
            output_string[string_number] = "1, ipw_pd2_entime, 0x" + infoblock_5012.common2.ipw_pd_entime[2].ToString("X");                                                        string_number += 1;
            output_string[string_number] = "1, ipw_pd3_entime, 0x" + infoblock_5012.common2.ipw_pd_entime[3].ToString("X");                                                        string_number += 1;
            output_string[string_number] = "1, ipw_pd5_entime, 0x" + infoblock_5012.common2.ipw_pd_entime[4].ToString("X");                                                        string_number += 1;
            output_string[string_number] = "1, ipw_pd5_1_entime, 0x" + infoblock_5012.common2.ipw_pd_entime[5].ToString("X");                                                      string_number += 1;
            // This is the last group 1 row, slot 100. After it, string_number is 101, the first
            // slot of group 2.
            output_string[string_number] = "1, ipw_pd5_2_entime, 0x" + infoblock_5012.common2.ipw_pd_entime[6].ToString("X");                                                      string_number += 1;

            //nvme_setting1_t nvme1
            output_string[string_number] = "2, ipw_vid, 0x" + infoblock_5012.nvme1.ipw_vid.ToString("X");                                                                          string_number += 1;
            // Group 2 starts at slot 101 with ipw_vid; ipw_ssvid is slot 102. The nvme1 rows
            // through ipw_nvme_rtd3e fill slots 101 to 160 in source order.
            output_string[string_number] = "2, ipw_ssvid, 0x" + infoblock_5012.nvme1.ipw_ssvid.ToString("X");                                                                      string_number += 1;
            // Leading zero digits are dropped, so a stored 0x0012AB prints as 0x12AB. The row does
            // not show how many bytes the field spans.
            output_string[string_number] = "2, ipl_ieee_oui, 0x" + infoblock_5012.nvme1.ipl_ieee_oui.ToString("X");                                                                string_number += 1;
            // The value is printed as one hex number; no parts are split out of it.
            output_string[string_number] = "2, ipl_nvme_ver, 0x" + infoblock_5012.nvme1.ipl_nvme_ver.ToString("X");                                                                string_number += 1;
            // The eight EUI-64 rows, ns0 to ns7 in slots 105 to 112, are decoded as 8-byte UTF-8
            // text rather than formatted as hex. A lone byte such as 0x80 comes out as a
            // replacement character, and a zero byte comes out as NUL.
            output_string[string_number] = "2, ipb_eui64_ns0, " + System.Text.Encoding.UTF8.GetString(infoblock_5012.nvme1.ipb_eui64_ns0, 0, 8);                                  string_number += 1;
            output_string[string_number] = "2, ipb_eui64_ns1, " + System.Text.Encoding.UTF8.GetString(infoblock_5012.nvme1.ipb_eui64_ns1, 0, 8);                                  string_number += 1;
            output_string[string_number] = "2, ipb_eui64_ns2, " + System.Text.Encoding.UTF8.GetString(infoblock_5012.nvme1.ipb_eui64_ns2, 0, 8);                                  string_number += 1;
            output_string[string_number] = "2, ipb_eui64_ns3, " + System.Text.Encoding.UTF8.GetString(infoblock_5012.nvme1.ipb_eui64_ns3, 0, 8);                                  string_number += 1;
            output_string[string_number] = "2, ipb_eui64_ns4, " + System.Text.Encoding.UTF8.GetString(infoblock_5012.nvme1.ipb_eui64_ns4, 0, 8);                                  string_number += 1;
            output_string[string_number] = "2, ipb_eui64_ns5, " + System.Text.Encoding.UTF8.GetString(infoblock_5012.nvme1.ipb_eui64_ns5, 0, 8);                                  string_number += 1;
            output_string[string_number] = "2, ipb_eui64_ns6, " + System.Text.Encoding.UTF8.GetString(infoblock_5012.nvme1.ipb_eui64_ns6, 0, 8);                                  string_number += 1;
            output_string[string_number] = "2, ipb_eui64_ns7, " + System.Text.Encoding.UTF8.GetString(infoblock_5012.nvme1.ipb_eui64_ns7, 0, 8);                                  string_number += 1;
            // Each namespace's nguid is printed as two 8-byte rows, _h then _l, for ns0 through
            // ns7 in slots 113 to 128. Both halves use the same UTF-8 decoding as the EUI-64 rows.
            output_string[string_number] = "2, ipb_nguid_ns0_h, " + System.Text.Encoding.UTF8.GetString(infoblock_5012.nvme1.ipb_nguid_ns0_h, 0, 8);                              string_number += 1;
            output_string[string_number] = "2, ipb_nguid_ns0_l, " + System.Text.Encoding.UTF8.GetString(infoblock_5012.nvme1.ipb_nguid_ns0_l, 0, 8);                              string_number += 1;
            output_string[string_number] = "2, ipb_nguid_ns1_h, " + System.Text.Encoding.UTF8.GetString(infoblock_5012.nvme1.ipb_nguid_ns1_h, 0, 8);                              string_number += 1;
            output_string[string_number] = "2, ipb_nguid_ns1_l, " + System.Text.Encoding.UTF8.GetString(infoblock_5012.nvme1.ipb_nguid_ns1_l, 0, 8);                              string_number += 1;
            output_string[string_number] = "2, ipb_nguid_ns2_h, " + System.Text.Encoding.UTF8.GetString(infoblock_5012.nvme1.ipb_nguid_ns2_h, 0, 8);                              string_number += 1;
            output_string[string_number] = "2, ipb_nguid_ns2_l, " + System.Text.Encoding.UTF8.GetString(infoblock_5012.nvme1.ipb_nguid_ns2_l, 0, 8);                              string_number += 1;
            output_string[string_number] = "2, ipb_nguid_ns3_h, " + System.Text.Encoding.UTF8.GetString(infoblock_5012.nvme1.ipb_nguid_ns3_h, 0, 8);                              string_number += 1;
            output_string[string_number] = "2, ipb_nguid_ns3_l, " + System.Text.Encoding.UTF8.GetString(infoblock_5012.nvme1.ipb_nguid_ns3_l, 0, 8);                              string_number += 1;
            output_string[string_number] = "2, ipb_nguid_ns4_h, " + System.Text.Encoding.UTF8.GetString(infoblock_5012.nvme1.ipb_nguid_ns4_h, 0, 8);                              string_number += 1;
            output_string[string_number] = "2, ipb_nguid_ns4_l, " + System.Text.Encoding.UTF8.GetString(infoblock_5012.nvme1.ipb_nguid_ns4_l, 0, 8);                              string_number += 1;
            output_string[string_number] = "2, ipb_nguid_ns5_h, " + System.Text.Encoding.UTF8.GetString(infoblock_5012.nvme1.ipb_nguid_ns5_h, 0, 8);                              string_number += 1;
            output_string[string_number] = "2, ipb_nguid_ns5_l, " + System.Text.Encoding.UTF8.GetString(infoblock_5012.nvme1.ipb_nguid_ns5_l, 0, 8);                              string_number += 1;
            output_string[string_number] = "2, ipb_nguid_ns6_h, " + System.Text.Encoding.UTF8.GetString(infoblock_5012.nvme1.ipb_nguid_ns6_h, 0, 8);                              string_number += 1;
            output_string[string_number] = "2, ipb_nguid_ns6_l, " + System.Text.Encoding.UTF8.GetString(infoblock_5012.nvme1.ipb_nguid_ns6_l, 0, 8);                              string_number += 1;
            output_string[string_number] = "2, ipb_nguid_ns7_h, " + System.Text.Encoding.UTF8.GetString(infoblock_5012.nvme1.ipb_nguid_ns7_h, 0, 8);                              string_number += 1;
            output_string[string_number] = "2, ipb_nguid_ns7_l, " + System.Text.Encoding.UTF8.GetString(infoblock_5012.nvme1.ipb_nguid_ns7_l, 0, 8);                              string_number += 1;
            // ipw_nvme_oacs is slot 129. From here to the end of group 2, every row is numeric hex
            // again.
            output_string[string_number] = "2, ipw_nvme_oacs, 0x" + infoblock_5012.nvme1.ipw_nvme_oacs.ToString("X");                                                            string_number += 1;
            output_string[string_number] = "2, ipw_nvme_oncs, 0x" + infoblock_5012.nvme1.ipw_nvme_oncs.ToString("X");                                                            string_number += 1;
            output_string[string_number] = "2, ipb_nvme_frmw, 0x" + infoblock_5012.nvme1.ipb_nvme_frmw.ToString("X");                                                            string_number += 1;
            output_string[string_number] = "2, ipb_nvme_lpa, 0x" + infoblock_5012.nvme1.ipb_nvme_lpa.ToString("X");                                                               string_number += 1;
            output_string[string_number] = "2, ipb_nvme_fna, 0x" + infoblock_5012.nvme1.ipb_nvme_fna.ToString("X");                                                               string_number += 1;
            output_string[string_number] = "2, ipb_nvme_sanicap, 0x" + infoblock_5012.nvme1.ipb_nvme_sanicap.ToString("X");                                                       string_number += 1;
            // ipl_nvme_rpmbs is slot 135. It is printed whole, like the other multi-byte fields.
            output_string[string_number] = "2, ipl_nvme_rpmbs, 0x" + infoblock_5012.nvme1.ipl_nvme_rpmbs.ToString("X");                                                           string_number += 1;
            // The four misc rows take slots 136 to 139 in numeric order.
            output_string[string_number] = "2, ipb_nvme_misc1, 0x" + infoblock_5012.nvme1.ipb_nvme_misc1.ToString("X");                                                           string_number += 1;
            output_string[string_number] = "2, ipb_nvme_misc2, 0x" + infoblock_5012.nvme1.ipb_nvme_misc2.ToString("X");                                                           string_number += 1;
            output_string[string_number] = "2, ipb_nvme_misc3, 0x" + infoblock_5012.nvme1.ipb_nvme_misc3.ToString("X");                                                           string_number += 1;
            output_string[string_number] = "2, ipb_nvme_misc4, 0x" + infoblock_5012.nvme1.ipb_nvme_misc4.ToString("X");                                                           string_number += 1;
            output_string[string_number] = "2, ipb_nvme_mdts, 0x" + infoblock_5012.nvme1.ipb_nvme_mdts.ToString("X");                                                             string_number += 1;
            output_string[string_number] = "2, ipb_nvme_acl, 0x" + infoblock_5012.nvme1.ipb_nvme_acl.ToString("X");                                                               string_number += 1;
            output_string[string_number] = "2, ipb_nvme_aerl, 0x" + infoblock_5012.nvme1.ipb_nvme_aerl.ToString("X");                                                             string_number += 1;
            output_string[string_number] = "2, ipb_nvme_elpe, 0x" + infoblock_5012.nvme1.ipb_nvme_elpe.ToString("X");                                                             string_number += 1;
            // ipb_nvme_npss is slot 144. The group 3 power-state loop prints eight states no
            // matter what this value holds.
            output_string[string_number] = "2, ipb_nvme_npss, 0x" + infoblock_5012.nvme1.ipb_nvme_npss.ToString("X");                                                             string_number += 1;
            // The two temperature rows, slots 145 and 146, show the stored integer in hex with no
            // conversion.
            output_string[string_number] = "2, ipw_nvme_wctemp, 0x" + infoblock_5012.nvme1.ipw_nvme_wctemp.ToString("X");                                                         string_number += 1;
            output_string[string_number] = "2, ipw_nvme_cctemp, 0x" + infoblock_5012.nvme1.ipw_nvme_cctemp.ToString("X");                                                         string_number += 1;
            output_string[string_number] = "2, ipw_nvme_mtfa, 0x" + infoblock_5012.nvme1.ipw_nvme_mtfa.ToString("X");                                                             string_number += 1;
            output_string[string_number] = "2, ipb_nvme_fwug, 0x" + infoblock_5012.nvme1.ipb_nvme_fwug.ToString("X");                                                             string_number += 1;
            output_string[string_number] = "2, ipb_nvme_mntnt, 0x" + infoblock_5012.nvme1.ipb_nvme_mntnt.ToString("X");                                                           string_number += 1;
            output_string[string_number] = "2, ipb_nvme_mxtnt, 0x" + infoblock_5012.nvme1.ipb_nvme_mxtnt.ToString("X");                                                           string_number += 1;
            // ipb_nvme_nn is slot 151. The ipl_nvme_ns loop below always prints eight rows and
            // does not read this value.
            output_string[string_number] = "2, ipb_nvme_nn, 0x" + infoblock_5012.nvme1.ipb_nvme_nn.ToString("X");                                                                 string_number += 1;
            // ipl_nvme_hmpre and ipl_nvme_hmmin take slots 152 and 153.
            output_string[string_number] = "2, ipl_nvme_hmpre, 0x" + infoblock_5012.nvme1.ipl_nvme_hmpre.ToString("X");                                                           string_number += 1;
            output_string[string_number] = "2, ipl_nvme_hmmin, 0x" + infoblock_5012.nvme1.ipl_nvme_hmmin.ToString("X");                                                           string_number += 1;
            output_string[string_number] = "2, ipw_nvme_edstt, 0x" + infoblock_5012.nvme1.ipw_nvme_edstt.ToString("X");                                                           string_number += 1;
            output_string[string_number] = "2, ipw_nvme_awun, 0x" + infoblock_5012.nvme1.ipw_nvme_awun.ToString("X");                                                             string_number += 1;
            output_string[string_number] = "2, ipw_nvme_awupf, 0x" + infoblock_5012.nvme1.ipw_nvme_awupf.ToString("X");                                                           string_number += 1;
            output_string[string_number] = "2, ipw_nvme_kas, 0x" + infoblock_5012.nvme1.ipw_nvme_kas.ToString("X");                                                               string_number += 1;
            output_string[string_number] = "2, ipw_nvme_maxcmd, 0x" + infoblock_5012.nvme1.ipw_nvme_maxcmd.ToString("X");                                                         string_number += 1;
            output_string[string_number] = "2, ipw_nvme_rtd3r, 0x" + infoblock_5012.nvme1.ipw_nvme_rtd3r.ToString("X");                                                           string_number += 1;
            // ipw_nvme_rtd3e is slot 160, so string_number is 161 when the namespace loop starts.
            output_string[string_number] = "2, ipw_nvme_rtd3e, 0x" + infoblock_5012.nvme1.ipw_nvme_rtd3e.ToString("X");                                                           string_number += 1;


            // Writes eight rows, labelled ipl_nvme_ns0 to ipl_nvme_ns7 from the loop index, into
            // slots 161 to 168. The count is fixed at 8.
            for (int i=0; i< 8; ++i)
            {

                output_string[string_number] = "2, ipl_nvme_ns"+i+", 0x" + infoblock_5012.nvme1.ipl_nvme_ns[i].ToString("X");                                                   string_number += 1;
            }
            // The three feature rows, sup, chg and save, take slots 169 to 171.
            output_string[string_number] = "2, ipl_nvme_feature_sup, 0x" + infoblock_5012.nvme1.ipl_nvme_feature_sup.ToString("X");                                                string_number += 1;
            output_string[string_number] = "2, ipl_nvme_feature_chg, 0x" + infoblock_5012.nvme1.ipl_nvme_feature_chg.ToString("X");                                                string_number += 1;
            output_string[string_number] = "2, ipl_nvme_feature_save, 0x" + infoblock_5012.nvme1.ipl_nvme_feature_save.ToString("X");                                              string_number += 1;
            output_string[string_number] = "2, ipb_nvme_avl_spare_thr, 0x" + infoblock_5012.nvme1.ipb_nvme_avl_spare_thr.ToString("X");                                            string_number += 1;
            output_string[string_number] = "2, ipb_lpm_pwr_on_delay, 0x" + infoblock_5012.nvme1.ipb_lpm_pwr_on_delay.ToString("X");                                                string_number += 1;
            // The cap rows, mqes, to, mps and misc, fill slots 174 to 177.
            output_string[string_number] = "2, ipw_nvme_cap_mqes, 0x" + infoblock_5012.nvme1.ipw_nvme_cap_mqes.ToString("X");                                                      string_number += 1;
            output_string[string_number] = "2, ipb_nvme_cap_to, 0x" + infoblock_5012.nvme1.ipb_nvme_cap_to.ToString("X");                                                          string_number += 1;
            output_string[string_number] = "2, ipb_nvme_cap_mps, 0x" + infoblock_5012.nvme1.ipb_nvme_cap_mps.ToString("X");                                                        string_number += 1;
            output_string[string_number] = "2, ipb_nvme_cap_misc, 0x" + infoblock_5012.nvme1.ipb_nvme_cap_misc.ToString("X");                                                      string_number += 1;
            output_string[string_number] = "2, ipb_nvme_dsm_attr, 0x" + infoblock_5012.nvme1.ipb_nvme_dsm_attr.ToString("X");                                                      string_number += 1;
            // This is the last group 2 row, slot 179. After it, string_number is 180.
            output_string[string_number] = "2, ipb_nvme_flush_mode, 0x" + infoblock_5012.nvme1.ipb_nvme_flush_mode.ToString("X");                                                  string_number += 1;

            //nvme_setting2_t nvme2
            for (int i = 0; i < 8; ++i)
            {

                // Each of the eight ips_nvme_ps entries gets twelve rows in a fixed field order,
                // so field k of entry i lands in slot 180 + 12 × i + k. For example, ps2 rrt is
                // field 4, giving 180 + 24 + 4 = 208. Labels join the entry number and field name
                // with a space, as in "3, ips_nvme_ps2 rrt, 0x...". That makes 96 rows in slots
                // 180 to 275.
                output_string[string_number] = "3, ips_nvme_ps"+i+" mp, 0x" + infoblock_5012.nvme2.ips_nvme_ps[i].mp.ToString("X");                                                 string_number += 1;
                output_string[string_number] = "3, ips_nvme_ps"+i+" mps_nops, 0x" + infoblock_5012.nvme2.ips_nvme_ps[i].mps_nops.ToString("X");                                      string_number += 1;
                output_string[string_number] = "3, ips_nvme_ps"+i+" enlat, 0x" + infoblock_5012.nvme2.ips_nvme_ps[i].enlat.ToString("X");                                            string_number += 1;
                output_string[string_number] = "3, ips_nvme_ps"+i+" exlat, 0x" + infoblock_5012.nvme2.ips_nvme_ps[i].exlat.ToString("X");                                            string_number += 1;
                output_string[string_number] = "3, ips_nvme_ps"+i+" rrt, 0x" + infoblock_5012.nvme2.ips_nvme_ps[i].rrt.ToString("X");                                                string_number += 1;
                output_string[string_number] = "3, ips_nvme_ps"+i+" rrl, 0x" + infoblock_5012.nvme2.ips_nvme_ps[i].rrl.ToString("X");                                                string_number += 1;
                output_string[string_number] = "3, ips_nvme_ps"+i+" rwt, 0x" + infoblock_5012.nvme2.ips_nvme_ps[i].rwt.ToString("X");                                                string_number += 1;
                output_string[string_number] = "3, ips_nvme_ps"+i+" rwl, 0x" + infoblock_5012.nvme2.ips_nvme_ps[i].rwl.ToString("X");                                                string_number += 1;
                output_string[string_number] = "3, ips_nvme_ps"+i+" idlp, 0x" + infoblock_5012.nvme2.ips_nvme_ps[i].idlp.ToString("X");                                              string_number += 1;
                output_string[string_number] = "3, ips_nvme_ps"+i+" ips, 0x" + infoblock_5012.nvme2.ips_nvme_ps[i].ips.ToString("X");                                                string_number += 1;
                output_string[string_number] = "3, ips_nvme_ps"+i+" cctp, 0x" + infoblock_5012.nvme2.ips_nvme_ps[i].cctp.ToString("X");                                              string_number += 1;
                // apw_aps is field 11 of each entry. For ps7 it is slot 275, the last power-state
                // row.
                output_string[string_number] = "3, ips_nvme_ps"+i+" apw_aps, 0x" + infoblock_5012.nvme2.ips_nvme_ps[i].apw_aps.ToString("X");                                        string_number += 1;
            }

            // Writes one hundred rows, slots 276 to 375; ipw_vendor_logid index i goes to slot 276
            // + i. Every element is printed, including zero ones, because nothing here filters
            // entries.
            for (int i = 0; i < 100; ++i)
            {

                // The index is appended to the label with no separator, so i = 12 gives the label
                // ipw_vendor_logid12.
                output_string[string_number] = "3, ipw_vendor_logid"+i+", 0x" + infoblock_5012.nvme2.ipw_vendor_logid[i].ToString("X");                                     string_number += 1;
            }

            //nvme_backend_setting_t{ }backend 
            output_string[string_number] = "4, ipb_preformat_option, 0x" + infoblock_5012.backend.ipb_preformat_option.ToString("X");                                              string_number += 1;
            // Group 4 starts at slot 376 with ipb_preformat_option; ipw_preformat_inherit_stats is
            // 377. The backend rows run in source order through slot 422.
            output_string[string_number] = "4, ipw_preformat_inherit_stats, 0x" + infoblock_5012.backend.ipw_preformat_inherit_stats.ToString("X");                                 string_number += 1;
            output_string[string_number] = "4, ipb_revoke_thres_option, 0x" + infoblock_5012.backend.ipb_revoke_thres_option.ToString("X");                                        string_number += 1;
            // The six comm_setting rows take slots 379 to 384, each printed whole.
            output_string[string_number] = "4, ipb_comm_setting0, 0x" + infoblock_5012.backend.ipb_comm_setting0.ToString("X");                                                    string_number += 1;
            output_string[string_number] = "4, ipb_comm_setting1, 0x" + infoblock_5012.backend.ipb_comm_setting1.ToString("X");                                                    string_number += 1;
            output_string[string_number] = "4, ipb_comm_setting2, 0x" + infoblock_5012.backend.ipb_comm_setting2.ToString("X");                                                    string_number += 1;
            output_string[string_number] = "4, ipb_comm_setting3, 0x" + infoblock_5012.backend.ipb_comm_setting3.ToString("X");                                                    string_number += 1;
            output_string[string_number] = "4, ipb_comm_setting4, 0x" + infoblock_5012.backend.ipb_comm_setting4.ToString("X");                                                    string_number += 1;
            output_string[string_number] = "4, ipb_comm_setting5, 0x" + infoblock_5012.backend.ipb_comm_setting5.ToString("X");                                                    string_number += 1;
            output_string[string_number] = "4, ipb_i2ctype, 0x" + infoblock_5012.backend.ipb_i2ctype.ToString("X");                                                                string_number += 1;
            // The three bgms rows, slots 386 to 388, are printed as raw hex with no time or unit
            // conversion.
            output_string[string_number] = "4, ipl_bgms_expire_time, 0x" + infoblock_5012.backend.ipl_bgms_expire_time.ToString("X");                                              string_number += 1;
            output_string[string_number] = "4, ipl_bgms_time_interval, 0x" + infoblock_5012.backend.ipl_bgms_time_interval.ToString("X");                                          string_number += 1;
            output_string[string_number] = "4, ipl_bgms_start_pe_cnt, 0x" + infoblock_5012.backend.ipl_bgms_start_pe_cnt.ToString("X");                                            string_number += 1;
            output_string[string_number] = "4, ipw_idlebkops_time, 0x" + infoblock_5012.backend.ipw_idlebkops_time.ToString("X");                                                  string_number += 1;
            output_string[string_number] = "4, ipb_adv_setting0, 0x" + infoblock_5012.backend.ipb_adv_setting0.ToString("X");                                                      string_number += 1;
            output_string[string_number] = "4, ipl_vb_list_save_period, 0x" + infoblock_5012.backend.ipl_vb_list_save_period.ToString("X");                                        string_number += 1;
            output_string[string_number] = "4, ipb_en_static_d1, 0x" + infoblock_5012.backend.ipb_en_static_d1.ToString("X");                                                      string_number += 1;
            output_string[string_number] = "4, ipw_readcnt_normal_time, 0x" + infoblock_5012.backend.ipw_readcnt_normal_time.ToString("X");                                        string_number += 1;
            output_string[string_number] = "4, ipw_readcnt_active_time, 0x" + infoblock_5012.backend.ipw_readcnt_active_time.ToString("X");                                        string_number += 1;
            // Like every numeric row, this is hex, so a stored decimal 50 appears as 0x32. Convert
            // it before comparing with decimal figures.
            output_string[string_number] = "4, ipb_gc_speed_per, 0x" + infoblock_5012.backend.ipb_gc_speed_per.ToString("X");                                                      string_number += 1;
            // ipl_area_bitmap, slot 396, is shown as one hex number rather than a list of set
            // bits.
            output_string[string_number] = "4, ipl_area_bitmap, 0x" + infoblock_5012.backend.ipl_area_bitmap.ToString("X");                                                        string_number += 1;
            // The d1 and d3 variants alternate row by row, d1 first, through slot 406. Each pair
            // therefore sits on adjacent lines of the output.
            output_string[string_number] = "4, ipw_d1_bg_gc_threshold, 0x" + infoblock_5012.backend.ipw_d1_bg_gc_threshold.ToString("X");                                          string_number += 1;
            output_string[string_number] = "4, ipw_d3_bg_gc_threshold, 0x" + infoblock_5012.backend.ipw_d3_bg_gc_threshold.ToString("X");                                          string_number += 1;
            output_string[string_number] = "4, ipw_d1_max_retry_cnt, 0x" + infoblock_5012.backend.ipw_d1_max_retry_cnt.ToString("X");                                              string_number += 1;
            output_string[string_number] = "4, ipw_d3_max_retry_cnt, 0x" + infoblock_5012.backend.ipw_d3_max_retry_cnt.ToString("X");                                              string_number += 1;
            output_string[string_number] = "4, ipw_d1_gc_threshold, 0x" + infoblock_5012.backend.ipw_d1_gc_threshold.ToString("X");                                                string_number += 1;
            output_string[string_number] = "4, ipw_d3_gc_threshold, 0x" + infoblock_5012.backend.ipw_d3_gc_threshold.ToString("X");                                                string_number += 1;
            output_string[string_number] = "4, ipw_d1_build_gc_src_vc_threshold, 0x" + infoblock_5012.backend.ipw_d1_build_gc_src_vc_threshold.ToString("X");                      string_number += 1;
            output_string[string_number] = "4, ipw_d3_build_gc_src_vc_threshold, 0x" + infoblock_5012.backend.ipw_d3_build_gc_src_vc_threshold.ToString("X");                    string_number += 1;
            output_string[string_number] = "4, ipw_d1_build_gc_src_vb_threshold, 0x" + infoblock_5012.backend.ipw_d1_build_gc_src_vb_threshold.ToString("X");                      string_number += 1;
            output_string[string_number] = "4, ipw_d3_build_gc_src_vb_threshold, 0x" + infoblock_5012.backend.ipw_d3_build_gc_src_vb_threshold.ToString("X");                    string_number += 1;
            // The two save_pmd rows take slots 407 and 408.
            output_string[string_number] = "4, ipw_save_pmd_dirty_pte_cnt_threshold, 0x" + infoblock_5012.backend.ipw_save_pmd_dirty_pte_cnt_threshold.ToString("X");            string_number += 1;
            output_string[string_number] = "4, ipw_save_pmd_dirty_vb_threshold, 0x" + infoblock_5012.backend.ipw_save_pmd_dirty_vb_threshold.ToString("X");                        string_number += 1;
            // The wear-level rows print the d1 set first (slots 409 to 411) and then the d2_d3 set
            // (slots 412 to 414), each in chk_cnt, max_min_gap, trig_gap order.
            output_string[string_number] = "4, ipw_d1_wl_chk_cnt_threshold, 0x" + infoblock_5012.backend.ipw_d1_wl_chk_cnt_threshold.ToString("X");                                string_number += 1;
            output_string[string_number] = "4, ipw_d1_max_min_gap, 0x" + infoblock_5012.backend.ipw_d1_max_min_gap.ToString("X");                                                  string_number += 1;
            output_string[string_number] = "4, ipw_d1_wl_trig_gap, 0x" + infoblock_5012.backend.ipw_d1_wl_trig_gap.ToString("X");                                                  string_number += 1;
            output_string[string_number] = "4, ipw_d2_d3_wl_chk_cnt_threshold, 0x" + infoblock_5012.backend.ipw_d2_d3_wl_chk_cnt_threshold.ToString("X");                            string_number += 1;
            output_string[string_number] = "4, ipw_d2_d3_max_min_gap, 0x" + infoblock_5012.backend.ipw_d2_d3_max_min_gap.ToString("X");                                              string_number += 1;
            output_string[string_number] = "4, ipw_d2_d3_wl_trig_gap, 0x" + infoblock_5012.backend.ipw_d2_d3_wl_trig_gap.ToString("X");                                              string_number += 1;
            // This is slot 415, printed in hex, so a stored 20 reads 0x14.
            output_string[string_number] = "4, ipw_free_vb_percentage_to_non_slc, 0x" + infoblock_5012.backend.ipw_free_vb_percentage_to_non_slc.ToString("X");                  string_number += 1;
            // The three dynamic_slc rows take slots 416 to 418.
            output_string[string_number] = "4, ipl_dynamic_slc_vcnt_threshold, 0x" + infoblock_5012.backend.ipl_dynamic_slc_vcnt_threshold.ToString("X");                          string_number += 1;
            output_string[string_number] = "4, ipl_dynamic_slc_bg_vcnt_threshold, 0x" + infoblock_5012.backend.ipl_dynamic_slc_bg_vcnt_threshold.ToString("X");                  string_number += 1;
            output_string[string_number] = "4, ipw_dynamic_slc_max_pe_count, 0x" + infoblock_5012.backend.ipw_dynamic_slc_max_pe_count.ToString("X");                              string_number += 1;
            // The four weight rows print d1 vc, d1 ec, d3 vc and d3 ec in slots 419 to 422. After
            // the last one, string_number is 423.
            output_string[string_number] = "4, ipb_d1_gc_vc_weight, 0x" + infoblock_5012.backend.ipb_d1_gc_vc_weight.ToString("X");                                                string_number += 1;
            output_string[string_number] = "4, ipb_d1_ec_weight, 0x" + infoblock_5012.backend.ipb_d1_ec_weight.ToString("X");                                                      string_number += 1;
            output_string[string_number] = "4, ipb_d3_gc_vc_weight, 0x" + infoblock_5012.backend.ipb_d3_gc_vc_weight.ToString("X");                                                string_number += 1;
            output_string[string_number] = "4, ipb_d3_ec_weight, 0x" + infoblock_5012.backend.ipb_d3_ec_weight.ToString("X");                                                      string_number += 1;

            //nand_setting_t{ }nand
            output_string[string_number] = "6, ipb_flh_seting0, 0x" + infoblock_5012.nand.ipb_flh_seting0.ToString("X");                                                          string_number += 1;
            // Group 6 starts at slot 423 with ipb_flh_seting0, and ipb_flg_seting1 is slot 424. No
            // row in this method carries group number 5.
            output_string[string_number] = "6, ipb_flg_seting1, 0x" + infoblock_5012.nand.ipb_flg_seting1.ToString("X");                                                          string_number += 1;
            // The six dps count rows fill slots 425 to 430: slc set, plus and mimus, then tlc set,
            // plus and mimus.
            output_string[string_number] = "6, ipb_dps_slc_set_tblcnt, 0x" + infoblock_5012.nand.ipb_dps_slc_set_tblcnt.ToString("X");                                            string_number += 1;
            output_string[string_number] = "6, ipb_dps_slc_plus_tblcnt, 0x" + infoblock_5012.nand.ipb_dps_slc_plus_tblcnt.ToString("X");                                          string_number += 1;
            output_string[string_number] = "6, ipb_dps_slc_mimus_tblcnt, 0x" + infoblock_5012.nand.ipb_dps_slc_mimus_tblcnt.ToString("X");                                        string_number += 1;
            output_string[string_number] = "6, ipb_dps_tlc_set_tblcnt, 0x" + infoblock_5012.nand.ipb_dps_tlc_set_tblcnt.ToString("X");                                            string_number += 1;
            output_string[string_number] = "6, ipb_dps_tlc_plus_tblcnt, 0x" + infoblock_5012.nand.ipb_dps_tlc_plus_tblcnt.ToString("X");                                          string_number += 1;
            output_string[string_number] = "6, ipb_dps_tlc_mimus_tblcnt, 0x" + infoblock_5012.nand.ipb_dps_tlc_mimus_tblcnt.ToString("X");                                        string_number += 1;
            // ipb_dps_tbl_base is slot 431. Like ipb_tcg_msid, its text comes from
            // Common.ByteArrayToString with no 0x prefix.
            output_string[string_number] = "6, ipb_dps_tbl_base, " + Common.ByteArrayToString(infoblock_5012.nand.ipb_dps_tbl_base);                                               string_number += 1;
            // The slc and tlc dps thresholds take slots 432 and 433.
            output_string[string_number] = "6, ipl_slc_dps_threshold, 0x" + infoblock_5012.nand.ipl_slc_dps_threshold.ToString("X");                                              string_number += 1;
            output_string[string_number] = "6, ipl_tlc_dps_threshold, 0x" + infoblock_5012.nand.ipl_tlc_dps_threshold.ToString("X");                                              string_number += 1;
            // One row per channel, ch0 to ch7, in slots 434 to 441. Each channel is a separate
            // scalar field in the struct, so the eight rows are written out one by one instead of
            // looped.
            output_string[string_number] = "6, ipb_dll_sdll_offset_ch0, 0x" + infoblock_5012.nand.ipb_dll_sdll_offset_ch0.ToString("X");                                          string_number += 1;
            output_string[string_number] = "6, ipb_dll_sdll_offset_ch1, 0x" + infoblock_5012.nand.ipb_dll_sdll_offset_ch1.ToString("X");                                          string_number += 1;
            output_string[string_number] = "6, ipb_dll_sdll_offset_ch2, 0x" + infoblock_5012.nand.ipb_dll_sdll_offset_ch2.ToString("X");                                          string_number += 1;
            output_string[string_number] = "6, ipb_dll_sdll_offset_ch3, 0x" + infoblock_5012.nand.ipb_dll_sdll_offset_ch3.ToString("X");                                          string_number += 1;
            output_string[string_number] = "6, ipb_dll_sdll_offset_ch4, 0x" + infoblock_5012.nand.ipb_dll_sdll_offset_ch4.ToString("X");                                          string_number += 1;
            output_string[string_number] = "6, ipb_dll_sdll_offset_ch5, 0x" + infoblock_5012.nand.ipb_dll_sdll_offset_ch5.ToString("X");                                          string_number += 1;
            output_string[string_number] = "6, ipb_dll_sdll_offset_ch6, 0x" + infoblock_5012.nand.ipb_dll_sdll_offset_ch6.ToString("X");                                          string_number += 1;
            // This is the last group 6 row, slot 441. After it, string_number is 442.
            output_string[string_number] = "6, ipb_dll_sdll_offset_ch7, 0x" + infoblock_5012.nand.ipb_dll_sdll_offset_ch7.ToString("X");                                          string_number += 1;

            //fw_advanced_t{ }fw_advance
            output_string[string_number] = "7, ipb_geofence_group, 0x" + infoblock_5012.fw_advance.ipb_geofence_group.ToString("X");                                              string_number += 1;
            // Group 7 starts at slot 442 with ipb_geofence_group; ipb_bgms_test is 443.
            output_string[string_number] = "7, ipb_bgms_test, 0x" + infoblock_5012.fw_advance.ipb_bgms_test.ToString("X");                                                        string_number += 1;
            // This field is decoded as 16 bytes of UTF-8 into slot 444, with the same NUL and
            // replacement-character behaviour as the other text rows. Its label is the bare field
            // name.
            output_string[string_number] = "7, wo, " + System.Text.Encoding.UTF8.GetString(infoblock_5012.fw_advance.wo, 0, 16);                                                  string_number += 1;
            // The checksum is printed as stored in slot 445. Nothing here recomputes it or
            // compares it with the buffer, so any stored value produces an ordinary row. After it,
            // string_number is 446.
            output_string[string_number] = "7, ipb_check_sum, 0x" + infoblock_5012.fw_advance.ipb_check_sum.ToString("X");                                                       string_number += 1;


            // Only the two file calls are inside the try block; the struct decoding and row
            // building above run unguarded.
            try
            {
                File.WriteAllText(file_path, "Sector, Description, Value\r\n");
                // AppendAllLines opens the file again and writes the array elements in slot order,
                // each followed by a line break. It runs only if the header write succeeded,
                // because an exception from WriteAllText jumps straight to the catch block.
                File.AppendAllLines(file_path, output_string);
            }
            catch (Exception ex)
            {
                // Any exception from either call, such as a missing directory, a denied path or a
                // locked file, ends up here. ex.ToString() shows the exception type, message and
                // stack trace. If WriteAllText succeeded and AppendAllLines failed, the file keeps
                // the header and whatever rows were written before the failure. Nothing is
                // rethrown, so the caller carries on unaware.
                MessageBox.Show("Save Infoblock Fail, " + ex.ToString());
            }
            
        }

    }

}
