/*
 * Turns a raw drive event log buffer into a CSV file. One static method walks the buffer record by
 * record, decodes each 12-byte header into Dump_Log_Header_5012 through Common.Byte_To_Struct, and
 * names the log ID from one of two per-CPU tables. It then appends the record's payload as 32-bit
 * hex words. Lines are gathered in an array and written to disk only after the walk ends, so a
 * walk that stops at a RESERVED entry still saves every record decoded before it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;

namespace fae_tool
{
    partial class Parse
    {
        /// <summary>
        /// Parses records back to back from offset 0: a 12-byte header, then either a fixed 20-byte
        /// payload or a length-prefixed payload. Each record yields one CSV line: name, time,
        /// temperature, CPU bit, payload size, then hex words.
        /// </summary>
        public static void Drive_Log_5012(string file_path, byte[] drive_log_buffer, uint drive_log_size, Logger form)
        {
            Dump_Log_Header_5012 header;
            // Reused for every record; it holds exactly the 12 header bytes that Byte_To_Struct
            // turns into the header struct.
            byte[] header_buffer = new byte[12];
            // i is the read offset into drive_log_buffer, j the next free slot in log_info, k the
            // word being decoded, and l the payload size in bytes.
            uint i = 0, j = 0, k = 0, l = 0;
            string tmp = "";
            // show is never set to true here, so the Update_Info trace calls below do not run.
            bool show = false;
            // Names for records whose CPU bit is 0. An ID missing from this table is printed as
            // its decimal number. ID 0 maps to RESERVED, which ends the walk.
            Dictionary<int, string> cpu0_log_id_dict = new Dictionary<int, string>
            {
                {0, "RESERVED"},
                {1, "COMRESET"},
                {2, "SOFTRESET"},
                {3, "LINK_LOST"},
                {4, "READ_CRC"},
                {5, "WRITE_CRC"},
                {6, "E3D"},
                {7, "READ_UNC"},
                {8, "SYNC_ESCAPE"},
                {9, "SCT_READ_TIMEOUT"},
                {10, "SCT_WRITE_TIMEOUT"},
                {11, "ISR_PERST_F"},
                {12, "ISR_PERST_R"},
                {13, "ISR_PF_FLR"},
                {14, "ISR_VF_FLR"},
                {15, "ISR_PF_BME_F"},
                {16, "ISR_PF_BME_R"},
                {17, "ISR_VF_BME_F"},
                {18, "ISR_VF_BME_R"},
                {19, "ISR_VF_EN_F"},
                {20, "ISR_VF_EN_R"},
                {21, "ISR_VF_MSE_R"},
                {22, "ISR_VF_MSE_F"},
                {23, "ISR_LINKUP_F"},
                {24, "ISR_LINKUP_R"},
                {25, "ISR_PME_TURNOFF_R"},
                {26, "ISR_CC_EN"},
                {27, "ISR_CC_DIS"},
                {28, "ISR_NMAL_SHUTDN"},
                {29, "ISR_ABPT_SHUTDN"},
                {30, "ISR_NSSR"},
                {31, "ISR_NFE_ERR"},
                {32, "ISR_NL0_ERR"},
                {33, "ISR_NL1_ERR"},
                {34, "NVME_MAIN_CC_EN"},
                {35, "NVME_MAIN_CC_DIS"},
                {36, "NVME_EVENT_HDL_S"},
                {37, "NVME_EVENT_HDL_E"},
                {38, "NVME_EVENT_HDL_MISMATCH"},
                {39, "NVME_STOP_CMD_TIMEOUT"},
                {40, "NVME_CMD_ERR"},
                {41, "RTT_WRITE_INFO"},
                {42, "RTT_READ_INFO"},
                {43, "PRE_RD_REG"},
                {44, "PRE_RD_INV"},
                {45, "SYNC_CMD_TIMEOUT"},
                {46, "SYNC_CMD_ERR_EVENT"},
                {47, "NVME_ISR_INV_CQNUM"},
                {48, "NVME_ISR_INV_SQNUM"},
                {49, "NVME_ISR_INV_CQDB"},
                {50, "NVME_ISR_INV_SQDB"},
                {51, "NVME_CMD_ERR_SQ_CQ"},
                {52, "NVME_DEVICE_SELF_TEST"},
                {53, "PCIE_LINK_SHOW"},
                {54, "NVME_CE_TIMEOUT"},
                {55, "NVME_NS_MGMT"},
                {56, "NVME_ADM_CRT_IO_SQ"},
                {57, "NVME_ADM_CRT_IO_CQ"},
                {58, "NVME_ADM_DEL_IO_SQ"},
                {59, "NVME_ADM_DEL_IO_CQ"},
                {60, "NVME_SYNC_CMD"},
                {61, "RESET_FE_CUR_STATE"},
                {62, "NO_RESET_FE_CUR_STATE"},
                {63, "NVME_ABORT_CMD"},
                {64, "NVME_ABORT_CMD_CANT_FIND_CTAG"},
                {65, "NVME_UNSUCCESS_CPL"},
                {66, "NVME_LINK_D_ABORT_CMD"},
                {67, "NVME_CMD_MGR_VALID"},
                {68, "NVME_CMD_MGR_ALL"},
                {69, "C1_INIT_STATE_TO_LONG"},
                {70, "NVME_INIT_STEP"},
                {71, "RESET_FLOW_TOO_LONG"},
                {72, "DISABLE_IRQ_TOO_LONG"},
                {73, "SATA_SYNC_CMD"},
                {74, "SATA_SYNC_ABORT"},
                {75, "SATA_COMRESET_HANDLE"},
                {76, "SATA_SOFTRESET_HANDLE"},
                {77, "SATA_NCQ_ERR_HANDLE"},
                {78, "SATA_CMD_ERR_HANDLE"},
                {79, "SATA_NCQ_ERR_D2H_HANDLE"},
                {80, "SATA_TO_PARAM1"},
                {81, "SATA_TO_PARAM2"},
                {82, "SATA_TO_PARAM3"},
                {83, "HOST_TIMEOUT1"},
                {84, "HOST_TIMEOUT2"},
                {85, "HOST_TIMEOUT3"},
                {86, "CPU_INITIAL_TIME"},
                {87, "RECEIVE_C1_EVENT"},
                {88, "SYNC_IPC_TIMEOUT"},
                {89, "STOP_PROC_FINISH"},
                {90, "WC_WAIT_IDLE_TIMEOUT"},
                {91, "LPM5_INIT_TINEOUT"},
                {92, "UART_CMD_OVER_FLOW"},
                {93, "SYNC_READ_UNC"},
                {94, "SATA_ERR_HANDLE_TO"},
                {95, "SATA_COMRESET_START"},
                {96, "SATA_ERR_HANDLE_FINISH"},
                {97, "SATA_COMRESET_SEND_D2H_TO"},
                {98, "SATA_SOFTRESET_START"},
                {99, "SATA_SOFTRESET_SEND_D2H_TO"},
                {100, "PCIE_VALUE_CDR_BS"},
                {101, "PCIE_VALUE_PLL_BS"},
                {102, "PCIE_VALUE_CTLE"},
                {103, "PCIE_VALUE_SUMMER"},
                {104, "PCIE_VALUE_PHY_MSIC1"},
                {105, "PCIE_VALUE_PHY_MSIC2"},
                {106, "PCIE_VALUE_EYE_WIDTH"},
                {107, "PCIE_ERR_EXPLOSION"},
                {108, "LPF_LOCK_TIMEOUT"},
                {109, "PCIE_MISC_BVCI_TO"},


                {0xFFFE, "COP0_ERR_HDL_RETREIVE"},
                {0xFFFD, "COP0_ERR_HDL_BMU_OP_ALLOC_PB"},
                {0xFFFC, "COP0_ERR_HDL_BMU_OP_VAL_ALLOC_LB"},
                {0xFFFB, "COP0_ERR_HDL_BMU_OP_VAL"},
                {0xFFFA, "COP0_ERR_HDL_POLLING_FAIL"},
                {0xFFF9, "COP0_ERR_HDL_VECTOR_INFO"},
                {0xFFF8, "COP0_ERR_HDL_CQ_INFO"},
                {0xFFF7, "COP0_ERR_HDL_READ_RETRY_TIME_HDL"},
                {0xFFF6, "COP0_ERR_HDL_READ_RETRY_TIME_SIG"},
                {0xFFF5, "FPL_API_INIT_TIME"},
                {0xFFF4, "RAIDECC_DECODE_ERROR_LOG"}
            };

            // Names for records whose CPU bit is 1. It shares the 0xFFF4 to 0xFFFE entries with
            // the CPU 0 table, and its ID 0 also maps to RESERVED.
            Dictionary<int, string> cpu1_log_id_dict = new Dictionary<int, string> {
              {0, "RESERVED"},
              {1, "VB_ERASE"},
              {2, "VB_RELEASE"},
              {3, "VB_CLOSE"},
              {4, "GC_START"},
              {5, "GC_END"},
              {6, "PTE_FLUSH_START"},
              {7, "PTE_FLUSH_END"},
              {8, "PTE_GC_START"},
              {9, "PTE_GC_END"},
              {10, "READ_CNT_MAN_SCAN_INFO"},
              {11, "READ_CNT_MAN_FORCE_REFRESH"},
              {12, "THERMAL_CTRL"},
              {13, "WRITE_TO"},
              {14, "DAMPER_TO"},
              {15, "ENABLE_DRV_LOG"},
              {16, "DISABLE_DRV_LOG"},
              {17, "START_DRV_LOG"},

              {0xFFFE, "COP0_ERR_HDL_RETREIVE"},
              {0xFFFD, "COP0_ERR_HDL_BMU_OP_ALLOC_PB"},
              {0xFFFC, "COP0_ERR_HDL_BMU_OP_VAL_ALLOC_LB"},
              {0xFFFB, "COP0_ERR_HDL_BMU_OP_VAL"},
              {0xFFFA, "COP0_ERR_HDL_POLLING_FAIL"},
              {0xFFF9, "COP0_ERR_HDL_VECTOR_INFO"},
              {0xFFF8, "COP0_ERR_HDL_CQ_INFO"},
              {0xFFF7, "COP0_ERR_HDL_READ_RETRY_TIME_HDL"},
              {0xFFF6, "COP0_ERR_HDL_READ_RETRY_TIME_SIG"},
              {0xFFF5, "FPL_API_INIT_TIME"},
              {0xFFF4, "RAIDECC_DECODE_ERROR_LOG"}       
            };

            // Every record takes at least 20 bytes, so size / 20 slots cover the most records the
            // buffer can hold. For example, 4096 bytes gives 204 slots. Slots past the last parsed
            // record stay null.
            string[] log_info = new string[drive_log_size / 20];

            // Runs only while at least 32 bytes remain from i, which is the length of a header
            // plus a fixed 20-byte payload.
            while (i + 31 < drive_log_size)
            {
                Array.Copy(drive_log_buffer, i, header_buffer, 0, 12);
                header = Common.Byte_To_Struct<Dump_Log_Header_5012>(header_buffer);

                if (show) form.Update_Info("offset" + i.ToString());
                // Bit 0 of cpu_id_payload picks the CPU, and so which name table applies.
                if ((header.cpu_id_payload & 0x01) == 0)
                {
                    if (cpu0_log_id_dict.ContainsKey((int)header.log_id))
                    {
                        tmp = (cpu0_log_id_dict[(int)header.log_id]);
                        // A RESERVED ID is taken as the end of valid data. The loop exits before
                        // this record gets a line, and j is not advanced.
                        if (tmp == "RESERVED") break;
                    }
                    else tmp = (header.log_id.ToString());
                }
                else
                {
                    if (cpu1_log_id_dict.ContainsKey((int)header.log_id))
                    {
                        tmp = (cpu1_log_id_dict[(int)header.log_id]);
                        if (tmp == "RESERVED") break;
                    }
                    else tmp = (header.log_id.ToString());
                }

                // The timestamp is scaled by 10 before Time_String formats it, and the stored
                // temperature carries an offset of 100. For example, a stored 135 prints as 35.
                log_info[j] = tmp + ", " + Common.Time_String(header.time_stamp * 10) + ", " + (header.temperature - 100).ToString()
                    + ", " + (header.cpu_id_payload & 0x01).ToString() + ", ";
                // Bit 1 of cpu_id_payload clear means a fixed payload of five words right after
                // the header. When it is set, the payload length is read from the buffer.
                if (((header.cpu_id_payload >> 1) & 0x01) == 0)
                {
                    if (show) form.Update_Info("20");
                    i = i + 12;
                    l = 20;
                    log_info[j] += (l.ToString() + ", ");
                    for (int w = 0; w < 5; w++)
                    {
                        // Assembles a little-endian 32-bit word. For example, bytes 0x78, 0x56,
                        // 0x34, 0x12 give 0x12345678.
                        k = (uint)(drive_log_buffer[i + w * 4] + (drive_log_buffer[i + w * 4 + 1] << 8) + (drive_log_buffer[i + w * 4 + 2] << 16) + (drive_log_buffer[i + w * 4 + 3] << 24));
                        log_info[j] += ("0x" + k.ToString("X8") + ", ");
                    }
                    i = i + 20;
                }
                else
                {
                    i = i + 12;
                    // The first 4 bytes after the header hold the payload length in bytes, in
                    // little-endian order.
                    l = (uint)(drive_log_buffer[i] + (drive_log_buffer[i + 1] << 8) + (drive_log_buffer[i + 2] << 16) + (drive_log_buffer[i + 3] << 24));
                    if (show) form.Update_Info(l.ToString());
                    log_info[j] += (l.ToString() + ", ");
                    // Skips 8 bytes: the 4-byte length plus 4 more bytes before the payload words
                    // begin.
                    i = i + 8;
                    // Prints only whole words. For example, l = 10 prints 2 words, yet i still
                    // moves past all 10 bytes below.
                    for (int w = 0; w < l / 4; w++)
                    {
                        k = (uint)(drive_log_buffer[i + w * 4] + (drive_log_buffer[i + w * 4 + 1] << 8) + (drive_log_buffer[i + w * 4 + 2] << 16) + (drive_log_buffer[i + w * 4 + 3] << 24));
                        log_info[j] += ("0x" + k.ToString("X8") + ", ");
                    }
                    // Advances by the stated byte count, so the next header starts at 12 + 8 + l
                    // bytes past this record's start.
                    i = i + l;
                }
                // Counts only records that reach this point. j is also the number of filled slots
                // in log_info.
                j++;
            }

            // Any failure while writing is shown in a message box and not rethrown, so the caller
            // gets no sign that the save failed.
            try
            {
                // WriteAllText creates or overwrites the file with the column header row. The
                // parsed lines are then appended after it.
                File.WriteAllText(file_path, "Log ID, Time, Temperature(C), CPU, Payload Size, Payload Data, \r\n");
                File.AppendAllLines(file_path, log_info);
            }
            catch (Exception e) { MessageBox.Show("Save Drive Log Fail, " + e.ToString()); }
        }
    }
}
