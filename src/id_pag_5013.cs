/*
 * Lays out one ID page byte for byte so it can be marshalled between native memory and these
 * managed fields: a head with CRC flags and IDs, flash command and timing settings, clock sources,
 * back-door entry ranges, PCIe settings, then per-channel pad, delay and voltage tables, DPS
 * tables and clock rates. Sequential layout with Pack 1 puts each field right after the previous
 * one. Offsets through Form_Factor therefore follow from primitive sizes alone, while from the
 * FLH_SETTING_t fields on they also depend on those struct types' sizes. not_used fills the rest
 * of the page.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace fae_tool
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ID_PAGE_5013
    {
        /// <summary>
        /// Offsets 0–7 hold the 2-byte head mark and six flag bytes; Firmware_Version takes 8–15
        /// and the vendor and device IDs 16–19.
        /// </summary>
        public UInt16 Head_Mark;
        public byte Firmware_Revision_Identifier;
        public byte CRC32_Check_ID_Table;
        public byte CRC32_Check_FW;
        public byte Load_Code_Speed_Enhance;
        public byte Load_Code_Speed_Enhance_Check;
        public byte Flash_Interface_after_set_feature;

        // ID0
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] Firmware_Version;
        public ushort Vendor_ID;
        public ushort Device_ID;
        public uint ID_Table_CRC;
        public byte Sector_Per_Page_Log_Bit;
        public byte Page_Address_Bit_width;
        public byte Frame_Per_Page;
        public byte Set_MDLL_direct_Value_Enable;
        public byte New_Read_FPU_Enable;   // for 3013
        public byte Prefix_Command_for_New_FPU;  //  0: PPCMD0 = 92h, PPCMD1 = 1Ah (Slc) / 4Ah (Std Feature)
        //  1: PPCMD0 = 92h, PPCMD1 = 1Bh (Slc) / 4Bh (Std Feature)
        //  2: PPCMD0 = 92h, PPCMD1 = 1Dh (Slc) / 4Dh (Std Feature)
        //  3: PPCMD0 = 92h, PPCMD1 = CDh (Slc) / CEh (Std Feature)
        //  4: PPCMD0 = 92h, PPCMD1 = DCh (Std Feature)
        //  5: PPCMD0 = 92h, PPCMD1 = DDh (Std Feature)
        //  6: PPCMD0 = 93h (Std Feature)
        public byte Prefix_Address_num_for_NewFPU; // 1, 2
        /// <summary>
        /// Sits at offset 31 (0x1F), closing the first 32 bytes.
        /// </summary>
        public byte Reserved_1f;
        public byte LDPC_Mode;    // for 3013 LDPC
        public byte PCIE_DELAY_LINK;
        public byte FLH_6ADR_NUM; // 0: 5 Address IO, 1: 6 Address IO
        public byte SLC_METHOD; //1:SLC mode setting by 3013
        public ushort Code_Pointer_page_Index;

        // ID1,
        public byte ZQ_IP_ENHANCE;  // 0: off, 1: on
        public byte ZQ_NAND_ENHANCE; // 0: Auto, 1: Use 20ns/20ns, 2: use 10ns/40ns, 3: Use 40ns/10ns

        public byte Set_Feature_CMD;
        public byte Set_Feature_ADR;
        public byte Set_Feature_DAT0;
        public byte Set_Feature_DAT1;
        public byte Set_Feature_DAT2;
        public byte Set_Feature_DAT3;
        /// <summary>
        /// A 2-byte value at offset 46, right after the six Set_Feature bytes at 40–45.
        /// </summary>
        public ushort Set_Feature_busy_time;

        /// <summary>
        /// Start/count pairs fill offsets 48–55. The first 52 bytes, through
        /// PCIE_Back_Door_1_Entry_Count, follow the same field sequence as ID_PAGE_5019. At offset
        /// 52 that struct has a third PCIe pair where this one has the Normal pair, so the two
        /// layouts diverge from there.
        /// </summary>
        public byte PCIE_Back_Door_0_Start_Entry;
        public byte PCIE_Back_Door_0_Entry_Count;
        public byte PCIE_Back_Door_1_Start_Entry;
        public byte PCIE_Back_Door_1_Entry_Count;
        public byte Normal_Back_Door_Start_Entry;
        public byte Normal_Back_Door_Entry_Count;
        public byte Last_Back_Door_Start_Entry;
        public byte Last_Back_Door_Entry_Count;

        public byte SECURITY_OPTION; // security erase TLC/MLC/SLC block.  0: TLC/MLC, 1: All, 2: SLC
        public byte VREF_ENHANCE;
        public byte cell_type;

        // ID2
        // Remapping_Info:
        // 0: remapping is off
        // 1: remapping physical block 512 MB only
        // 2: remapping physical block 1024 MB
        // 3: remapping physical block 1536 MB
        // 4: remapping physical block 2048 MB
        // 5: remapping physical block 2560 MB
        // 6: remapping physical block 3072 MB
        // 7: remapping physical block 3584 MB
        // 8: remapping physical block 4096 MB
        public byte Remapping_Info;
        public byte IDB_SET_FEATURE_DQSH;
        public byte EDO_Enable;
        public byte Uart_Disable;
        public byte CE_Decoder;
        /// <summary>
        /// Offsets 64–71 hold a source and a divider each for SYS, ECC and SHA, with FLH_IF_CLK and
        /// CLK_change_En between the ECC and SHA pairs.
        /// </summary>
        public byte SYS_CLK_SOURCE;
        public byte SYS_CLK_DIVIDER;
        public byte ECC_CLK_SOURCE;
        public byte ECC_CLK_DIVIDER;
        public byte FLH_IF_CLK;
        public byte CLK_change_En;
        public byte SHA_CLK_SOURCE;
        public byte SHA_CLK_DIVIDER;

        /// <summary>
        /// Sixteen bytes at 72–87: four read values for channels 0–3, then four write values in the
        /// same channel order.
        /// </summary>
        public ushort MDLL_CH0_Read_Direct_Value;
        public ushort MDLL_CH1_Read_Direct_Value;
        public ushort MDLL_CH2_Read_Direct_Value;
        public ushort MDLL_CH3_Read_Direct_Value;
        public ushort MDLL_CH0_Write_Direct_Value;
        public ushort MDLL_CH1_Write_Direct_Value;
        public ushort MDLL_CH2_Write_Direct_Value;
        public ushort MDLL_CH3_Write_Direct_Value;

        /// <summary>
        /// Offset 88; the SATA and PCIe bytes follow at 90–94 and rsv_5f sits at 95 (0x5F).
        /// </summary>
        public ushort IDPG_BACKDOOR_START_OFFSET;
        public byte SATA_GEN;
        public byte PCIE_GEN;
        public byte DCC_Setting;
        public byte CRS;
        public byte PCIE_LANE;
        // for V4(3013)
        public byte rsv_5f;
        /// <summary>
        /// Offsets 96 and 97; the read-retry and change-read-column bytes take 98–101 and
        /// Form_Factor lands at 102.
        /// </summary>
        public byte HOST_BACKDOOR_START_ENTRY;
        public byte HOST_BACKDOOR_ENTRY_COUNT;

        public byte Read_Retry_Vaddr_Enable;
        public byte Read_Retry_Vaddr;
        public byte Change_Read_Column_Vaddr_Enable;
        public byte Change_Read_Column_Vaddr;

        public byte Form_Factor;

        // for V4(3013)
        private FLH_SETTING_t ubIPB_FLH_Setting0; //! Bit7: FLH_ADD_CYC_OTF
        /// <summary>
        /// Setting0 starts at offset 103 and this one follows it. Being private does not drop
        /// either one from the layout: the marshaller still fills their bytes, but only code inside
        /// the struct can reach them, and every later offset shifts with their size.
        /// </summary>
        private FLH_SETTING_t ubIPB_FLH_Setting1;

        public byte IDB_PER_FRAME_DUMMY_EN;
        public ushort IDW_FRAME0_DUMMY_BYTE;
        public ushort IDW_FRAME1_DUMMY_BYTE;
        public ushort IDW_FRAME2_DUMMY_BYTE;
        public ushort IDW_FRAME3_DUMMY_BYTE;

        public ushort SSVID;
        public ushort SSID;
        public byte RID;
        public byte PCIe_Payload_setting;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] Reserved_120_122;

        // V4(3013)
        public byte ubIPB_DPS_SLC_SET_TBLCNT;
        public byte ubIPB_DPS_SLC_PLUS_TBLCNT;
        public byte ubIPB_DPS_SLC_MINUS_TBLCNT;
        public byte ubIPB_DPS_TLC_SET_TBLCNT;
        public byte ubIPB_DPS_TLC_PLUS_TBLCNT;
        public byte ubIPB_DPS_TLC_MINUS_TBLCNT;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 77)]
        public byte[] ubIPB_DPS_TBL_BASE;
        public byte RSV_103;
        /// <summary>
        /// These thresholds and the six table counts above share names with INFOBLK_DSP_CONFIG.
        /// That struct puts its thresholds first, then an enable byte, then the counts, so the same
        /// settings sit at different byte positions in the two blocks.
        /// </summary>
        public UInt32 ulIPL_SLC_DPS_THRESHOLD;
        public UInt32 ulIPL_TLC_DPS_THRESHOLD;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 38)]
        public byte[] RSV_112_149;
        /// <summary>
        /// Each array is stored inline at a fixed length: four entries each here, sixteen for
        /// DQ_DLY_Group. A managed array shorter than its SizeConst makes Marshal.StructureToPtr
        /// throw, and a default-constructed struct leaves these fields null.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public SDLL_GP_t[] IPB_DLL_SDLL_GP;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public DQS_DLYTXRX_t[] DQS_DLY_CH;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public DQDLY_t[] DQ_DLY_Group;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public PADParam_t[] PAD_WE_CH;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public PADParam_t[] PAD_RE_CH;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public PADParam_t[] PAD_DQS_CH;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public PADParam_t[] PAD_DAT_CH;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public PADDQ07_DV_SR_t[] PAD_DQ07_CH;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public PAD_VOLTAGE_t[] ubPAD_ALE_18Vor12V_CH;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public PAD_VOLTAGE_t[] ubPAD_CLE_18Vor12V_CH;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public PAD_VOLTAGE_t[] ubPAD_FCE_18Vor12V_CH;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public PAD_VOLTAGE_t[] ubPAD_FWP_18Vor12V_CH;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public PAD_VOLTAGE_t[] ubPAD_FRDY_18Vor12V_CH;// Value 0: 1.8v 1:1.2v  Vol_EOM_Max
        public FLH_ODT_t ubFLH_ODT_VALUE;
        public FLH_DV_t ubFLH_DV_VALUE;
        public ushort uwFLH_CLK_RATE_R;
        public ushort uwFLH_CLK_RATE_W;
        public byte IPB_PLL_SSC;
        public byte IPB_CLK_ADJ_EN;
        public byte IPB_System_Clock;
        public byte IPB_CPU_Clock;
        public byte IPB_ECC_Clock;
        public byte IPB_AES_Clock;
        public byte IPB_SHA_Clock;

        /// <summary>
        /// 3486 bytes fill out the struct after IPB_SHA_Clock; adding a field without shrinking
        /// this array by the same byte count changes the struct's size.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3486)]
        public byte[] not_used;
    };
}
