using System;
using System.Runtime.InteropServices;

namespace fae_tool
{
    /// <summary>
    /// Pack = 1 adds no padding, so each field's byte offset is the sum of the sizes before it.
    /// Reordering, inserting or retyping any field shifts every field after it in the page.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ID_PAGE_5019
    {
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
        /// <summary>
        /// Firmware_Version fills offsets 8–15, so Vendor_ID starts at 16 and ID_Table_CRC spans
        /// 20–23.
        /// </summary>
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
        /// Reserved_1f lands at offset 0x1F. Reserved_4b, Reserved_5e and Reserved_61 likewise sit
        /// at the hex offset in their names, which gives a quick check that the fields before them
        /// still add up.
        /// </summary>
        public byte Reserved_1f;
        public byte LDPC_Mode;    // for 3013 LDPC
        public byte PCIE_DELAY_LINK;
        public byte FLH_6ADR_NUM; // 0: 5 Address IO, 1: 6 Address IO
        public byte SLC_METHOD;
        public ushort Code_Pointer_page_Index;
        public byte ZQ_IP_ENHANCE;

        public byte ZQ_NAND_ENHANCE; // 0: Auto, 1: Use 20ns/20ns, 2: use 10ns/40ns, 3: Use 40ns/10ns


        public byte Set_Feature_CMD;
        public byte Set_Feature_ADR;
        public byte Set_Feature_DAT0;
        public byte Set_Feature_DAT1;
        public byte Set_Feature_DAT2;
        public byte Set_Feature_DAT3;
        public ushort Set_Feature_busy_time;

        public byte PCIE_Back_Door_0_Start_Entry;
        public byte PCIE_Back_Door_0_Entry_Count;

        public byte PCIE_Back_Door_1_Start_Entry;
        public byte PCIE_Back_Door_1_Entry_Count;

        /// <summary>
        /// This pair at offsets 52–53 has no counterpart in ID_PAGE_5013. From
        /// Normal_Back_Door_Start_Entry on, the two page layouts differ, so a buffer must be read
        /// with the struct for its own layout.
        /// </summary>
        public byte PCIE_Back_Door_2_Start_Entry;
        public byte PCIE_Back_Door_2_Entry_Count;

        // Normal
        public byte Normal_Back_Door_Start_Entry;
        public byte Normal_Back_Door_Entry_Count;

        public byte Last_Back_Door_Start_Entry;
        public byte Last_Back_Door_Entry_Count;

        // Host
        public byte Host_Back_Door_Start_Entry;
        public byte Host_Back_Door_Entry_Count;

        public byte SECURITY_OPTION;
        public byte VREF_ENHANCE;
        public byte cell_type;


        // V3.02 Remapping_info
        // 0: No Remapping
        // 1: 512 MB
        // 2: 1024 MB
        // 3: 1536 MB
        // 4: 2048 MB
        // 5: 2560 MB
        // 6: 3072 MB
        // 7: 3584 MB
        // 8: 4096 MB
        public byte Remapping_Info;
        public byte IDB_SET_FEATURE_DQSH;
        public byte EDO_Enable;
        public byte Uart_Disable;

        public byte CE_Decoder;
        // 1excpet v8's FPGA2.0, TLC 3Bit
        // 2 for 3D FPGA V8's
        // 4 for Swordfish
        // 0x80 for enable (Secure_bit)

        public byte SYS_CLK_SOURCE;
        public byte SYS_CLK_DIVIDER;
        public byte ECC_CLK_SOURCE;
        public byte ECC_CLK_DIVIDER;
        public byte FLH_IF_CLK;
        public byte CLK_change_En;
        public byte Flh_Dqsd_Timing;
        /// <summary>
        /// Reserved_4b is at 0x4B, so the eight MDLL values after it span 0x4C–0x5B.
        /// </summary>
        public byte Reserved_4b;

        public ushort MDLL_CH0_Read_Direct_Value;
        public ushort MDLL_CH1_Read_Direct_Value;
        public ushort MDLL_CH2_Read_Direct_Value;
        public ushort MDLL_CH3_Read_Direct_Value;
        public ushort MDLL_CH0_Write_Direct_Value;
        public ushort MDLL_CH1_Write_Direct_Value;
        public ushort MDLL_CH2_Write_Direct_Value;
        public ushort MDLL_CH3_Write_Direct_Value;

        // V3.02 InstrPG Back Door Start Offset
        public ushort IDPG_BACKDOOR_START_OFFSET;
        public byte Reserved_5e;
        public byte PCIE_GEN;
        public byte PCIE_LANE;
        public byte Reserved_61;
        public byte CRS;

        public byte Read_Retry_Vaddr_Enable;
        public byte Read_Retry_Vaddr;
        public byte Change_Read_Column_Vaddr_Enable;
        public byte Change_Read_Column_Vaddr;

        public byte IDB_PER_FRAME_DUMMY_EN;
        public ushort IDW_FRAME0_DUMMY_BYTE;
        public ushort IDW_FRAME1_DUMMY_BYTE;
        public ushort IDW_FRAME2_DUMMY_BYTE;
        public ushort IDW_FRAME3_DUMMY_BYTE;

        // V3.02 PCI Subsystem Vendor ID
        public ushort SSVID;
        // V3.02 PCI Subsystem ID
        public ushort SSID;
        public byte Form_Factor;

        // V2.22
        public byte RID;
        public byte PCIe_Payload_setting;


        // subsystem addition
        // V1.9 Seed Agitation
        public ushort IDW_SEED_AGITATION_1_PAGEIDX;
        public ushort IDW_SEED_AGITATION_2_PAGEIDX;
        public UInt32 IDL_SEED_AGITATION_1;
        public UInt32 IDL_SEED_AGITATION_2;

        // v2.2
        public ushort IDW_SEED_AGITATION_3_PAGEIDX;
        public ushort IDW_SEED_AGITATION_4_PAGEIDX;
        public UInt32 IDL_SEED_AGITATION_3;
        public UInt32 IDL_SEED_AGITATION_4;

        public ushort IDW_SEED_AGITATION_5_PAGEIDX;
        public ushort IDW_SEED_AGITATION_6_PAGEIDX;
        public UInt32 IDL_SEED_AGITATION_5;
        public UInt32 IDL_SEED_AGITATION_6;

        public ushort IDW_SEED_AGITATION_7_PAGEIDX;
        public ushort IDW_SEED_AGITATION_8_PAGEIDX;
        public UInt32 IDL_SEED_AGITATION_7;
        public UInt32 IDL_SEED_AGITATION_8;

        /// <summary>
        /// not_used follows the 167 bytes of named fields. When the struct is marshaled back to
        /// unmanaged memory, an array here must hold exactly 4 × 982 = 3928 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4*982)]
        public byte[] not_used;
    };

}
