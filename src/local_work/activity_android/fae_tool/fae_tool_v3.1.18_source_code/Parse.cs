/*
 * Merges two binary logs taken from a drive into one CSV file in time order. One stream holds
 * event entries whose length varies; the other holds fixed 8-byte VB group change records.
 * Drive_Log_5008 decodes the system info buffer and builds lookup tables that map event, module
 * and function ids to names. It then repeatedly peeks at the next record of each stream and emits
 * whichever is earlier. Every emitted record becomes one or more comma-separated rows kept in
 * memory and written after the loop, below a header line; a failed write is reported through the
 * Logger.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace fae_tool
{
    partial class Parse
    {

        /// <summary>
        /// Reads drive_length bytes of event entries from drive_buffer and vb_length bytes of VB
        /// records from vb_buffer, starting each at offset zero. drive_log_type "e8t" selects the
        /// 8-byte header layout; any other value selects the 16-byte layout. The output file at
        /// file_path is overwritten. Parsing errors such as reads past a buffer end are not caught
        /// here, so they reach the caller; only the final file write is wrapped in a try.
        /// </summary>
        public static void Drive_Log_5008(string file_path, UInt32 drive_length, Byte[] drive_buffer, UInt32 vb_length, Byte[] vb_buffer, string drive_log_type, Byte[] system_info_buffer, Logger form)
        {

            // Only fw_version of this structure is read below, to choose between event name
            // variants.
            SYSTEM_INFO_5008 system_info;
            system_info = new SYSTEM_INFO_5008();
            // Common.Byte_To_Struct is given only the byte array, so the size of SYSTEM_INFO_5008
            // decides how many bytes of system_info_buffer are used.
            system_info = Common.Byte_To_Struct<SYSTEM_INFO_5008>(system_info_buffer);

            // Event ID
            Dictionary<int, String> drive_log_5008_event_id_table = new Dictionary<int, String>()
            { 
                {  0,   "INIT_DONE"}, 
                {  1,   "LPM_REBUILD"}, 
                {  2,   "BAD_REBUILD"}, 
                {  3,   "C1_REBUILD_DONE"}, 
                {16,   "ST0_VB"}, 
                {17,   "ST0_TAR_VB"}, 
                {18,   "NEW_ST0_DUMMY"}, 
                {19,   "NEW_ST0_LAST"}, 
                {256,   "SHUTDOWN 0"}, 
                {257,   "SHUTDOWN 1"}, 
                {258,   "SHUTDOWN 2"}, 
                {259,   "SHUTDOWN 3"}, 
                {260,   "SHUTDOWN 4"}, 
                {261,   "SHUTDOWN 5"}, 
                {262,   "SHUTDOWN 6"}, 
                {263,   "SHUTDOWN 7"}, 
                {264,   "SHUTDOWN 8"}, 
                {265,   "SHUTDOWN 9"}, 
                {266,   "SHUTDOWN 10"}, 
                {267,   "SHUTDOWN 11"}, 
                {268,   "SHUTDOWN 12"}, 
                {269,   "SHUTDOWN 13"}, 
                {270,   "SHUTDOWN 14"}, 
                {271,   "SHUTDOWN 15"}, 
                {272,   "WRITE_CMD"}, 
                {273,   "WCH_CMD"}, 
                {274,   "WB_DONE"}, 
                {275,   "FTL_WRITE"}, 
                {276,   "INSERT_EG"}, 
                {277,   "INSERT_DSA"}, 
                {278,   "RELEASE_DSA"}, 
                {279,   "QUERY_WB"}, 
                {280,   "FREE_WB"}, 
                {282,   "ALIGN_ST1"}, 
                {283,   "ALIGN_ST3"}, 
                {284,   "ALIGN_DMAC"}, 
                {285,   "ALIGN_COP0"}, 
                {288,   "READ_CMD"}, 
                {289,   "READ_COP1"}, 
                {290,   "READ_COP0"}, 
                {291,   "READ_DMAC"}, 
                {292,   "READ_BMU"}, 
                {304,   "SYNC_CMD"}, 
                {320,   "ADM_CMD"}, 
                {560,   "INT_EVENTS"}, 
                {561,   "HBA_RESET"}, 
                {562,   "ERROR_EVENT"}, 
                {563,   "D3_EVENT"}, 
                {564,   "CC_EN_EVENT"}, 
                {565,   "NSSR_EVENT_0"}, 
                {566,   "NSSR_EVENT_1"}, 
                {567,   "CSTS_RDY_0"}, 
                {568,   "CSTS_RDY_1"}, 
                {569,   "CLR_CC"}, 
                {570,   "AFTER_HBA_RESET_MMIO_14H"}, 
                {571,   "NL_STS"}, 
                {576,   "CMD_ERR"}, 
                {577,   "CMD_ERR_SQ"}, 
                {578,   "ERR_CMD_INFO"}, 
                {579,   "FATAL_ERROR"}, 
                {580,   "SQ_INV_DB_WRITE"}, 
                {581,   "CQ_INV_DB_WRITE"}, 
                {582,   "WRITE_INV_SQ"}, 
                {583,   "WRITE_INV_CQ"}, 
                {584,   "PCIE_STUCK"}, 
                {585,   "PCIE_STUCK_REGS"}, 
                {586,   "PCIE_EQ_WR"}, 
                {587,   "NVME"}, 
                {592,   "HTD"}, 
                {608,   "PERIPHERAL_THERMAL"}, 
                {768,   "ERR_HDL_ERR_PCA_RETRY"}, 
                {769,   "ERR_HDL_ERR_PCA_SB"}, 
                {770,   "ERR_HDL_ERR_PCA_RAIDECC"}, 
                {771,   "ERR_HDL_TRIG_MT_FAIL"}, 
                {772,   "ERR_HDL_READ_RETRY_FAIL"}, 
                {773,   "ERR_HDL_OPT_HD_READ_FAIL"}, 
                {774,   "ERR_HDL_SB_SOR_SUC"}, 
                {775,   "ERR_HDL_PCA_NEED_CNT"}, 
                {776,   "ERR_HDL_ERR_PG_CNT"}, 
                {777,   "ERR_HDL_RAIDECC_FIX_FAIL"}, 
                {778,   "ERR_HDL_CRC_ERR"}, 
                {779,   "ERR_HDL_PCIE_INT"}, 
                {780,   "ERR_HDL_PROG_ERASE_FAIL"}, 
                {781,   "ERR_HDL_BLK_REPLACE"}, 
                {782,   "ERR_HDL_SAFE_SCAN"}, 
                {784,   "ERR_HDL_DMA_TIMEOUT"}, 
                {785,   "E2E_DATA_PROTECTION"}, 
                {786,   "L2P_TABLE_PROTECTION"}, 
                {787,   "ERR_HDL_WRITE_UNC"}, 
                {788,   "ERR_HDL_PROG_E2E"}, 
                {789,   "ERR_HDL_PROG_ENC_ERROR"}, 
                {1024,   "SAVE_PMD_PARTIAL_P2L_HEAD_PCA"}, 
                {1025,   "REBUILD_PARTIAL_P2L_HEAD_PCA"}, 
                {1026,   "REBUILD_STABLE_PCA"}, 
                {1027,   "REBUILD_LOAD_P2L_FAIL"}, 
                {1028,   "REBUILD_LCA_COMPARE_ERROR"}, 
                {1029,   "REBUILD_READ_STABLE_DATA_FAIL"}, 
                {2439,   "TCG_ERR_HDL"}, 
                {3855,   "ID_FTL_VB_MOVING"}, 
                {24576, "ID_000"}, 
                {24577, "ID_NVME_CQ_IDLE"}, 
                {24578, "ID_NVME_RST_IDLE"}, 
                {24579, "ID_HOST_FLUSH_TO"}, 
                {24580, "ID_HOST_SHUTDOWN_TO"}, 
                {24581, "ID_FLUSH_AFTER_SHUTDOWN"}, 
                {24582, "ID_C0_HBAReset"}, 
                {24583, "ID_C0_PortReset"}, 
                {24584, "ID_C0_SoftReset"}, 
                {24585, "ID_C0_SYNCescape"}, 
                {24586, "ID_C0_ReplyCmdError"}, 
                {24587, "ID_C0_RWinReset"}, 
                {24588, "ID_C0_FSMTimeout"}, 
                {24589, "ID_C0_InErrHandle"}, 
                {24590, "ID_C0_Perst"}, 
                {24591, "ID_C0_Unc"}, 
                {24592, "ID_C0_E3D"}, 
                {40960, "ID_111"}, 
                {40961, "ID_DATA_GC_D1_TO"}, 
                {40962, "ID_DATA_GC_D2_TO"}, 
                {40963, "ID_DATA_GC_BG_TO"}, 
                {40964, "ID_FTL_SHUTDOWN_TO"}, 
                {40965, "ID_CMD_AFTER_SHUTDOWN"}, 
                {40966, "DDR_ERROR"}, 
                {40967, "Z2_DDR_UNECC_EVENT"}, 
                {40968, "Z2_DDR_CRC_EVENT"}, 
                {40969, "Z3_DDR_UNECC_EVENT "}, 
                {40970, "Z3_DDR_CRC_EVENT"}, 
                {40971, "DDR_INV_WR_CRC_EVENT"}, 
            };
            // Maps the first extra payload byte of event 0x98F (2439, the key named "TCG_ERR_HDL"
            // in the event table) to a module name. Keys 0 to 18 are each matched by one branch of
            // the if chain that picks a function table below.
            Dictionary<int, String> drive_log_5008_module_id_table = new Dictionary<int, String>()
            { 
                {0, "c0_tcg_main_c"}, 
                {1, "c0_tcg_init_c"}, 
                {2, "c0_tcg_common_c"}, 
                {3, "c0_tcg_return_level0_discovery_c"}, 
                {4, "c0_tcg_session_man_c"}, 
                {5, "c0_tcg_method_c"}, 
                {6, "c0_tcg_acl_c"}, 
                {7, "c0_tcg_authority_c"}, 
                {8, "c0_tcg_method_get_acl_c"}, 
                {9, "c0_tcg_method_get_c"}, 
                {10, "c0_tcg_method_set_c"}, 
                {11, "c0_tcg_method_next_c"}, 
                {12, "c0_tcg_method_authenticate_c"}, 
                {13, "c0_tcg_method_gen_key_c"}, 
                {14, "c0_tcg_method_activate_c"}, 
                {15, "c0_tcg_method_random_c"}, 
                {16, "c0_tcg_method_reactivate_c"}, 
                {17, "c0_tcg_method_erase_c"}, 
                {18, "c0_tcg_method_revert_c"}, 
            };
            // Function names used when the module id is 0. The numbered tables that follow serve
            // module ids 1 to 18, in that order: module n uses the table whose suffix is n + 8.
            Dictionary<int, String> drive_log_5008_function_id_table = new Dictionary<int, String>()
            { 
                {0, "tcg_check_if_send_valid"}, 
                {1, "tcg_check_if_recv_valid"}, 
                {2, "tcg_fetch_payload"}, 
                {3, "tcg_throw_payload"}, 
                {4, "tcg_get_prp"}, 
                {5, "tcg_get_next_prp_entry"}, 
                {6, "tcg_check_header"}, 
                {7, "tcg_get_token"}, 
                {8, "tcg_parsing_token"}, 
                {9, "tcg_handle_comid_req"}, 
                {10, "tcg_tper_reset"}, 
                {11, "tcg_get_comid"}, 
                {12, "tcg_get_comid_response"}, 
                {13, "tcg_if_send_secp_1"}, 
                {14, "tcg_if_send_secp_2"}, 
                {15, "tcg_if_recv_secp_1"}, 
                {16, "tcg_if_recv_secp_2"}, 
                {17, "tcg_buf_decode_if_send"}, 
                {18, "tcg_buf_decode_if_recv"}, 
                {19, "c0_tcg_if_send"}, 
                {20, "c0_tcg_if_recv"}, 
            };
            // Function table for module id 1, the first of the suffixed tables.
            Dictionary<int, String> drive_log_5008_function_id_9_table = new Dictionary<int, String>()
            { 
                {0, "tcg_get_kek_from_efuc"}, 
                {1, "tcg_c_pin_table_reset_tries"}, 
                {2, "tcg_rw_lock_reset"}, 
                {3, "tcg_load_table"}, 
                {4, "tcg_adminsp_table_index_init"}, 
                {5, "tcg_lockingsp_table_index_init"}, 
                {6, "tcg_lockingsp_table_init"}, 
                {7, "tcg_comid_prop_init"}, 
                {8, "tcg_tper_prop_init"}, 
                {9, "tcg_host_prop_init"}, 
                {10, "tcg_session_prop_init"}, 
                {11, "c0_tcg_init"}, 
            };
            // Function table for module id 2.
            Dictionary<int, String> drive_log_5008_function_id_10_table = new Dictionary<int, String>()
            { 
                {0, "tcg_check_buffer_data_len"}, 
                {1, "flash_copy_byte_table"}, 
                {2, "flash_write_byte_table"}, 
                {3, "save_final_sp_table"}, 
                {4, "save_sp_table"}, 
                {5, "save_mbr_table"}, 
                {6, "save_datastore_table"}, 
                {7, "tcg_trim_all_locking_range"}, 
                {8, "tcg_get_table_index"}, 
                {9, "tcg_check_token_sequence"}, 
                {10, "tcg_check_token_simple"}, 
                {11, "tcg_check_token_data"}, 
                {12, "tcg_set_buffer_header"}, 
                {13, "tcg_set_table_ptr"}, 
                {14, "tcg_restore_sp"}, 
                {15, "tcg_encode_uid"}, 
                {16, "tcg_encode_value"}, 
                {17, "tcg_encode_value_with_len"}, 
                {18, "tcg_encode_string"}, 
                {19, "tcg_aes_cbc256_enc"}, 
                {20, "tcg_aes_cbc256_dec"}, 
                {21, "tcg_sha512"}, 
                {22, "tcg_random_generator"}, 
                {23, "tcg_save_table"}, 
                {24, "tcg_vendor_lca_write"}, 
                {25, "tcg_vendor_lca_read"}, 
                {26, "tcg_vendor_lca_flush"}, 
                {27, "tcg_rw_lock_apu_setting"}, 
                {28, "tcg_read_lock_detect"}, 
                {29, "tcg_write_lock_detect"}, 
            };
            // Function table for module id 3. It has a single entry, so any other function id
            // under this module is printed as a number.
            Dictionary<int, String> drive_log_5008_function_id_11_table = new Dictionary<int, String>()
            { 
                {0, "tcg_return_level0_discovery"}, 
            };
            // Function table for module id 4.
            Dictionary<int, String> drive_log_5008_function_id_12_table = new Dictionary<int, String>()
            { 
                {0, "tcg_get_session_wait_time"}, 
                {1, "tcg_reset_session_timer"}, 
                {2, "tcg_session_man_method_properties_check_grammar"}, 
                {3, "tcg_session_man_method_properties_invoking"}, 
                {4, "tcg_session_man_method_properties_error_handle"}, 
                {5, "tcg_session_man_method_properties"}, 
                {6, "tcg_session_man_method_properties_respnse"}, 
                {7, "tcg_session_man_method_start_session_check_grammar"}, 
                {8, "tcg_session_man_method_start_session_invoking"}, 
                {9, "tcg_session_man_method_start_session"}, 
                {10, "tcg_session_man_method_sync_session"}, 
                {11, "tcg_session_man_method_invoking"}, 
                {12, "tcg_session_man_method_close_session"}, 
                {13, "tcg_session_man_end_session"}, 
                {14, "tcg_session_man_end_session_response"}, 
                {15, "tcg_session_man_start_transaction"}, 
                {16, "tcg_session_man_end_transaction"}, 
                {17, "tcg_session_man_check_timeout"}, 
            };
            // Function table for module id 5.
            Dictionary<int, String> drive_log_5008_function_id_13_table = new Dictionary<int, String>()
            { 
                {0, "tcg_get_invoking_uid"}, 
                {1, "tcg_get_method_uid"}, 
                {2, "tcg_check_header_by_tper"}, 
                {3, "tcg_check_if_send_status_token"}, 
                {4, "tcg_simple_method_invoking"}, 
                {5, "tcg_method_invoking"}, 
            };
            // Function table for module id 6.
            Dictionary<int, String> drive_log_5008_function_id_14_table = new Dictionary<int, String>()
            { 
                {0, "tcg_add_acl"}, 
                {1, "tcg_get_acl_admin"}, 
                {2, "tcg_get_acl_locking"}, 
                {3, "tcg_get_acl"}, 
                {4, "tcg_check_acl"}, 
                {5, "tcg_check_ace_column"}, 
            };
            // Function table for module id 7.
            Dictionary<int, String> drive_log_5008_function_id_15_table = new Dictionary<int, String>()
            { 
                {0, "tcg_check_authentication_number"}, 
                {1, "tcg_authority_authenticate"}, 
                {2, "tcg_authority_check"}, 
            };
            // Function table for module id 8.
            Dictionary<int, String> drive_log_5008_function_id_16_table = new Dictionary<int, String>()
            { 
                {0, "tcg_method_get_acl"}, 
                {1, "tcg_method_get_acl_response"}, 
            };
            // Function table for module id 9.
            Dictionary<int, String> drive_log_5008_function_id_17_table = new Dictionary<int, String>()
            { 
                {0, "tcg_method_get_parser_cell_block"}, 
                {1, "tcg_method_get_check_value"}, 
                {2, "tcg_method_get_check_grammar"}, 
                {3, "tcg_method_get_response_obj_table"}, 
                {4, "tcg_method_get_response_byte_table"}, 
                {5, "tcg_method_get_response_byte"}, 
                {6, "tcg_method_get_response_table"}, 
                {7, "tcg_method_get_response_sp_info"}, 
                {8, "tcg_method_get_response_sp_templates"}, 
                {9, "tcg_method_get_response_method_id"}, 
                {10, "tcg_method_get_response_ace"}, 
                {11, "tcg_method_get_response_authority"}, 
                {12, "tcg_method_get_response_c_pin"}, 
                {13, "tcg_method_get_response_secret_protect"}, 
                {14, "tcg_method_get_response_tper_info"}, 
                {15, "tcg_method_get_response_template"}, 
                {16, "tcg_method_get_response_sp"}, 
                {17, "tcg_method_get_response_locking_info"}, 
                {18, "tcg_method_get_response_locking"}, 
                {19, "tcg_method_get_response_mbr_control"}, 
                {20, "tcg_method_get_response_k_aes_256"}, 
                {21, "tcg_method_get"}, 
                {22, "tcg_method_get_response"}, 
            };
            // Function table for module id 10.
            Dictionary<int, String> drive_log_5008_function_id_18_table = new Dictionary<int, String>()
            { 
                {0, "tcg_locking_range_check_overlap"}, 
                {1, "tcg_method_set_obj_table"}, 
                {2, "tcg_method_set_check_grammar"}, 
                {3, "tcg_method_set_check_locking_align"}, 
                {4, "tcg_method_set_authority"}, 
                {5, "tcg_method_set_c_pin"}, 
                {6, "tcg_method_set_ace"}, 
                {7, "tcg_method_set_tper_info"}, 
                {8, "tcg_method_set_locking"}, 
                {9, "tcg_method_set_mbr_control"}, 
                {10, "tcg_method_set"}, 
                {11, "tcg_method_set_response"}, 
            };
            // Function table for module id 11.
            Dictionary<int, String> drive_log_5008_function_id_19_table = new Dictionary<int, String>()
            { 
                {0, "tcg_method_next_check_grammar"}, 
                {1, "tcg_method_next"}, 
                {2, "tcg_method_next_response"}, 
            };
            // Function table for module id 12.
            Dictionary<int, String> drive_log_5008_function_id_20_table = new Dictionary<int, String>()
            { 
                {0, "tcg_method_authenticate_check_grammar"}, 
                {1, "tcg_method_authenticate"}, 
                {2, "tcg_method_authenticate_response"}, 
            };
            // Function table for module id 13.
            Dictionary<int, String> drive_log_5008_function_id_21_table = new Dictionary<int, String>()
            { 
                {0, "tcg_method_gen_key_check_grammar"}, 
                {1, "tcg_gen_key"}, 
                {2, "tcg_method_gen_key"}, 
                {3, "tcg_method_gen_key_response"}, 
            };
            // Function table for module id 14.
            Dictionary<int, String> drive_log_5008_function_id_22_table = new Dictionary<int, String>()
            { 
                {0, "tcg_method_activate_get_option_param"}, 
                {1, "tcg_method_activate_get_datastore_table_size"}, 
                {2, "tcg_method_activate"}, 
                {3, "tcg_method_activate_response"}, 
                {4, "tcg_single_user_mode_enable"}, 
            };
            // Function table for module id 15.
            Dictionary<int, String> drive_log_5008_function_id_23_table = new Dictionary<int, String>()
            { 
                {0, "tcg_method_random_check_grammar"}, 
                {1, "tcg_method_random"}, 
                {2, "tcg_method_random_response"}, 
            };
            // Function table for module id 16.
            Dictionary<int, String> drive_log_5008_function_id_24_table = new Dictionary<int, String>()
            { 
                {0, "tcg_method_reactivate_check_grammar"}, 
                {1, "tcg_method_reactivate_get_datastore_table_size"}, 
                {2, "tcg_method_reactivate"}, 
                {3, "tcg_method_reactivate_response"}, 
            };
            // Function table for module id 17.
            Dictionary<int, String> drive_log_5008_function_id_25_table = new Dictionary<int, String>()
            { 
                {0, "tcg_method_erase"}, 
                {1, "tcg_method_erase_response"}, 
            };
            // Function table for module id 18. Module ids above 18 fall through to the final else
            // and print only the numeric function id.
            Dictionary<int, String> drive_log_5008_function_id_26_table = new Dictionary<int, String>()
            { 
                {0, "tcg_method_revert_datastore"}, 
                {1, "tcg_method_revert_mbr"}, 
                {2, "tcg_method_revert"}, 
                {3, "tcg_method_revert_response"}, 
                {4, "tcg_method_revert_sp"}, 
                {5, "tcg_method_revert_sp_response"}, 
            };

            // Compares the first five bytes of the firmware version with fixed values. Only when
            // all five match is the sixth byte checked.
            if (system_info.fw_version[0] == 0x45 &&
                system_info.fw_version[1] == 0x38 &&
                system_info.fw_version[2] == 0x46 &&
                system_info.fw_version[3] == 0x4B &&
                system_info.fw_version[4] == 0x31)
            {
                // For the two accepted values of the sixth byte, event 0x30C (780) is renamed. The
                // table set it to "ERR_HDL_PROG_ERASE_FAIL"; after this it reads
                // "ERR_HDL_SAFE_SCAN", so 780 and 782 then share that name.
                if (system_info.fw_version[5] == 0x31 || system_info.fw_version[5] == 0x32)
                {
                    // The indexer replaces the existing entry instead of throwing, unlike Add,
                    // which would fail on a duplicate key.
                    drive_log_5008_event_id_table[0x30C] = "ERR_HDL_SAFE_SCAN";
                }
            }

            // Size in bytes of one entry header, and also the unit of entry length. An entry spans
            // size * event_size * 2 bytes of drive_buffer.
            int event_size = 16;
            // For "e8t" logs, five existing ids get new names: 0x240 = 576, 0x248 = 584, 0x30C =
            // 780, 0x30E = 782 and 0xA006 = 40966. The names of 780 and 782 are swapped compared
            // with the base table, so this block also overrides the firmware check above.
            if (drive_log_type == "e8t")
            {
                drive_log_5008_event_id_table[0x240] = "CMD_ERR_OPCODE";
                drive_log_5008_event_id_table[0x248] = "PCIE_STUCK_CNT";
                drive_log_5008_event_id_table[0x30C] = "ERR_HDL_SAFE_SCAN";
                drive_log_5008_event_id_table[0x30E] = "ERR_HDL_PROG_ERASE_FAIL";
                drive_log_5008_event_id_table[0xA006] = "Z1_DDR_UNECC_EVENT";

                // The e8t header is 8 bytes. It is decoded as DRIVE_LOG_NODDR_5008, which packs
                // size and cpu into one byte.
                event_size = 8;
            }

            // A 16-byte scratch buffer, large enough for the 16-byte header, the 8-byte e8t header
            // and the 8-byte VB record. Each stream copies its next record here before decoding,
            // so the buffer's contents belong to whichever copy ran last.
            Byte[] drive_log_event_buffer = new Byte[sizeof(UInt32) * 4];

            DRIVE_LOG_5008 drive_log_5008;
            drive_log_5008 = new DRIVE_LOG_5008();

            DRIVE_LOG_NODDR_5008 drive_log_5008_noddr;
            drive_log_5008_noddr = new DRIVE_LOG_NODDR_5008();

            VB_LOG_5008 vb_log_5008;
            vb_log_5008 = new VB_LOG_5008();

            int drive_log_5008_size;
            int drive_log_offset = 0;             // shift of entry log
            int vb_log_offset = 0;                // shift of vb group change log
            int drive_log_count = 0;              // count of entry log
            int vb_log_count = 0;                 // count of vb group change log
            Boolean drive_log_break = false;             // flag of entry log is empty
            Boolean vb_log_break = false;                // flag of vb group change log is empty
            UInt64 drive_log_time = 0;              // time of entry log      
            UInt64 vb_log_time = 0;                 // time of vb group change log

            string idx = "";
            string time = "";
            string temperature = "";
            string event_name = "";
            string size = "";
            string cpu = "";
            string raw_data = "";

            // Rows are collected here and written in one call at the end; csv_text_count is the
            // next free slot. Slots never filled stay null and are passed to File.AppendAllLines
            // along with the rest.
            string[] csv_text = new string[150000];
            int csv_text_count = 0;

            // An empty VB buffer marks its stream finished before the first pass, so only drive
            // entries are output.
            if (vb_length == 0)
            {
                vb_log_break = true;
            }
            // Likewise, an empty drive buffer leaves only VB records to merge.
            if (drive_length == 0)
            {
                drive_log_break = true;
            }

            // A two-way merge. Each pass peeks at the current record of both streams and converts
            // one of them into rows. It also stops a stream on a terminator record or when its
            // offset reaches the stream length. The loop exits once both streams are stopped.
            while (true)
            {
               if (drive_log_break == true)
                {
                    // A finished stream gets the time 0xFFFFFFFF so it loses every comparison. Any
                    // live record with a time below that value is taken first.
                    drive_log_time = 0xFFFFFFFF;
                }
                else
                {
                    if (drive_log_type == "e8t")
                    {
                        // Copies only the header, event_size bytes, at the current entry offset.
                        // The payload is read straight from drive_buffer further down.
                        Array.Copy(drive_buffer, drive_log_offset, drive_log_event_buffer, 0, event_size);
                        drive_log_5008_noddr = Common.Byte_To_Struct<DRIVE_LOG_NODDR_5008>(drive_log_event_buffer);
                        // The decoded header is kept in drive_log_5008_noddr until this entry is
                        // emitted, because the merge may output several VB records before it.
                        drive_log_time = drive_log_5008_noddr.time;
                    }
                    else
                    {
                        Array.Copy(drive_buffer, drive_log_offset, drive_log_event_buffer, 0, event_size);
                        // Same peek for the 16-byte header layout, which has separate size and cpu
                        // fields.
                        drive_log_5008 = Common.Byte_To_Struct<DRIVE_LOG_5008>(drive_log_event_buffer);
                        drive_log_time = drive_log_5008.time;
                    }
                    
                }

                // vb group change event
                if (vb_log_break == true)
                {
                    // Same sentinel as the drive stream, so a finished VB stream never wins the
                    // comparison.
                    vb_log_time = 0xFFFFFFFF;
                }
                else
                {
                    // VB records are a fixed 8 bytes at vb_log_offset.
                    Array.Copy(vb_buffer, vb_log_offset, drive_log_event_buffer, 0, 8);
                    vb_log_5008 = Common.Byte_To_Struct<VB_LOG_5008>(drive_log_event_buffer);
                    // The low nibble of time_vb is added to time to give the sort key. For
                    // example, time 1000 with time_vb 0x35 sorts as 1005. The same sum is later
                    // formatted as the row's time.
                    vb_log_time = vb_log_5008.time + (uint)(vb_log_5008.time_vb & 0x0F);
                }

                // Checked after both peeks, so a stream stopped during the previous pass is seen
                // here.
                if ((drive_log_break == true) && (vb_log_break == true))
                    break;

                // if entry log time faster, parsing entry log first, later parsing vb group change event
                // if vb group change time faster, parsing vb group change event first, later entry log
                if ((drive_log_time < vb_log_time) && (!drive_log_break))
                {
                    // Ties go to the VB stream because the comparison is strict. For example, a
                    // drive entry at time 500 and a VB record at time 500 output the VB record
                    // first.
                    if (drive_log_type == "e8t")
                    {
                        // A zero size in the low nibble of size_cpuid is the end marker of the
                        // drive stream. continue restarts the pass, so the sentinel time takes
                        // effect at once.
                        if ((drive_log_5008_noddr.size_cpuid & 0x0f) == 0)
                        {
                            drive_log_break = true;
                            continue;
                        }

                        // Only the first row of an entry carries the index, time, temperature,
                        // name, size and cpu. Continuation rows leave these columns empty.
                        idx = drive_log_count.ToString();
                        // The raw time is multiplied by 10 before Common.Time_String formats it.
                        // The VB time is scaled the same way, which keeps both streams' columns
                        // consistent.
                        time = Common.Time_String(drive_log_5008_noddr.time * 10UL);
                        temperature = drive_log_5008_noddr.temperature.ToString();
                        // Ids missing from the table are printed as decimal numbers, so unknown
                        // events still produce a row.
                        if (drive_log_5008_event_id_table.ContainsKey((int)drive_log_5008_noddr.event_id))
                            event_name = (String)drive_log_5008_event_id_table[(int)drive_log_5008_noddr.event_id];
                        else
                            event_name = drive_log_5008_noddr.event_id.ToString();

                        // size_cpuid packs two 4-bit fields. For example, 0x23 gives size 3 and
                        // cpu 2, and the entry then spans 3 * 8 * 2 = 48 bytes.
                        size = (drive_log_5008_noddr.size_cpuid & 0x0f).ToString();
                        drive_log_5008_size = drive_log_5008_noddr.size_cpuid & 0x0f;
                        cpu = ((drive_log_5008_noddr.size_cpuid >> 4) & 0x0f).ToString();
                        raw_data = "";
                    }
                    else
                    {
                        // In the 16-byte layout, a size field of 0 ends the drive stream.
                        if (drive_log_5008.size == 0)
                        {
                            drive_log_break = true;
                            continue;
                        }

                        idx = drive_log_count.ToString();
                        time = Common.Time_String(drive_log_5008.time * 10);
                        temperature = drive_log_5008.temperature.ToString();
                        if (drive_log_5008_event_id_table.ContainsKey((int)drive_log_5008.event_id))
                            event_name = (String)drive_log_5008_event_id_table[(int)drive_log_5008.event_id];
                        else
                            event_name = drive_log_5008.event_id.ToString();
                        size = drive_log_5008.size.ToString();
                        // Kept as an int for the payload loop bound and the offset step below.
                        drive_log_5008_size = drive_log_5008.size;
                        cpu = drive_log_5008.cpu.ToString();
                        raw_data = "";
                    }
                    

                    // 0x98F equals 2439, the event table's "TCG_ERR_HDL" key. The test reads
                    // event_id from drive_log_5008, the variable filled on the 16-byte layout
                    // path. For this id, three decoded names replace the hex payload dump.
                    if (drive_log_5008.event_id == 0x98F)
                    {
                        // The three bytes right after the header are, in order, the module,
                        // function and action ids. For example, bytes 2, 5, 7 produce
                        // "c0_tcg_common_c, save_sp_table, 7, ".
                        int module_id = drive_buffer[drive_log_offset + event_size];
                        int function_id = drive_buffer[drive_log_offset + event_size + 1];
                        int action_id = drive_buffer[drive_log_offset + event_size + 2];

                        // Unknown module ids fall back to their decimal value, just as event ids
                        // do.
                        if (drive_log_5008_module_id_table.ContainsKey(module_id)) raw_data = raw_data + (String)drive_log_5008_module_id_table[module_id] + ", ";
                        else raw_data = raw_data + module_id + ", ";

                        // The module id decides which function table names the second byte. A
                        // function id missing from the chosen table is printed as a number.
                        if (module_id == 0)
                        {
                            if (drive_log_5008_function_id_table.ContainsKey(function_id)) raw_data = raw_data + (String)drive_log_5008_function_id_table[function_id] + ", ";
                            else raw_data = raw_data + function_id + ", ";
                        }
                        else if (module_id == 1)
                        {
                            if (drive_log_5008_function_id_9_table.ContainsKey(function_id)) raw_data = raw_data + (String)drive_log_5008_function_id_9_table[function_id] + ", ";
                            else raw_data = raw_data + function_id + ", ";
                        }
                        else if (module_id == 2)
                        {
                            if (drive_log_5008_function_id_10_table.ContainsKey(function_id)) raw_data = raw_data + (String)drive_log_5008_function_id_10_table[function_id] + ", ";
                            else raw_data = raw_data + function_id + ", ";
                        }
                        else if (module_id == 3)
                        {
                            if (drive_log_5008_function_id_11_table.ContainsKey(function_id)) raw_data = raw_data + (String)drive_log_5008_function_id_11_table[function_id] + ", ";
                            else raw_data = raw_data + function_id + ", ";
                        }
                        else if (module_id == 4)
                        {
                            if (drive_log_5008_function_id_12_table.ContainsKey(function_id)) raw_data = raw_data + (String)drive_log_5008_function_id_12_table[function_id] + ", ";
                            else raw_data = raw_data + function_id + ", ";
                        }
                        else if (module_id == 5)
                        {
                            if (drive_log_5008_function_id_13_table.ContainsKey(function_id)) raw_data = raw_data + (String)drive_log_5008_function_id_13_table[function_id] + ", ";
                            else raw_data = raw_data + function_id + ", ";
                        }
                        else if (module_id == 6)
                        {
                            if (drive_log_5008_function_id_14_table.ContainsKey(function_id)) raw_data = raw_data + (String)drive_log_5008_function_id_14_table[function_id] + ", ";
                            else raw_data = raw_data + function_id + ", ";
                        }
                        else if (module_id == 7)
                        {
                            if (drive_log_5008_function_id_15_table.ContainsKey(function_id)) raw_data = raw_data + (String)drive_log_5008_function_id_15_table[function_id] + ", ";
                            else raw_data = raw_data + function_id + ", ";
                        }
                        else if (module_id == 8)
                        {
                            if (drive_log_5008_function_id_16_table.ContainsKey(function_id)) raw_data = raw_data + (String)drive_log_5008_function_id_16_table[function_id] + ", ";
                            else raw_data = raw_data + function_id + ", ";
                        }
                        else if (module_id == 9)
                        {
                            if (drive_log_5008_function_id_17_table.ContainsKey(function_id)) raw_data = raw_data + (String)drive_log_5008_function_id_17_table[function_id] + ", ";
                            else raw_data = raw_data + function_id + ", ";
                        }
                        else if (module_id == 10)
                        {
                            if (drive_log_5008_function_id_18_table.ContainsKey(function_id)) raw_data = raw_data + (String)drive_log_5008_function_id_18_table[function_id] + ", ";
                            else raw_data = raw_data + function_id + ", ";
                        }
                        else if (module_id == 11)
                        {
                            if (drive_log_5008_function_id_19_table.ContainsKey(function_id)) raw_data = raw_data + (String)drive_log_5008_function_id_19_table[function_id] + ", ";
                            else raw_data = raw_data + function_id + ", ";
                        }
                        else if (module_id == 12)
                        {
                            if (drive_log_5008_function_id_20_table.ContainsKey(function_id)) raw_data = raw_data + (String)drive_log_5008_function_id_20_table[function_id] + ", ";
                            else raw_data = raw_data + function_id + ", ";
                        }
                        else if (module_id == 13)
                        {
                            if (drive_log_5008_function_id_21_table.ContainsKey(function_id)) raw_data = raw_data + (String)drive_log_5008_function_id_21_table[function_id] + ", ";
                            else raw_data = raw_data + function_id + ", ";
                        }
                        else if (module_id == 14)
                        {
                            if (drive_log_5008_function_id_22_table.ContainsKey(function_id)) raw_data = raw_data + (String)drive_log_5008_function_id_22_table[function_id] + ", ";
                            else raw_data = raw_data + function_id + ", ";
                        }
                        else if (module_id == 15)
                        {
                            if (drive_log_5008_function_id_23_table.ContainsKey(function_id)) raw_data = raw_data + (String)drive_log_5008_function_id_23_table[function_id] + ", ";
                            else raw_data = raw_data + function_id + ", ";
                        }
                        else if (module_id == 16)
                        {
                            if (drive_log_5008_function_id_24_table.ContainsKey(function_id)) raw_data = raw_data + (String)drive_log_5008_function_id_24_table[function_id] + ", ";
                            else raw_data = raw_data + function_id + ", ";
                        }
                        else if (module_id == 17)
                        {
                            if (drive_log_5008_function_id_25_table.ContainsKey(function_id)) raw_data = raw_data + (String)drive_log_5008_function_id_25_table[function_id] + ", ";
                            else raw_data = raw_data + function_id + ", ";
                        }
                        else if (module_id == 18)
                        {
                            if (drive_log_5008_function_id_26_table.ContainsKey(function_id)) raw_data = raw_data + (String)drive_log_5008_function_id_26_table[function_id] + ", ";
                            else raw_data = raw_data + function_id + ", ";
                        }
                        else
                        {
                            // Module ids with no table of their own print only the numeric
                            // function id.
                            raw_data = raw_data + function_id + ", ";

                        }

                        // The action id has no name table and is always printed as a number.
                        raw_data = raw_data + action_id + ", ";
                    }
                    else
                    {
                        // Dumps the entry body as 32-bit words, starting after the header and
                        // ending at the entry's end. With the 16-byte header and size 3, the entry
                        // is 96 bytes, so i runs 16, 20 … 92 and gives 20 words.
                        for (int i = event_size; i < (drive_log_5008_size * event_size * 2); i += 4)
                        {
                            // A new row starts at each 32-byte boundary except the first. The
                            // check against event_size * 2 keeps the 16-byte layout from splitting
                            // at byte 32. For size 3 that layout splits only at 64, giving 12
                            // words and then 8. With the 8-byte e8t header the exclusion is 16, so
                            // a split happens at 32.
                            if (((i % 32) == 0) && (i != (event_size * 2)))
                            {
                                // The pending row is flushed before the word at this boundary is
                                // appended, so the continuation row starts with that word.
                                csv_text[csv_text_count] = idx + ", " + time + ", " + temperature + ", " + event_name + ", " + size + ", " + cpu + ", " + raw_data;
                                csv_text_count++;

                                // The columns are cleared so continuation rows leave every column
                                // but the payload empty.
                                idx = "";
                                time = "";
                                temperature = "";
                                event_name = "";
                                size = "";
                                cpu = "";
                                raw_data = "";
                            }

                            // Each word is read from drive_buffer in the machine's byte order and
                            // printed as eight hex digits with a 0x prefix.
                            raw_data = raw_data + "0x" + BitConverter.ToUInt32(drive_buffer, drive_log_offset + i).ToString("X8") + ", ";
                        }

                        

                    }

                    // Steps past the whole entry, header included. A size of 2 with the 16-byte
                    // header advances 64 bytes.
                    drive_log_offset = drive_log_offset + (drive_log_5008_size * event_size * 2);       // add entry log size
                    drive_log_count = drive_log_count + 1;

                    // Writes the entry's last row, or its only row. That is either the decoded
                    // 0x98F fields or the words remaining after the last split.
                    csv_text[csv_text_count] = idx + ", " + time + ", " + temperature + ", " + event_name + ", " + size + ", " + cpu + ", " + raw_data;
                    csv_text_count++;

                    // Resets the columns so the next record, from either stream, starts clean.
                    idx = "";
                    time = "";
                    temperature = "";
                    event_name = "";
                    size = "";
                    cpu = "";
                    raw_data = "";

                    // Stops the drive stream once the offset reaches the buffer length. Without
                    // this, the next peek would copy from beyond the logged data.
                    if (drive_log_offset >= drive_length)                        // if drive log size over length, break
                    {
                        drive_log_break = true;
                    }
                }
                else
                {
                    // Reached only when the drive entry did not win. If the VB stream is already
                    // stopped here, the live drive entry's time is at least 0xFFFFFFFF, and the
                    // whole loop ends.
                    if (vb_log_break == true)
                        break;

                    // A record whose source and target groups are both 0 ends the VB stream. It
                    // produces no row and the offset does not move.
                    if ((vb_log_5008.src_grp == 0) && (vb_log_5008.tar_grp == 0))
                    {
                        vb_log_break = true;
                    }

                    else
                    {
                        idx = vb_log_count.ToString();
                        // Uses the same time plus low-nibble sum as the sort key, scaled by 10
                        // like drive entry times.
                        time = Common.Time_String((vb_log_5008.time + (vb_log_5008.time_vb & 0x0f)) * 10);
                        temperature = "";
                        // VB rows have no temperature, size or cpu, so those columns stay empty.
                        event_name = "VB_GRP_CHANGE";
                        size = "";
                        cpu = "";
                        // Payload is the VB number, then the source and target groups. The number
                        // joins the high nibble of time_vb with vb shifted left by four. For
                        // example, time_vb 0x35 and vb 0x12 give 3 + 0x120 = 291.
                        raw_data = ((vb_log_5008.time_vb >> 4) + (vb_log_5008.vb << 4)) + ", " + vb_log_5008.src_grp + ", " + vb_log_5008.tar_grp;


                        // VB records have a fixed stride, unlike drive entries.
                        vb_log_offset = vb_log_offset + 8;                                   // add vb group change log size
                        vb_log_count = vb_log_count + 1;

                        

                        // Each VB record produces exactly one row.
                        csv_text[csv_text_count] = idx + ", " + time + ", " + temperature + ", " + event_name + ", " + size + ", " + cpu + ", " + raw_data;
                        csv_text_count++;

                        idx = "";
                        time = "";
                        temperature = "";
                        event_name = "";
                        size = "";
                        cpu = "";
                        raw_data = "";

                        // Stops the VB stream when the next 8-byte record would start at or past
                        // vb_length.
                        if (vb_log_offset >= vb_length)                                      // if vb group change log size over length, break
                        {
                            vb_log_break = true;

                        }

                    }
                }

            }

            try
            {
                // WriteAllText creates or overwrites the file with only the header. The collected
                // rows are then appended in merge order. The seven header columns match the seven
                // fields joined into each row.
                File.WriteAllText(file_path, "Index, Time(D_H:M:S.MS), Temperature(C), Event ID, Size, CPU, Payload" + "\r\n");
                File.AppendAllLines(file_path, csv_text);
            }
            catch (Exception e)
            {
                // Failures in either call are shown through the Logger with the exception text
                // instead of being rethrown. The caller cannot tell whether the file was written.
                form.Update_Info("Save Drive Log Fail, " + e.ToString());
            }
        }
    }
}
