/*
 * Mirrors a host-configuration block byte for byte so it can be marshalled to and from native
 * memory: identity bytes, temperature settings, eight namespace records, then power-state and
 * feature settings. Sequential layout with Pack 1 starts each field exactly where the previous one
 * ends, so offsets follow from the sizes alone. The fixed part before self_pwrstate_entry is 416
 * bytes, and 56 more bytes follow the eight APST_DATA_STRUCT entries.
 */
using System;
using System.Runtime.InteropServices;

namespace fae_tool
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct INFOBLK_HOST_CONFIG
    {                                               // 5025, V1.00
        public ushort vid;                          // 2 Bytes
        public ushort ssvid;                        // 2 Bytes
        /// <summary>
        /// Each ByValArray is stored inline. A managed array shorter than its SizeConst makes
        /// Marshal.StructureToPtr throw, and a default-constructed struct holds null here.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public byte[] serial_num;                   // 20 Bytes
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 40)]
        public byte[] model_num;                    // 40 Bytes
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] fw_rev;                       // 8 Bytes that matched with FWRevFlashlog
        public UInt32 ieee_oui_id;                  // 4 Bytes

        // temperature
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public byte[] tt_setting;                   // 10 Bytes
        public byte enable_tt_temp;                 // 1 Byte
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 33)]
        public byte[] rsvd2;                        // 33

        /// <summary>
        /// Namespace 1 starts at offset 120, after 76 identity bytes and 44 temperature bytes. Each
        /// namespace record is eight UInt32s (32 bytes), so record N begins at 120 + 32 × (N − 1):
        /// ns2 at 152, ns8 at 344, and all eight end at 376.
        /// </summary>
        public UInt32 ns1_nsze_l;                   // NSZE
        /// <summary>
        /// Each _l/_h pair holds one 64-bit value in two halves: value = ((ulong)high &lt;&lt; 32)
        /// | low. For example, low = 0x10 and high = 0x1 give 0x1_0000_0010.
        /// </summary>
        public UInt32 ns1_nsze_h;                   // NSZE
        public UInt32 ns1_ncap_l;                   // NCAP
        public UInt32 ns1_ncap_h;                   // NCAP
        public UInt32 ns1_nuse_l;                   // NUSE
        public UInt32 ns1_nuse_h;                   // NUSE
        public UInt32 ns1_eui64_l;                  // EUI-64
        public UInt32 ns1_eui64_h;                  // EUI-64

        // ns2
        public UInt32 ns2_nsze_l;                   // NSZE
        public UInt32 ns2_nsze_h;                   // NSZE
        public UInt32 ns2_ncap_l;                   // NCAP
        public UInt32 ns2_ncap_h;                   // NCAP
        public UInt32 ns2_nuse_l;                   // NUSE
        public UInt32 ns2_nuse_h;                   // NUSE
        public UInt32 ns2_eui64_l;                  // EUI-64
        public UInt32 ns2_eui64_h;                  // EUI-64

        // ns3
        public UInt32 ns3_nsze_l;                   // NSZE
        public UInt32 ns3_nsze_h;                   // NSZE
        public UInt32 ns3_ncap_l;                   // NCAP
        public UInt32 ns3_ncap_h;                   // NCAP
        public UInt32 ns3_nuse_l;                   // NUSE
        public UInt32 ns3_nuse_h;                   // NUSE
        public UInt32 ns3_eui64_l;                  // EUI-64
        public UInt32 ns3_eui64_h;                  // EUI-64

        // ns4
        public UInt32 ns4_nsze_l;                   // NSZE
        public UInt32 ns4_nsze_h;                   // NSZE
        public UInt32 ns4_ncap_l;                   // NCAP
        public UInt32 ns4_ncap_h;                   // NCAP
        public UInt32 ns4_nuse_l;                   // NUSE
        public UInt32 ns4_nuse_h;                   // NUSE
        public UInt32 ns4_eui64_l;                  // EUI-64
        public UInt32 ns4_eui64_h;                  // EUI-64

        // ns5
        public UInt32 ns5_nsze_l;                   // NSZE
        public UInt32 ns5_nsze_h;                   // NSZE
        public UInt32 ns5_ncap_l;                   // NCAP
        public UInt32 ns5_ncap_h;                   // NCAP
        public UInt32 ns5_nuse_l;                   // NUSE
        public UInt32 ns5_nuse_h;                   // NUSE
        public UInt32 ns5_eui64_l;                  // EUI-64
        public UInt32 ns5_eui64_h;                  // EUI-64

        // ns6
        public UInt32 ns6_nsze_l;                   // NSZE
        public UInt32 ns6_nsze_h;                   // NSZE
        public UInt32 ns6_ncap_l;                   // NCAP
        public UInt32 ns6_ncap_h;                   // NCAP
        public UInt32 ns6_nuse_l;                   // NUSE
        public UInt32 ns6_nuse_h;                   // NUSE
        public UInt32 ns6_eui64_l;                  // EUI-64
        public UInt32 ns6_eui64_h;                  // EUI-64

        // ns7
        public UInt32 ns7_nsze_l;                   // NSZE
        public UInt32 ns7_nsze_h;                   // NSZE
        public UInt32 ns7_ncap_l;                   // NCAP
        public UInt32 ns7_ncap_h;                   // NCAP
        public UInt32 ns7_nuse_l;                   // NUSE
        public UInt32 ns7_nuse_h;                   // NUSE
        public UInt32 ns7_eui64_l;                  // EUI-64
        public UInt32 ns7_eui64_h;                  // EUI-64

        // ns8
        public UInt32 ns8_nsze_l;                   // NSZE
        public UInt32 ns8_nsze_h;                   // NSZE
        public UInt32 ns8_ncap_l;                   // NCAP
        public UInt32 ns8_ncap_h;                   // NCAP
        public UInt32 ns8_nuse_l;                   // NUSE
        public UInt32 ns8_nuse_h;                   // NUSE
        public UInt32 ns8_eui64_l;                  // EUI-64
        public UInt32 ns8_eui64_h;                  // EUI-64

        /// <summary>
        /// Begins at offset 376, directly after the ns8 record.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public UInt32[] ns_afid_map;                // 8 Bytes
        public UInt32 rsvd3;                        // 4 Bytes

        public byte support;                        // 1 Byte - [5025 V1.00 Extension]
        public byte IPB_MAX_DATA_XFE_SIZE;
        public byte PWR_BAD_CSTS_RDY_TIMEOUT;       // 1 Byte
        public byte AvailableSpareThreshold;        // 1 Byte
        /// <summary>
        /// Starts at offset 392; the critical threshold follows at 394 and host_mem_buf_prefer_size
        /// at 396.
        /// </summary>
        public UInt16 warn_composite_temp_threshold;    // 2 Bytes
        public UInt16 critical_composite_temp_threshold; // 2 Bytes
        public UInt32 host_mem_buf_prefer_size;     // 4 Bytes
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] ns_attr;                      // 8 Bytes
        /// <summary>
        /// power_management sits at 408 and the power-on delay at 410; rsvd8 then pads the fixed
        /// section out to 416, where the power-state entries begin.
        /// </summary>
        public UInt16 power_management;             // 2 Bytes
        public byte pwron_delay_lowpwr_in_sec;      // 1 Byte
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public byte[] rsvd8;                        // 5 Bytes - [5025 V1.00 Extension]

        /// <summary>
        /// Eight entries are stored inline from offset 416, so every later field's offset is 416
        /// plus eight times the marshalled size of APST_DATA_STRUCT.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public APST_DATA_STRUCT[] self_pwrstate_entry;

        /// <summary>
        /// firmware_behavior through feat_queue_number take 22 bytes and rsvd11 adds 34, making 56
        /// bytes after the power-state entries.
        /// </summary>
        public UInt16 firmware_behavior;            // 2 Bytes - [5025 V1.00 Extension]
        public byte exprom_sup;
        public byte feat_arb_ab;
        public byte feat_er_dulbe;
        public byte feat_vwc_wce;
        public UInt16 feat_ic;
        public UInt16 feat_ivc_cd;
        public UInt16 feat_aec;
        public byte feat_apst_apste;
        /// <summary>
        /// Lands 13 bytes past the end of the power-state entries, an offset that is not 4-aligned;
        /// Pack 1 keeps it there instead of inserting padding.
        /// </summary>
        public UInt32 feat_sav;
        public UInt32 feat_change;
        public byte feat_queue_number;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 34)]
        public byte[] rsvd11;
    }
}
