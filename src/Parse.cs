/*
 * Turns raw binary buffers read from a storage device into readable reports. NVMe Identify
 * Controller and Identify Namespace pages become CSV-style text files of byte range, field name
 * and value. A defect table for the 5007 layout is tallied into an Excel worksheet, and the
 * erase-count and bad-block tables for the 5012 layout become text files. Each method first maps a
 * buffer onto a structure with Common.Byte_To_Struct; for the device tables it then reads the
 * flash geometry (channels, CEs or dies, banks, planes, blocks) from a system-info buffer to
 * locate each entry in the flat table buffer. The methods share no state and can be called in any
 * order, and the text writers replace the target file and report write failures in a message box
 * instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;

namespace fae_tool
{
    partial class Parse
    {
        /*Identify Controller*/
        public static void Identify_Controller(string file_path,byte[] buffer)
        {
            ADMIN_IDENTIFY_CONTROLLER item = new ADMIN_IDENTIFY_CONTROLLER();
            // Each row has the form "high:low byte range, field name, value", matching the
            // three-column header written at the end. The 311 slots are filled exactly: 54 fixed
            // fields at 0–53, 32 power state descriptors at 8 rows each at 54–309, and the last
            // field at 310.
            string[] Controller_info = new string[311];
            item = Common.Byte_To_Struct<ADMIN_IDENTIFY_CONTROLLER>(buffer);
            Controller_info[0] = "01:00" + ", VID" + ", " + item.VID;
            Controller_info[1] = "03:02" + ", SSVID" + ", " + item.SSVID;
            // SN, MN and FR are char arrays in the structure and are turned into strings whole, so
            // any padding characters they hold stay in the output.
            string test = new string(item.SN);
            Controller_info[2] = "23:04" + ", SN" + ", " + test;
            test = new string(item.MN);
            Controller_info[3] = "63:24" + ", MN" + ", " + test;
            test = new string(item.FR);
            Controller_info[4] = "71:64" + ", FR" + ", " + test;
            Controller_info[5] = "72" + ", RAB" + ", " + item.RAB;
            Controller_info[6] = "75:73" + ", IEEE" + ", " + Common.ByteArrayToString(item.IEEE);
            Controller_info[7] = "76" + ", CMIC" + ", " + item.CMIC;
            Controller_info[8] = "77" + ", MDTS" + ", " + item.MDTS;
            Controller_info[9] = "79:78" + ", CNTLID" + ", " + item.CNTLID;
            Controller_info[10] = "83:80" + ", VER" + ", " + item.VER;
            Controller_info[11] = "87:84" + ", RTD3R" + ", " + item.RTD3R;
            Controller_info[12] = "91:88" + ", RTD3E" + ", " + item.RTD3E;
            Controller_info[13] = "95:92" + ", OAES" + ", " + item.OAES;
            Controller_info[14] = "99:96" + ", CTRATT" + ", " + item.CTRATT;
            Controller_info[15] = "127:112" + ", FGUID" + ", " + Common.ByteArrayToString(item.FGUID);
            Controller_info[16] = "257:256" + ", OACS" + ", " + item.OACS;
            Controller_info[17] = "258" + ", ACL" + ", " + item.ACL;
            Controller_info[18] = "259" + ", AERL" + ", " + item.AERL;
            Controller_info[19] = "260" + ", FRMW" + ", " + item.FRMW;
            Controller_info[20] = "261" + ", LPA" + ", " + item.LPA;
            Controller_info[21] = "262" + ", ELPE" + ", " + item.ELPE;
            Controller_info[22] = "263" + ", NPSS" + ", " + item.NPSS;
            Controller_info[23] = "264" + ", AVSCC" + ", " + item.AVSCC;
            Controller_info[24] = "265" + ", APSTA" + ", " + item.APSTA;
            Controller_info[25] = "267:266" + ", WCTEMP" + ", " + item.WCTEMP;
            Controller_info[26] = "269:268" + ", CCTEMP" + ", " + item.CCTEMP;
            Controller_info[27] = "271:270" + ", MTFA" + ", " + item.MTFA;
            Controller_info[28] = "275:272" + ", HMPRE" + ", " + item.HMPRE;
            Controller_info[29] = "279:276" + ", HMMIN" + ", " + item.HMMIN;
            // The 16-byte capacity field is read with BitConverter as two 64-bit words at offsets
            // 8 and 0, and the value written is their sum.
            Controller_info[30] = "295:280" + ", TNVMCAP" + ", " + (BitConverter.ToUInt64(item.TNVMCAP, 0x8) + BitConverter.ToUInt64(item.TNVMCAP, 0x0));
            Controller_info[31] = "311:296" + ", UNVMCAP" + ", " + (BitConverter.ToUInt64(item.UNVMCAP, 0x8) + BitConverter.ToUInt64(item.UNVMCAP, 0x0));
            Controller_info[32] = "315:312" + ", RPMBS" + ", " + item.RPMBS;
            Controller_info[33] = "317:316" + ", EDSTT" + ", " + item.EDSTT;
            Controller_info[34] = "318" + ", DSTO" + ", " + item.DSTO;
            Controller_info[35] = "319" + ", FWUG" + ", " + item.FWUG;
            Controller_info[36] = "321:320" + ", KAS" + ", " + item.KAS;
            Controller_info[37] = "323:322" + ", HCTMA" + ", " + item.HCTMA;
            Controller_info[38] = "325:324" + ", MNTMT" + ", " + item.MNTMT;
            Controller_info[39] = "327:326" + ", MXTMT" + ", " + item.MXTMT;
            Controller_info[40] = "331:328" + ", SANICAP" + ", " + item.SANICAP;

            // Byte ranges jump from 331 to 512 here and from 539 to 2048 below, so bytes in those
            // gaps do not appear in the report.
            Controller_info[41] = "512" + ", SQES" + ", " + item.SQES;
            Controller_info[42] = "513" + ", CQES" + ", " + item.CQES;
            Controller_info[43] = "515:514" + ", MAXCMD" + ", " + item.MAXCMD;
            Controller_info[44] = "519:516" + ", NN" + ", " + item.NN;
            Controller_info[45] = "521:520" + ", ONCS" + ", " + item.ONCS;
            Controller_info[46] = "523:522" + ", FUSES" + ", " + item.FUSES;
            Controller_info[47] = "524" + ", FNA" + ", " + item.FNA;
            Controller_info[48] = "525" + ", VWC" + ", " + item.VWC;
            Controller_info[49] = "527:526" + ", AWUN" + ", " + item.AWUN;
            Controller_info[50] = "529:528" + ", AWUPF" + ", " + item.AWUPF;
            Controller_info[51] = "530" + ", NVSCC" + ", " + item.NVSCC;
            Controller_info[52] = "533:532" + ", ACWU" + ", " + item.ACWU;
            Controller_info[53] = "539:536" + ", SGLS" + ", " + item.SGLS;

            // Each of the 32 power state descriptors spans 32 bytes starting at byte 2048 and gets
            // a header row plus seven field rows with a blank byte column. For index 1 the header
            // row lands in slot 62 and reads "2111:2080, PSD1, ".
            for (int index = 0; index < 32; index++)
            {
                Controller_info[54+8*index] = (2079 +index*32).ToString()+':'+ (2048+index*32).ToString()+ ", PSD"+ index + ", ";
                Controller_info[55+8*index] = " " + ", MP" + ", " + item.PSDx[index].MP;
                Controller_info[56 + 8 * index] = " " +", ENLAT" + ", " + item.PSDx[index].ENLAT;
                Controller_info[57 + 8 * index] = " " + ", EXLAT" + ", " + item.PSDx[index].EXLAT;
                Controller_info[58 + 8 * index] = " " + ", RRT" + ", " + item.PSDx[index].RRT;
                Controller_info[59 + 8 * index] = " " +", RRL" + ", " + item.PSDx[index].RRL;
                Controller_info[60 + 8 * index] = " " + ", RWT" + ", " + item.PSDx[index].RWT;
                Controller_info[61 + 8 * index] = " " +", RWL" + ", " + item.PSDx[index].RWL;
            }
            // Slot 310 is the last slot of the array, and by its label this field sits in the last
            // two bytes of the page.
            Controller_info[310] = "4095:4094 " + ", Assert Num" + ", " + item.assert_num;
            try
            {
                // WriteAllText creates or truncates the file with the header line, and
                // AppendAllLines then adds one line per slot. An I/O error in either step is
                // caught and only shown in a message box, so the caller is not told that the save
                // failed.
                File.WriteAllText(file_path, "Bytes, Description, Value\r\n");
                File.AppendAllLines(file_path, Controller_info);
            }
            catch (System.Exception e)
            {
                MessageBox.Show("Save Identify Controller Fail, " + e.ToString());
            }
        }
        /*Identify Namespace*/
        public static void Identify_Namespace(string file_path, byte[] buffer)
        {
            ADMIN_IDENTIFY_NAMESPACE item = new ADMIN_IDENTIFY_NAMESPACE();
            // 0x47 is 71 slots: 23 fixed fields at 0–22 plus 16 LBA formats at three rows each at
            // 23–70.
            string[] Namespace_info = new string[0x47];
            item = Common.Byte_To_Struct<ADMIN_IDENTIFY_NAMESPACE>(buffer);
            Namespace_info[0] = "7:0" + ", NSZE" + ", " + item.NSZE;
            Namespace_info[1] = "15:8" + ", NCAP" + ", " + item.NCAP;
            Namespace_info[2] = "23:16" + ", NUSE" + ", " + item.NUSE;
            Namespace_info[3] = "24" + ", NSFEAT" + ", " + item.NSFEAT;
            Namespace_info[4] = "25" + ", NLBAF" + ", " + item.NLBAF;
            Namespace_info[5] = "26" + ", FLBAS" + ", " + item.FLBAS;
            Namespace_info[6] = "27" + ", MC" + ", " + item.MC;
            Namespace_info[7] = "28" + ", DPC" + ", " + item.DPC;
            Namespace_info[8] = "29" + ", DPS" + ", " + item.DPS;
            Namespace_info[9] = "30" + ", NMIC" + ", " + item.NMIC;
            Namespace_info[10] = "31" + ", RESCAP" + ", " + item.RESCAP;
            Namespace_info[11] = "32" + ", FPI" + ", " + item.FPI;
            Namespace_info[12] = "33" + ", DLFEAT" + ", " + item.DLFEAT;
            Namespace_info[13] = "35:34" + ", NAWUN" + ", " + item.NAWUN;
            Namespace_info[14] = "37:36" + ", NAWUPF" + ", " + item.NAWUPF;
            Namespace_info[15] = "39:38" + ", NACWU" + ", " + item.NACWU;
            Namespace_info[16] = "41:40" + ", NABSN" + ", " + item.NABSN;
            Namespace_info[17] = "43:42" + ", NABO" + ", " + item.NABO;
            Namespace_info[18] = "45:44" + ", NABSPF" + ", " + item.NABSPF;
            Namespace_info[19] = "47:46" + ", NOIOB" + ", " + item.NOIOB;
            // As in the controller report, the 16-byte capacity is shown as the sum of its two
            // 64-bit words.
            Namespace_info[20] = "63:48" + ", NVMCAP" + ", " + (BitConverter.ToUInt64(item.NVMCAP, 0x8) + BitConverter.ToUInt64(item.NVMCAP, 0x0));
            Namespace_info[21] = "119:104" + ", NGUID" + ", " + Common.ByteArrayToString(item.NGUID);
            Namespace_info[22] = "127:120" + ", EUI64" + ", " + Common.ByteArrayToString(item.EUI64);

            // Each LBA format descriptor is 4 bytes starting at byte 128, and its MS, LBADS and RP
            // fields each get a row carrying the same byte range. For index 2, rows 29–31 all read
            // "139:136".
            for (int index = 0; index < 16; index++)
            {
                Namespace_info[23 + 3 * index] = (131+4*index).ToString() + ":" + (128+4*index).ToString() + ", LBAF"+index+" MS, "+ item.LBAFx[index].MS;
                Namespace_info[24 + 3 * index] = (131 + 4 * index).ToString() + ":" + (128 +4 * index).ToString() + ", LBAF" + index + " LBADS, " + item.LBAFx[index].LBADS;
                Namespace_info[25 + 3 * index] = (131 + 4 * index).ToString() + ":" + (128 + 4 * index).ToString() + ", LBAF" + index + " RP, " + item.LBAFx[index].RP;
            }

            try
            {
                // Follows the same save pattern as the controller report: the header goes first,
                // then the rows, and a failure is only shown to the user.
                File.WriteAllText(file_path, "Bytes, Description, Value\r\n");
                File.AppendAllLines(file_path, Namespace_info);
            }
            catch (System.Exception e)
            {
                MessageBox.Show("Save Identify Namespace Fail, " + e.ToString());
            }
        }
        /// <summary>
        /// Tallies the 5007 defect table into the active Excel worksheet. Each channel/CE pair gets
        /// one row with its bad-block count overall and per plane, followed by its bad block
        /// numbers and their failure kind, and a Total row comes last. error_type 0 includes every
        /// bad entry; any other value keeps only entries whose top three bits equal it.
        /// </summary>
        public static void Dbt_Info_5007(Microsoft.Office.Interop.Excel.Application app, byte[] dbt_buffer,byte[] system_info_buffer, int error_type)
        {
	        int[] ch_ce_count;
            int[] total_count;
            int row = 1, col = 1;
            int i, j;

            int address;
            string fail_type;
            SYSTEM_INFO_5007 item = new SYSTEM_INFO_5007();
            item = Common.Byte_To_Struct<SYSTEM_INFO_5007>(system_info_buffer);
            // Geometry comes from the system-info structure. plane_per_ce must be nonzero because
            // it is used as a modulus for every matching bad entry.
            int channel_per_dev = item.sFlhInfo.sFlashVar.ubChannelPerDev;
            int ce_per_channel = item.sFlhInfo.sFlashVar.ubCEPerChannel;
            int blocks_per_ce = item.sFlhInfo.sFlashVar.uwBlocksPerCE;
            int plane_per_ce = item.sFlhInfo.sFlashVar.ubPlanesPerCE;

            // The block count is rounded up to a multiple of 32, and the padded value is the
            // per-CE stride used to index dbt_buffer. For example, 1000 becomes (31 + 1) << 5 =
            // 1024, so CE 1 of channel 0 starts at byte 1024.
            if ((blocks_per_ce % 0x20) != 0)
	            blocks_per_ce = ((blocks_per_ce >> 5) + 1) << 5;

            //init
	        ch_ce_count = new int[plane_per_ce + 1];
	        // Slot 0 of each counter array counts all matching bad blocks and slot p + 1 counts
	        // those on plane p. ch_ce_count is reset for every channel/CE row, while total_count
	        // accumulates over the whole device.
	        total_count = new int[plane_per_ce + 1];
	        for (i = 0; i < (plane_per_ce + 1); i++)
		        total_count[i] = 0;
	        // Row 1 is the header. Column 2 is "All", columns 3 to plane_per_ce + 2 hold one
	        // heading per plane, and the address list starts at column plane_per_ce + 4, leaving
	        // one column empty between them.
	        app.Cells[1, 2] = "All";
	        for (i = 0; i < plane_per_ce; i++)
		        app.Cells[1, i + 3] = "Plane " + i;
	        app.Cells[1, plane_per_ce + 4] = "Address";
	        for (i = 0; i < channel_per_dev; i++) {
		        for (j = 0; j < ce_per_channel; j++) {
			        for (int k = 0; k < (plane_per_ce + 1); k++)
				        ch_ce_count[k] = 0;
			        // Each channel/CE row restarts its address list at the Address column and
			        // moves one column right for each bad block written.
			        col = plane_per_ce + 4;
			        row++;
			        for (int bt = 0; bt < blocks_per_ce; bt++) {
				        // The table index is (channel × CEs per channel + CE) × padded blocks +
				        // block. With 2 CEs per channel and 1024 padded blocks, channel 1 CE 0
				        // block 5 reads byte (1×2+0)×1024+5 = 2053.
				        address = ((i * ce_per_channel) + j) * blocks_per_ce + bt;
				        // Bit 7 marks a bad block. The error_type filter compares bits 7–5 of the
				        // entry, so a nonzero error_type matches only if it also has bit 7 set.
				        if ((dbt_buffer[address] & 0x80) == 0x80) {
					        if ((error_type == 0) || ((dbt_buffer[address] & 0xe0) == error_type)) {
						        ch_ce_count[0] += 1;
						        total_count[0] += 1;
						        // The plane is the block number modulo the plane count, so with 2
						        // planes block 5 counts toward plane 1 (slot 2).
						        ch_ce_count[(bt % plane_per_ce) + 1] += 1;
						        total_count[(bt % plane_per_ce) + 1] += 1;
						        // The low four bits name the failure kind: 0 is Program, 1 Erase,
						        // 2 Read, 3 Verify, and any other value Unknown.
						        if ((dbt_buffer[address] & 0x0f) == 0)
							        fail_type = "Program";
						        else if ((dbt_buffer[address] & 0x0f) == 1)
							        fail_type = "Erase";
						        else if ((dbt_buffer[address] & 0x0f) == 2)
							        fail_type = "Read";
						        else if ((dbt_buffer[address] & 0x0f) == 3)
							        fail_type = "Verify";
						        else
							        fail_type = "Unknown";
						        app.Cells[row, col] = bt + " " + fail_type + ")";
						        col++;
                            }
                        }
			        }
			        // The label and counts are written after the scan so that the row carries this
			        // channel/CE's finished totals. The counts go in columns 2 to plane_per_ce +
			        // 2, under the headings from row 1.
			        app.Cells[row, 1] = "CH" + i + " CE" + j;
			        for (int kk = 0; kk < (plane_per_ce + 1); kk++)
                        app.Cells[row, kk + 2] = ch_ce_count[kk].ToString();
		        }
	        }
	        // The Total row follows the last channel/CE row and shows the same counters summed
	        // over all of them.
	        row++;
	        app.Cells[row, 1] = "Total";
	        for (int kk = 0; kk < (plane_per_ce + 1); kk++)
		        app.Cells[row, kk + 2] = total_count[kk].ToString();
        }
        /// <summary>
        /// Writes one line per virtual block with its erase count. erase_count_buffer must hold at
        /// least 4 × total_vb bytes, because indexing past it throws outside the try block and is
        /// not caught here.
        /// </summary>
        public static void Erase_Count_5012(string file_path, byte[] system_info_buffer, byte[] erase_count_buffer, uint erase_count_size)
        {
            SYSTEM_INFO_5012 item = new SYSTEM_INFO_5012();
            item = Common.Byte_To_Struct<SYSTEM_INFO_5012>(system_info_buffer);
            uint vb_total_num = item.common_info0_content.flash_setting_content.total_vb;
            string[] Erase_Count_info = new string[vb_total_num];

            for (int index = 0; index < vb_total_num; index++)
            {
                // The count is the little-endian 32-bit value at bytes 4n to 4n+3; bytes 0x10,
                // 0x27, 0x00, 0x00 give 0x10 + (0x27 << 8) = 10000. The top byte is cast to uint
                // before shifting so a value of 0x80 or more does not turn negative, and the mixed
                // int/uint sum is widened to long.
                Erase_Count_info[index] = index + ", "
                    + ((erase_count_buffer[index * 0x4]) + (erase_count_buffer[1 + index * 0x4] << 8) + (erase_count_buffer[2 + index * 0x4] << 16) + ((uint)erase_count_buffer[3 + index * 0x4] << 24))
                    + ", ";
            }
            
            try
            {
                // The file is replaced with the header followed by the per-block lines, each of
                // which ends with the ", " added in the loop.
                File.WriteAllText(file_path, "VB Number, Erase Count\r\n");
                File.AppendAllLines(file_path, Erase_Count_info);
            }
            catch (System.Exception e)
            {
                MessageBox.Show("Save Erase Count Fail, " + e.ToString());
            }
        }
        /// <summary>
        /// Writes the 5012 bad-block table as one line per block index, with one column per
        /// physical location (die, bank, channel, plane) holding the decoded failure kind and the
        /// raw byte in hex.
        /// </summary>
        public static void Bad_Block_5012(string file_path,byte[] system_info_buffer, byte[] bad_block_buffer, uint bad_block_size)
        {
            uint bad_block_address;
            SYSTEM_INFO_5012 item = new SYSTEM_INFO_5012();
            item = Common.Byte_To_Struct<SYSTEM_INFO_5012>(system_info_buffer);

            //Phy CE Num 
            uint ce_per_channel = item.common_info0_content.flash_config_content.die_number_per_ce;
            uint bank_per_device = item.common_info0_content.flash_config_content.flash_bank_number;
            uint channel_per_device = item.common_info0_content.flash_config_content.flash_channel_number;
            uint plane_per_ce = item.common_info0_content.flash_config_content.plane_number_support;
            // The die count (held in ce_per_channel) and the plane count divide the per-CE
            // physical block count, for example 4096 / 2 / 2 = 1024. A zero in either count throws
            // DivideByZeroException here, before the try block.
            uint block_per_plane_per_ce = (item.common_info0_content.flash_config_content.physical_block_number_per_ce / ce_per_channel) / plane_per_ce;
            string[] Bad_Block_info = new string[block_per_plane_per_ce];

            for (int block_index = 0; block_index < block_per_plane_per_ce; block_index++)
            {
                Bad_Block_info[block_index] = block_index + ", ";
                // The table is grouped by block index, and each group holds die × bank × channel ×
                // plane bytes. With 2 dies, 1 bank, 4 channels and 2 planes (16 per group), column
                // 5 of block 3 is byte 3 × 16 + 5 = 53.
                for (int phy_ce = 0; phy_ce < (ce_per_channel * bank_per_device * channel_per_device * plane_per_ce); phy_ce++)
                {
                    bad_block_address = (uint)(block_index * (ce_per_channel * bank_per_device * channel_per_device * plane_per_ce) + phy_ce);
                    // Bits 7 and 6 both set label the entry early. Otherwise, bit 7 with bits 5–4
                    // of 01, 10 or 11 labels it read, program or erase, and bit 7 clear or bits
                    // 5–4 of 00 adds no label.
                    if ((bad_block_buffer[bad_block_address] & 0xC0) == 0xC0)
                        Bad_Block_info[block_index] = Bad_Block_info[block_index] + "early ";
                    else if ((bad_block_buffer[bad_block_address] & 0x80) == 0x80)
                    {
                        if ((bad_block_buffer[bad_block_address] & 0x30) == 0x10)
                            Bad_Block_info[block_index] = Bad_Block_info[block_index] + "read ";
                        else if ((bad_block_buffer[bad_block_address] & 0x30) == 0x20)
                            Bad_Block_info[block_index] = Bad_Block_info[block_index] + "program ";
                        else if ((bad_block_buffer[bad_block_address] & 0x30) == 0x30)
                            Bad_Block_info[block_index] = Bad_Block_info[block_index] + "erase ";
                    }
                    // The raw byte is appended as two hex digits for every column, whether or not
                    // a label was added.
                    Bad_Block_info[block_index] = Bad_Block_info[block_index] + "0x" + bad_block_buffer[bad_block_address].ToString("X2") + ", ";
                }
            }

            try
            {
                string separate_by_ce = "";
                string show_die="";
                string show_bank="";
                string show_ch="";
                separate_by_ce = "Block, ";
                // The heading nests die outermost, then bank and channel, with plane innermost.
                // This is the same order as the in-group index ((die × banks + bank) × channels +
                // channel) × planes + plane used by the summary report.
                for (int i = 0; i < ce_per_channel;i++)
                {
                    show_die = "die" + i + " ";
                    for (int j = 0; j < bank_per_device; j++)
                    {
                        show_bank = "bank" + j + " ";
                        for (int k = 0; k < channel_per_device; k++)
                        {
                            show_ch = "ch"+k+" ";
                            for (int p = 0; p < plane_per_ce; p++)
                            {
                                // The PhyCE label is bank × channels + channel and ignores die and
                                // plane. With 4 channels, bank 1 channel 2 is PhyCE 6 on every die
                                // and plane.
                                int ce = j * (int)channel_per_device + k;
                                separate_by_ce = separate_by_ce + show_die + show_bank + show_ch + "plane" + p + "(PhyCE" + ce+"), ";
                            }
                        }

                    }
                }
                separate_by_ce = separate_by_ce + "\r\n";
                File.WriteAllText(file_path, separate_by_ce);
                File.AppendAllLines(file_path, Bad_Block_info);

            }
            catch (System.Exception e)
            {
                MessageBox.Show("Save Bad Block Fail, " + e.ToString());
            }

        }
        /// <summary>
        /// Summarises the same 5012 bad-block table. It first writes one line per die/bank/channel
        /// group with counts per failure kind and their total. Then, for each group, it writes a
        /// header carrying the counts, followed by one line per bad block with its combined
        /// block-and-plane number under the column for its failure kind.
        /// </summary>
        public static void Bad_Block_5012_Summary(string file_path, byte[] system_info_buffer, byte[] bad_block_buffer, uint bad_block_size)
        {
            uint bad_block_address;
            SYSTEM_INFO_5012 item = new SYSTEM_INFO_5012();
            item = Common.Byte_To_Struct<SYSTEM_INFO_5012>(system_info_buffer);

            //Phy CE Num 
            uint ce_per_channel = item.common_info0_content.flash_config_content.die_number_per_ce;
            uint bank_per_device = item.common_info0_content.flash_config_content.flash_bank_number;
            uint channel_per_device = item.common_info0_content.flash_config_content.flash_channel_number;
            uint plane_per_ce = item.common_info0_content.flash_config_content.plane_number_support;
            uint block_per_plane_per_ce = (item.common_info0_content.flash_config_content.physical_block_number_per_ce / ce_per_channel) / plane_per_ce;

            //Summary info "Bad_Block_info_Summary"
            List<string> Bad_Block_info_Summary = new List<string>();
            // ListSummary keeps each group's address lists so the detail section can be written
            // after all the counts. Summary and detail lines share one list that is written in a
            // single call at the end.
            List<BadBlockData> ListSummary = new List<BadBlockData>();


            Bad_Block_info_Summary.Add("CE,Early Bad count,Read fail count,Program fail count,Erase fail count,Total Bad count");
            // Unlike Bad_Block_5012, the scan runs inside the try block, so an index past the end
            // of bad_block_buffer is shown in the message box instead of propagating.
            try
            {
                uint CE;
                for(CE =0;CE < ce_per_channel;CE++)
                {
                    for (uint bank = 0; bank < bank_per_device; bank++)
                    {
                        for (uint channel = 0; channel < channel_per_device; channel++)
                        {
                            BadBlockData bad_block_data = new BadBlockData();
                            bad_block_data.Early_bad_List = new List<uint>();
                            bad_block_data.Read_fail_List = new List<uint>();
                            bad_block_data.Program_fail_List = new List<uint>();
                            bad_block_data.Erase_fail_List = new List<uint>();
                            // Phy_ce is bank × channels + channel cast to a byte, so values above
                            // 255 wrap. Groups on different dies with the same bank and channel
                            // also get the same label.
                            bad_block_data.Phy_ce = (byte)(bank * channel_per_device + channel);
                            for (uint plane = 0; plane < plane_per_ce; plane++)
                            {
                                for (uint block = 0; block < block_per_plane_per_ce; block++)
                                {
                                    // The address is block × group size + ((die × banks + bank) ×
                                    // channels + channel) × planes + plane. With 2 dies, 1 bank, 4
                                    // channels and 2 planes, die 1 channel 3 plane 1 of block 10
                                    // is 10 × 16 + 15 = 175.
                                    uint block_offset = block * (ce_per_channel) * (bank_per_device) * (channel_per_device) * (plane_per_ce);
                                    bad_block_address = block_offset + (((CE * bank_per_device + bank) * channel_per_device + channel) * plane_per_ce + plane);

                                    uint block_show = block;
                                    // For 2 or 4 planes the shown number packs the plane into the
                                    // low bits: with 2 planes, block 5 plane 1 is (5 << 1) + 1 =
                                    // 11, and with 4 planes, block 5 plane 3 is (5 << 2) + 3 = 23.
                                    // Any other plane count leaves the plain block number, so
                                    // entries from different planes can share a number.
                                    if (plane_per_ce == 2)
                                    {
                                        block_show = (block_show << 1) + plane;
                                    }
                                    else if (plane_per_ce == 4)
                                    {
                                        block_show = (block_show << 2) + plane;
                                    }

                                    // Decoding matches Bad_Block_5012, and an entry that fits none
                                    // of the four kinds is not added to any list.
                                    if ((bad_block_buffer[bad_block_address] & 0xC0) == 0xC0)
                                    {
                                        bad_block_data.Early_bad_List.Add(block_show);
                                    }
                                    else if ((bad_block_buffer[bad_block_address] & 0x80) == 0x80)
                                    {
                                        if ((bad_block_buffer[bad_block_address] & 0x30) == 0x10)
                                        {
                                            bad_block_data.Read_fail_List.Add(block_show);
                                        }
                                        else if ((bad_block_buffer[bad_block_address] & 0x30) == 0x20)
                                        {
                                            bad_block_data.Program_fail_List.Add(block_show);
                                        }
                                        else if ((bad_block_buffer[bad_block_address] & 0x30) == 0x30)
                                        {
                                            bad_block_data.Erase_fail_List.Add(block_show);
                                        }
                                    }
                                    
                                }
                            }

                            // The total column is the sum of the four list lengths, so it counts
                            // only entries that fell into one of the four kinds.
                            ListSummary.Add(bad_block_data);
                            //Summary info "Bad_Block_info_Summary"
                            Bad_Block_info_Summary.Add(string.Format("{0},{1},{2},{3},{4},{5}",
                                bad_block_data.Phy_ce,
                                bad_block_data.Early_bad_List.Count(),
                                bad_block_data.Read_fail_List.Count(),
                                bad_block_data.Program_fail_List.Count(),
                                bad_block_data.Erase_fail_List.Count(),
                                (bad_block_data.Early_bad_List.Count()
                                + bad_block_data.Read_fail_List.Count()
                                + bad_block_data.Program_fail_List.Count()
                                + bad_block_data.Erase_fail_List.Count()))
                            );

                        }
                    }
                }

                // An empty line separates the count table from the per-group address listings.
                Bad_Block_info_Summary.Add("");
                // For 2 or 4 planes the scan bound is blocks × planes + planes (1000 blocks with 2
                // planes gives 2002), which covers every shown number. For any other plane count
                // it is just the block count.
                int total_block_address = (int)block_per_plane_per_ce;
                if (plane_per_ce == 2)
                {
                    total_block_address = (total_block_address << 1) + (int)plane_per_ce;
                }
                else if (plane_per_ce == 4)
                {
                    total_block_address = (total_block_address << 2) + (int)plane_per_ce;
                }

                for (int i = 0; i < ListSummary.Count(); i++)
                {
                    //Summary info "Bad_Block_info_Summary"
                    Bad_Block_info_Summary.Add(string.Format("CE,Early Bad address (count {0}),Read fail bad address (count {1}),Program fail bad address (count {2}),Erase fail bad address (count {3})",
                        ListSummary[i].Early_bad_List.Count(),
                        ListSummary[i].Read_fail_List.Count(),
                        ListSummary[i].Program_fail_List.Count(),
                        ListSummary[i].Erase_fail_List.Count())
                    );


                    // Every list is searched for each candidate address in ascending order, so
                    // each group's bad blocks come out sorted by address. Each match gets its own
                    // line, in the order early, read, program, erase, and the work grows with the
                    // address range times the list sizes.
                    for (int j = 0; j < total_block_address; j++)
                    {
                        for (int k = 0; k < ListSummary[i].Early_bad_List.Count(); k++)
                        {
                            // Each detail line has five columns: the group label, then the address
                            // in the column for its failure kind, with the other three columns
                            // empty.
                            if (ListSummary[i].Early_bad_List[k] == j)
                                Bad_Block_info_Summary.Add(string.Format("{0},{1},,,", ListSummary[i].Phy_ce, j.ToString()));
                        }

                        for (int k = 0; k < ListSummary[i].Read_fail_List.Count(); k++)
                        {
                            if (ListSummary[i].Read_fail_List[k] == j)
                                Bad_Block_info_Summary.Add(string.Format("{0},,{1},,", ListSummary[i].Phy_ce, j.ToString()));
                        }

                        for (int k = 0; k < ListSummary[i].Program_fail_List.Count(); k++)
                        {
                            if (ListSummary[i].Program_fail_List[k] == j)
                                Bad_Block_info_Summary.Add(string.Format("{0},,,{1},", ListSummary[i].Phy_ce, j.ToString()));
                        }

                        for (int k = 0; k < ListSummary[i].Erase_fail_List.Count(); k++)
                        {
                            if (ListSummary[i].Erase_fail_List[k] == j)
                                Bad_Block_info_Summary.Add(string.Format("{0},,,,{1}", ListSummary[i].Phy_ce, j.ToString()));
                        }
                    }


                }

                // WriteAllLines replaces the file with every collected line at once, so nothing is
                // written if an exception occurred earlier in the try block.
                File.WriteAllLines(file_path, Bad_Block_info_Summary);

            }
            catch (System.Exception e)
            {
                MessageBox.Show("Save Bad Block Fail, " + e.ToString());
            }

        }
    }
}
