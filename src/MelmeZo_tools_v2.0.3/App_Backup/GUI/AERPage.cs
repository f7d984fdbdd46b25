using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace fae_tool
{
    /// <summary>
    /// Mirrors the 4096-byte Identify Controller data. Under Pack=1 the fields add up to exactly
    /// 4096 bytes, ending with PSDx at 2048-3071, VS at 3072-4093 and assert_num at 4094-4095.
    /// Adding, removing or resizing any field shifts every later offset.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)] //use pack to solve alignment issue
    public struct ADMIN_IDENTIFY_CONTROLLER
    {
        public UInt16 VID;                      /* 00-01 PCI Vendor ID */
        public UInt16 SSVID;                    /* 02-03 PCI Subsystem Vendor ID */

        /// <summary>
        /// With the struct's default Ansi character set, each Char[] element marshals as one byte.
        /// Setting CharSet.Unicode would double these arrays and move all later fields. The text is
        /// space-padded ASCII with no terminating zero, so trim it rather than stopping at a null.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public Char[] SN;                       /* 04-23 Serial Number - ASCII */

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 40)]
        public Char[] MN;                       /* 24-63 Model Number - ASCII */

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public Char[] FR;                       /* 64-71 Firmware Revision - ASCII */

        public Byte RAB;                        /* 72 Recommended Arbitration Burst */

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public Byte[] IEEE;                     /* 73-75 IEEE OUI Identifier */

        public Byte CMIC;						/* 76 Controller Multi-Path I/O and Namespace Sharing Capabilities */

        /// <summary>
        /// MDTS is a power of two in units of the controller's minimum memory page size, and 0
        /// means no limit. With a 4 KiB page, 5 gives 2^5 * 4 KiB = 128 KiB.
        /// </summary>
        public Byte MDTS;						/* 77 Maximum Data Transfer Size */

        public UInt16 CNTLID;					/* 78-79 Controller ID */

        /// <summary>
        /// VER holds the major version in bits 31:16, the minor in bits 15:8 and the tertiary in
        /// bits 7:0, so 0x00010400 reads as 1.4.0.
        /// </summary>
        public UInt32 VER;						/* 80-83 Version */

        public UInt32 RTD3R;					/* 84-87 RTD3 Resume Latency */
                                                /*
                                                Highest latency, in microseconds, that a controller consumes from power state transition
                                                from a non-operational state to an operational state until all memory back-end areas
                                                have been established.
                                                */

        public UInt32 RTD3E;					/* 88-91 RTD3 Entry Latency */
                                                /*
                                                Highest latency, in microseconds, that a controller consumes from receipt of
                                                capsules indicating a NVM Express transition to a non-operational power state to the
                                                establishment of that non-operational power state.
                                                */

        public UInt32 OAES;						/* 92-95 Optional Asynchronous Events Supported */

        public UInt32 CTRATT;					/* 96-99 Controller Attributes */

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public Byte[] Reserved1;				/* 100 - 111, Reserved */

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public Byte[] FGUID;					/* 112 - 127, FRU Globally Unique Identifier*/

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
        public Byte[] Reserved_128_255;			/* 128 - 255, Reserved */

        public UInt16 OACS;						/* 256-257 Optional Admin Command Support */

        public Byte ACL;						/* 258 Abort Command Limit */

        public Byte AERL;						/* 259 Asynchronous Event Request Limit */

        public Byte FRMW;						/* 260 Firmware Updates */

        public Byte LPA;						/* 261 Log Page Attributes */

        public Byte ELPE;						/* 262 Error Log Page Entries  */

        public Byte NPSS;						/* 263 Number of Power States Support */

        public Byte AVSCC;						/* 264 Admin Vendor Specific Command Configuration */

        public Byte APSTA;						/* 265 Autonomous Power State Transition Attributes */

        /// <summary>
        /// A WCTEMP of 343 K is 70 °C (343 - 273).
        /// </summary>
        public UInt16 WCTEMP;					/* 266-267 Warning Composite Temperature Threshold */
                                                /*
                                                Indicates the minimum Composite Temperature field value, in Kelvins, reported
                                                in the SMART Health Status log page that indicates an overheating condition during
                                                which controller operation continues.
                                                */

        public UInt16 CCTEMP;					/* 268-269 Critical Composite Temperature Threshold */
                                                /*
                                                Indicates the minimum Composite Temperature field value, in Kelvins, reported
                                                in the SMART Health Status log page that indicates a critical overheating condition
                                                (e.g., may prevent continued normal operation, possibility of data loss, automatic
                                                transition to Non-Operational state, etc.)..
                                                */
        public UInt16 MTFA;						/* 270-271 Maximum Time for Firmware Activation */

        /// <summary>
        /// HMPRE and HMMIN count 4 KiB units, so 8192 means 32 MiB.
        /// </summary>
        public UInt32 HMPRE;					/* 272 -275, Host Memory Buffer Preferred Size */

        public UInt32 HMMIN;					/* 276 -279, Host Memory Buffer Minimum Size */

        /// <summary>
        /// These 128-bit capacities are held as 16 raw bytes in little-endian order, so byte 0 is
        /// the least significant.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public Byte[] TNVMCAP;					/* 280 - 295, Total NVM Capacity */

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public Byte[] UNVMCAP;					/* 296 - 311, Unallocated NVM Capacity */

        public UInt32 RPMBS;					/* 312 - 315, Replay Protected Memory Block Support */

        public UInt16 EDSTT;					/* 316 - 317 Extended Device Self-test Time */

        public Byte DSTO;						/* 318 Device Self-test Options */

        public Byte FWUG;						/* 319 Firmware Update Granularity */

        public UInt16 KAS;				        /* 320-321 Keep Alive Support */
                                                /*
                                                This field indicates the granularity of the Keep Alive Timer, reported in 100ms
                                                increments. For example, if Keep Alive Support is set to 10, then the supported granularity
                                                of the Keep Alive Timer is 1 second. Refer to section 7.5 for additional information
                                                related to the Keep Alive feature.
                                                */

        public UInt16 HCTMA;					/* 322-323, Host Controlled Thermal Managent Attributes */

        public UInt16 MNTMT;					/* 324-325, Minimum Thermal Management Temperature */

        public UInt16 MXTMT;					/* 326-327, Maximum Thermal Management Temperature*/

        public UInt32 SANICAP;					/* 328-331, Sanitize Capabilities */

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 180)]
        public Char[] Reserved2;				/* 332-511, Reserved */

        /// <summary>
        /// The low nibble is the required entry size and the high nibble the maximum, each as a
        /// power of two. SQES 0x66 means 64-byte submission entries, and CQES 0x44 means 16-byte
        /// completion entries.
        /// </summary>
        public byte	SQES;						/* 512 Submission Queue Entry Size */

        public byte	CQES;						/* 513 Completion Queue Entry Size  */

        public UInt16	MAXCMD;					/* 514-515, Maximum Outstanding Commands */

        public UInt32	NN;						/* 516 - 519, Number of Namespaces */

        public UInt16	ONCS;					/* 520 - 521, Optional NVM Command Support */

        public UInt16	FUSES;					/* 522 - 523, Fused Operation Support */

        public byte	FNA;						/* 524, Format NVM Attributes  */

        public byte	VWC;						/* 525, Volatile Write Cache  */

        public UInt16	AWUN;					/* 526 - 527, Atomic Write Unit Normal  */

        public UInt16	AWUPF;					/* 528 - 529, Atomic Write Unit Power Fail  */

        public byte	NVSCC;						/* 530, NVM Vendor Specific Command Configuration  */

        public byte rsv_531;

        public UInt16	ACWU;					/* 532 - 533, Atomic Compare & Write Unit*/

        public UInt16	rsv_534_535;

        public UInt32	SGLS;					/* 536-539, SGL Support*/

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 228)]
        public Byte[] rsv_540_767;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
        public Byte[] SUBNQN;					/* 768-1023, NVM Subustem NQN*/

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 768)]
        public Byte[] rsv_1024_1791;			/* 1023-1792 ,Reserved*/

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
        public Byte[] rsv_1792_2047;			/* 1793-2047 ,Reserved*/

        /// <summary>
        /// Each descriptor is 32 bytes, so the 32 entries fill exactly 1024 bytes. NPSS is
        /// zero-based, so only the first NPSS + 1 entries describe real power states.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public ADMIN_IDENTIFY_POWER_STATE_DESCRIPTOR[] PSDx;	/* 2048-3071 ,power state descriptors*/

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1022)]
        public Byte[] VS;						/* 3072-4095, Vendor specific*/
        public UInt16 assert_num;
    }

    /// <summary>
    /// One LBA format entry of 4 bytes; 16 of them fill bytes 128-191 of the namespace data. LBADS
    /// is a power-of-two exponent: 9 means 512-byte blocks and 12 means 4096-byte blocks.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ADMIN_IDENTIFY_FORMAT_DATA
    {
        public UInt16 MS;           /* Metadata Size */
        public byte LBADS;			/* LBA Data Size */
        public byte RP;				/* Relative Performance */

    }

    /// <summary>
    /// Mirrors the 4096-byte Identify Namespace data. The packed fields sum to 4096 bytes, with VS
    /// ending the page at 4095.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ADMIN_IDENTIFY_NAMESPACE
    {
        public UInt64 NSZE;					/* Namesapce Size */
        public UInt64 NCAP;					/* Namespace Capacity */
        public UInt64 NUSE;                 /* Namespace Utilization */
        public byte NSFEAT;					/* Namespace Features */
        /// <summary>
        /// NLBAF is zero-based: a value of 0 means only LBAFx[0] is valid, and the remaining
        /// entries of the 16 are unused.
        /// </summary>
        public byte NLBAF;					/* Number of LBA Formats */
        /// <summary>
        /// Bits 3:0 select the active entry in LBAFx. With FLBAS = 0x01, LBAFx[1] gives the current
        /// block size.
        /// </summary>
        public byte FLBAS;					/* Formatted LBA Size */
        public byte MC;						/* Metadata Capabilities */
        public byte DPC;					/* End-to-end Data Protection Capabilities */
        public byte DPS;					/* End-to-end Data Protection Type Settings */
        public byte NMIC;					/* Namespace Multi-path I/O and Namespace Sharing Capabilities */
        public byte RESCAP;					/* Reservation Capabilities  */
        public byte FPI;					/* Note: FPI will report 5 in IOCE spec.*/
        public byte DLFEAT;					/* 33, Deallocate Logical Block Features */
        public UInt16 NAWUN;				/* 34-35, Namespace Atomic Write Unit Normal */
        public UInt16 NAWUPF;				/* 36-37, Namespace Atomic Write Unit Power Fail */
        public UInt16 NACWU;				/* 38-39, Namespace Atomic Compare & Write Unit */
        public UInt16 NABSN;				/* 40-41, Namespace Atomic Boundary Size Normal */
        public UInt16 NABO;					/* 42-43, Namespace Atomic Boundary Offset */
        public UInt16 NABSPF;				/* 44-45, Namespace Atomic Boundary Size Power Fail */
        public UInt16 NOIOB;				/* 46-47, Namespace Optimal I/O Boundary */

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public Byte[] NVMCAP;				/* 48-63 */

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 40)]
        public Byte[] rsv_64_103;			/* 64 - 103 */

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public Byte[] NGUID;				/* 104-119, NamespaceGloballyUniqueIdentifier*/

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public Byte[] EUI64;				/* 120-127, IEEE Extended Unique Identifier*/

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public ADMIN_IDENTIFY_FORMAT_DATA[] LBAFx;	/*128 - 191， lba format list*/

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 192)]
        public Byte[] rsv_192_383;			/* 192 - 383 */

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3712)]
        public Byte[] VS;					/* 384 - 4095 */
    }

    /// <summary>
    /// 2+2+4+4+4+16 = 32 bytes. Any size change here breaks the 32-entry PSDx array inside
    /// ADMIN_IDENTIFY_CONTROLLER.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ADMIN_IDENTIFY_POWER_STATE_DESCRIPTOR
    {
        /// <summary>
        /// MP is in 0.01 W units when the scale flag is clear, so 900 means 9 W. That flag sits
        /// inside the 16 bits held as Reserved1.
        /// </summary>
        public UInt16 MP;				/* Maximum Power */
        public UInt16 Reserved1;		/* Reserved */
        public UInt32 ENLAT;			/* Entry Latency in microseconds */
        public UInt32 EXLAT;			/* Exit Latency in microseconds */
        public byte RRT;				/* Relative Read Throughput */
        public byte RRL;				/* Relative Read Latency */
        public byte RWT;				/* Relative Write Throughput */
        public byte RWL;				/* Relative Write Latency */

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public Byte[] Reserved6;				/* Reserved */
    }

    /// <summary>
    /// 24 bytes in total: four 32-bit fields followed by one 64-bit count.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ASSERT_INFO_STRUCT
    {
        public UInt32 assert_number;
        public UInt32 vb_list_pca;		/*vbt pca;modify for cosmos */
        public UInt32 smart_pca;		/*mbt pca*/
        public UInt32 reserve;
        public UInt64 assert_power_cycle_count;
    }

    /// <summary>
    /// Sized to exactly 16 KiB: a 16-byte head (8+4+2+2) plus 8192 bytes of uart_log plus 8176
    /// bytes of data gives 16384.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ASSERT_INFO_5008
    {
        public UInt64 time_stamp;
        public UInt32 assert_number;
        public UInt16 svn_version;
        public UInt16 valid_data_size;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8 * 1024)]
        public byte[] uart_log;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8176)]
        public byte[] data;

    }

    /// <summary>
    /// Four 16-bit counters, 8 bytes in total.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct BAD_BLOCK_COUNT_5012
    {
        public UInt16 early_bad;
        public UInt16 read_fail;
        public UInt16 program_fail;
        public UInt16 erase_fail;
    };

    /// <summary>
    /// Under Pack=1, reserved5 ends at byte 512. The fields from if_rdt_fw through header_mark2
    /// occupy 512-531, so the struct is 532 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct BIN_HEADER_5007
    {
        public UInt16 header_mark;          /* 0 */
        public UInt16 ic_version;           /* For 5007 */
        public byte fw_main_version;       /* 4 */
        public byte fw_sub_version1;
        public byte fw_sub_version2;        /* 6 7 */
        public UInt32 burner_bin_size;     /* 8 9 10 11 */
        public UInt16 burner_bin_checksum;  /* 12 13 */
        public byte use_infoblock;
        public UInt32 fw_bin_size;
        public UInt16 fw_bin_checksum;
        public byte fw_sub_version3;
        public UInt16 ic_sub_version;           /* 24 - 25 */
        public byte have_packetage_infoblock;
        public byte infoblock_check_crc;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] reserved;
        public byte fw_sub_version4;
        public UInt16 fw_data_struct_version;
        public byte reserved2;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 65)]
        public byte[] reserved3;
        public UInt64 burnintest_mark;
        public UInt64 customer_name;
        public UInt64 customer_fw_version;
        public UInt32 total_size;
        /*------------------dual boot--------------090226*/
        public UInt32 boot2_burner_bin_size;
        public UInt16 boot2_burner_bin_checksum;
        public UInt32 boot2_fw_bin_size;
        public UInt16 boot2_fw_bin_checksum;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 23)]
        public byte[] reserved4;
        public UInt32 all_bin_crc;
        public UInt32 boot2_burner_crc;
        public UInt32 boot2_crc;
        public UInt32 burner_crc;
        public UInt32 fw_crc;
        public UInt32 infoblock_crc;
        public UInt16 boot2_burner_size;
        public UInt16 boot2_size;
        public UInt16 burner_size;
        public UInt16 fw_size;
        public UInt16 infoblock_size;
        public UInt16 boot2_burner_offset;
        public UInt16 boot2_offset;
        public UInt16 burner_offset;
        public UInt16 fw_offset;
        public UInt16 infoblock_offset;
        public byte scramble_enable_bit;
        public byte crc_check_enable_bit;
        public byte dlmc_settings;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 305)]
        public byte[] reserved5;
        public byte if_rdt_fw;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] reserved6;
        public UInt16 bin_header_crc;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
        public byte[] build_time;
        public UInt16 header_mark2;             /*Binary for 7sm5007 */
    };

    /// <summary>
    /// The packed size is 500 bytes, with header_mark2 at 498-499. The fields from header_mark
    /// through ic_sub_version sit at the same offsets in the 5007, 5008, 5012 and 5013 headers:
    /// burner_bin_size at 7, fw_bin_size at 14 and ic_sub_version at 21.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct BIN_HEADER_5008
    {
        public UInt16 header_mark;
        public UInt16 ic_version;           /* For 7SM@5008 */
        public byte fw_main_version;
        public byte fw_sub_version1;
        public byte fw_sub_version2;
        public UInt32 burner_bin_size;
        public UInt16 burner_bin_checksum;
        public byte use_infoblock;
        public UInt32 fw_bin_size;
        public UInt16 fw_bin_checksum;
        public byte fw_sub_version3;
        public UInt16 ic_sub_version;
        public byte have_packetage_infoblock;   /*if pertest, infoblock don not updata crc */
        public byte infoblock_need_crc;
        public byte have_expansion_rom; /*expansion rom service for pertest to send hash picture*/
        public byte have_andes_fpu;     /*FPU CACLE AND FLOAT*/
        public byte have_boot_loader_icmm0_exp; /*if boot related code generat to icmm0 exp*/
        public byte fw_sub_version4;
        public UInt16 fw_data_struct_version;
        public byte rsa_enable;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] reserved1;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public byte[] burn_version;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 44)]
        public byte[] reserved2;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] burnintest_mark;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] costomer_name;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] costomer_fw_version;
        public UInt32 total_bin_size;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 354)]
        public byte[] reserved3;
        public byte burner_align_size;
        public byte fw_align_size;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] reserved4;
        public UInt16 bin_header_crc;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
        public byte[] build_time;
        public UInt16 header_mark2;
    }  /*Binary for 7sm5008 */

    /// <summary>
    /// project_binary_count lands at offset 127. Every offset from binary_info onward depends on 11
    /// times the marshaled size of Project_Binary_Info.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct BIN_HEADER_5012
    {
        public UInt16 header_mark;      //0,1
        public UInt16 ic_version;		//big bin version
        public byte fw_main_version;   //3
        public byte fw_sub_version1;	//4
        public byte fw_sub_version2;   //5
        public UInt32 burner_bin_size;  //6, 7, 8, 9
        public UInt16 burner_bin_checksum;

        public byte infoblock_version; //12

        public UInt32 fw_bin_size; //13,14,15,16
        public UInt16 fw_bin_checksum;

        public byte fw_sub_version3; //19

        public UInt16 ic_sub_version; //20, 21

        public byte have_infoblock; //22

        public UInt16 extra_bin_size; //23, 24
        public UInt16 extra_bin_checksum;

        public byte fw_sub_version4; //27

        /// <summary>
        /// This 64-bit field starts at offset 29. Only Pack=1 keeps it there; default packing would
        /// pad it out to 32.
        /// </summary>
        public UInt64 fw_data_structure_version; //28-35

        public byte special_test; //36

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public byte[] rsv; //37-46

        public byte burner_main_version; //47

        public byte burner_sub_version1; 
        public byte burner_sub_version2;
        public byte burner_sub_version3;
        public byte burner_sub_version4;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 42)]
        public byte[] rsv2;  

        public byte restote_rut_block;
        public byte auto_preformat;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] self_burnin_mark;  

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] customer_mark;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] customer_fw_version;

        public UInt32 total_bin_size;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] rsv3;

        public byte project_binary_count;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
        public Project_Binary_Info[] binary_info;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public byte[] rsv4;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] ap_version;
        public byte rdt_with_ddr;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] rsv5;

        public UInt16 crc;      //0x1fe,Calculate #0 to #211

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
        public byte[] build_time;

        public UInt16 header_mark2;      //0x1fe
    };


    /// <summary>
    /// Packed, this struct is exactly 512 bytes, with header_mark2 at 510-511. The rev_ names give
    /// the absolute offsets they occupy (rev_13 at 13, rev_125_500 at 125-500), which serves as a
    /// check after any edit.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Bin_Header_5013
    {
        public UInt16 header_mark;              //0,1

        public UInt16 ic_version;				//big bin version

        public byte fw_main_version;               //2
        public byte fw_sub_version1;				//3
        public byte fw_sub_version2;               //4

        public UInt32 burner_bin_size;          //5, 6, 7, 8

        public UInt16 burner_bin_checksum;		//9,10

        public byte rev_13;                        //11, 12, 13

        public UInt32 fw_bin_size;          //0,1,2,3

        public UInt16 fw_bin_checksum;			//4,5

        public byte fw_sub_version3;               //6

        public UInt16 ic_sub_version;           //7, 8

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public byte[] rev_23_27;                //9,10,11,12,13

        public byte fw_sub_version4;               //14

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] rev_29_36;                //15, 16, 17, 18, 19, 20, 21, 22

        public byte bit_field;                  //23

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public byte[] rev_38_47;                //24, 25, 26, 27, 28, 29, 30, 31, 32, 33

        public byte burner_main_version;           //34
        public byte burner_sub_version1;
        public byte burner_sub_version2;
        public byte burner_sub_version3;
        public byte burner_sub_version4;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 44)]
        public byte[] rev_53_96;                //35, 36, 37, 38, 39, 40, 41, 42, 43, 44, 45, 46, 47, 48, 49, 50,
        //51, 52, 53, 54, 55, 56, 57, 58, 59, 60, 61, 62, 63, 64, 65, 66,
        //67, 68, 69, 70, 71, 72, 73, 74, 75, 76, 77, 78, 79, 80, 81, 82,
        //83, 84, 85, 86, 87, 88

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] self_burnin_mark;         //89, 90, 91

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 25)]
        public byte[] total_bin_file_size;      //92 - 116

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 376)]
        public byte[] rev_125_500;              //117 - 492

        public UInt16 fw_data_structure_version; //493, 494

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
        public byte[] build_time;               //495, 496，497, 498, 499, 500, 501

        public UInt16 header_mark2;             //502, 503
    };

    /// <summary>
    /// This struct has no StructLayout attribute, so it marshals with the default sequential layout
    /// and default packing, unlike its packed neighbours.
    /// </summary>
    public struct Bank_Sdll_5012
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public Die_Sdll_5012[] die;

    };

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct APST_DATA_STRUCT
    {
        public UInt32 apst;
    };

    /// <summary>
    /// Packed to 10 bytes. With default packing, write_dly_threshold would move from offset 6 to 8
    /// and the size would grow to 12.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct APU_SETTING_STRUCT_5012
    {
        public byte write_cache_mode;
        public byte write_cache_zero_en;
        public byte write_cache_cmd_end_en;
        public byte fua_settings;
        public UInt16 sata_miss_read_delay;
        public UInt32 write_dly_threshold;
    };

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct BlockInUnitEnt
    {
        public UInt16 uwUnitIdx;
        public UInt16 uwUBlkIdx;
        public UInt16 uwBPageIdx;
        public UInt16 uwRsv;
    };

    /// <summary>
    /// 128 bytes, as the offset comments show. Every field already sits on its natural boundary, so
    /// removing Pack=1 would not move anything.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct C0_VENDOR_SMART
    {
        public UInt32 e2e_err_cnt; /*Host SRAM ECC error counts*/	// offset 0 
        public UInt16 host_apu_reset_cnt;	// offset 4
        public UInt16 host_link_down_cnt;	// offset 6
        public UInt16 host_high_priority_cnt;	// offset 8
        public UInt16 host_low_priority_cnt;	// offset 10
        public UInt32 host_tot_uncor_err_cnt;	// offset 12
        public UInt32 host_tot_read_crc_err_cnt;	// offset 16
        public UInt32 host_tot_write_crc_err_cnt;	// offset 20
        public UInt32 host_write_uncor_sector_cnt;	// offset 24
        public UInt32 host_err_invalid_dbl_write;	// offset 28
        public UInt32 host_err_wrt_invalid_dbl;	// offset 32
        public UInt32 host_err_persistent_internal;	// offset 36

        public UInt16 current_temperature;	// offset 40 
        public UInt16 min_temperature;		// offset 42
        public UInt16 max_temperature;		// offset 44

        public byte host_lrw_crc_cnt;		// offset 46
        public byte host_pcie_axi_err_cnt;	// offset 47
        public byte sec_mode;		// offset 48
        public byte host_list_entry_ofst_inv_cnt;	// offset 49

        public UInt16 master_id;	// offset 50

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public byte[] master_pw;	// offset 52

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public byte[] user_pw;	// offset 84
        public byte pw_counter;	// offset 116
        public byte military_erase_type;	// offset 117
        public byte tcg_smart;		// offset 118
        public byte host_pcie_axi_err_cnt2;	// offset 119
        public UInt64 nand_read_in_sectors;	// offset 120 
    } // 128 Bytes

    /// <summary>
    /// 320 bytes: 4+4+1+1+2 bytes of fields plus 308 reserved.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct C0_VENDOR_SMART_EXTEND_STRUCT
    {
        public UInt32 time_stamp_l_clear_smart;
        public UInt32 time_stamp_h_clear_smart;
        public byte uart_enable;
        public byte military_erase_type;
        public UInt16 voltage_drop_count;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 308)]
        public byte[] reserve;
    }

    /// <summary>
    /// Same 128-byte size as C0_VENDOR_SMART, with the same offsets from host_apu_reset_cnt onward.
    /// Here the first four bytes split into a 16-bit e2e_err_cnt, pw_counter at 2 and reserve3 at
    /// 3. Bytes 116-118 hold HMB counters instead of pw_counter, military_erase_type and tcg_smart.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct C0_VENDOR_SMART_T
    {
        public UInt16 e2e_err_cnt; /*e2e Sram ECC error*/	/* Byte Start */
        public byte pw_counter;	/* Bit Start */

        public byte reserve3;
        public UInt16 host_apu_reset_cnt;
        public UInt16 host_link_down_cnt;
        public UInt16 host_high_priority_cnt;
        public UInt16 host_low_priority_cnt;
        public UInt32 host_tot_uncor_err_cnt;
        public UInt32 host_tot_read_crc_err_cnt;
        public UInt32 host_tot_write_crc_err_cnt;
        public UInt32 host_write_uncor_sector_cnt;
        public UInt32 host_err_invalid_dbl_write;
        public UInt32 host_err_wrt_invalid_dbl;
        public UInt32 host_err_persistent_internal;

        public UInt16 current_temperature;	/* 40 */
        public UInt16 min_temperature;	/* 42 */
        public UInt16 max_temperature;	/* 44 */

        public byte host_lrw_crc_cnt;	/* 46 */
        public byte host_pcie_axi_err_cnt;	/* 47 */
        /// <summary>
        /// For example, sec_mode 0x05 means raid present and auth enabled with crypt off.
        /// </summary>
        public byte sec_mode;	/* 48 */     /*Bit[0]: has raid, Bit[1]: crypt enable, Bit[2]: auth enable*/
        public byte host_list_entry_ofst_inv_cnt;	/* 49 */

        public UInt16 master_id;	/* 50 */

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public byte[] master_pw;	/* 52 */

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public byte[] user_pw;	/* 84 */
        public byte hmb_host_enable_cnt;	/* 116 */
        public byte hmb_host_disable_cnt;	/* 117 */
        public byte hmb_host_enable_fail_cnt;	/* 118 */
        public byte host_pcie_axi_err_cnt2;	/* 119 */
        public UInt64 nand_read_in_sectors;	/* 120 */	/* Byte END */
    }; /* 128 Bytes */

    /// <summary>
    /// The packed size is 384 bytes. Every field lands on its natural boundary (tot_u_ecc_cnt at
    /// 16, page_per_block at 328), so the layout does not rely on Pack=1; reordering fields could
    /// change that.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct C1_VENDOR_SMART
    {
        /*model : PCOLA vB0 */
        public UInt32 copy_ecc_err_cnt;
        public UInt32 reallocate_err_cnt;
        public UInt32 cop1_workaround_cnt;
        public UInt32 treat_crc_err_as_unc_cnt;
        public UInt64 tot_u_ecc_cnt;
        public UInt32 d1_max_erase_cnt;
        public UInt32 d1_min_erase_cnt;
        public UInt32 d1_avg_erase_cnt;
        public UInt32 d2_d3_max_erase_cnt;
        public UInt32 d2_d3_min_erase_cnt;
        public UInt32 d2_d3_avg_erase_cnt;
        public UInt64 tot_dev_erase_cnt;
        public UInt64 tot_d1_erase_cnt;
        public UInt64 tot_d2_d3_erase_cnt;
        public UInt64 avg_erase_cnt;
        public UInt16 d1_read_later_bb_cnt;
        public UInt16 d2_d3_read_later_bb_cnt;
        public UInt16 d1_prog_later_bb_cnt;
        public UInt16 d2_d3_prog_later_bb_cnt;
        public UInt16 d1_erase_later_bb_cnt;
        public UInt16 d2_d3_erase_later_bb_cnt;
        public UInt32     tot_prog_vb_list_count ;
        public UInt64  tot_eraly_bb_cnt;
        public UInt64  tot_later_bb_cnt;
        public UInt64  nand_write_in_sectors;
        public UInt64  nand_read_in_sectors;
        public UInt32     erase_fail_cnt;
        public UInt32     prog_fail_cnt;
        public UInt32 data_raid_ecc_dec_pass_cnt;
        public UInt32 data_raid_ecc_dec_fail_cnt;
        public UInt32 tbl_raid_ecc_dec_pass_cnt;
        public UInt32 tbl_raid_ecc_dec_fail_cnt;
        public UInt64    read_fail_cnt;
        public UInt64    tot_allowed_fail_cnt;
        public UInt32    state_mark;
        public byte index1_load_fail_cnt;
        public byte index0_load_fail_cnt;
        public byte vb_list_load_fail_cnt;
        public byte smart_load_fail_cnt;
        public UInt64 power_on_off_count_0;
        public UInt64 power_on_off_count_1;
        public UInt64 bad_mark_count_0;
        public UInt64 bad_mark_count_1;
        public byte wp_water_mark;
        public byte slc_buf_utilization;
        public UInt16     protect_mode;
        public UInt16 controller_model;
        public UInt16 smart_version;
        public UInt16 flash_type;
        public UInt16 reserve4;
        public UInt32 version;
        public UInt32 read_retry_cnt;
        public UInt32 wear_leveling_cnt ; /* = Total erase cnt/Physical SB */
        public UInt32 allocated_lba;
        public UInt32 pe_cycle;
        public UInt64 dev_capacity;
        public UInt64 user_capacity;
        public UInt64 fw_code_copy_cnt;
        public UInt64 cmd_timeout_cnt;
        public UInt64 fip_timeout_cnt;
        public UInt16 init_spare_unit;
        public UInt16 remain_spare_unit;
        public UInt32 remain_spare_block;
        public UInt64 tot_valid_cnt;
        public UInt64 tot_valid_lca_cnt;
        public UInt64 hb_retry_cnt;
        public UInt64 sb_retry_cnt;
        public UInt64 raid_ecc_retry_cnt;
        public UInt64 page_per_block;
        public UInt32 lpm3_enter;
        public UInt32 lpm3_enter_fail;
        public UInt32 lpm52_enter;
        public UInt32 lpm52_enter_fail;
        public UInt32 d2_user_nodes_per_vb;
        public UInt32 lpm52_limitation_cnt;
        public UInt16 tot_z1_ecc_cnt;
        public byte prog_e2e_cnt;
        public byte prog_enc_err_cnt;
        public UInt32 reserve8;
        public UInt16 tot_z2_ecc_cnt;
        public UInt16 reserve9;
        public UInt16 code_protect_erase_cnt;
        public UInt16 code_protect_refresh_cnt;
        public UInt16 tot_z3_ecc_cnt;
        public UInt16 flh_set_feature_fail_cnt;
        public UInt16 previous_d2_d3_max_erase_cnt ;
        public UInt16 previous_d2_d3_avg_erase_cnt ;
    } ;

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Ata_Lba_Regs
    {
        public byte feat;               /* =2 */
        public byte nsect;              /* =2 */
        public byte lbal;
        public byte lbam;
        public byte lbah;
    };

    /// <summary>
    /// 15 bytes: five single bytes, then lob at 5-9 and hob at 10-14, since each Ata_Lba_Regs is 5
    /// bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Ata_Tf
    {
        public byte dev;                    /* =1 */
        public byte command;                /* =1 */
        public byte error;                  /* Not use its value. */
        public byte status;                 /* Not use its value. */
        public byte is_lba48;               /* =1, TRUE or FALSE */
        public Ata_Lba_Regs lob;
        public Ata_Lba_Regs hob;
    }
}
