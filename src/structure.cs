namespace fae_tool
{
    /// <summary>
    /// Pack = 1 and the reserved arrays fix where each section starts: project IDs at 16, code
    /// pointer settings at 64, FCON_FCE_SEL at 80, Active_FW_Slot_Info at 256, Backdoor at 512,
    /// Mp_Backdoor at 2048 and feature_info at 2560.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1)]
    public struct ID_PAGE_5012
    {
	public ushort	ID_Table_Marking;	/* Marking                                          */
	public byte	Revision;		/* Page Revision                                    */
	/// <summary>
	/// 2 + 1 + 13 = 16 header bytes, so Burner_Project_ID begins at offset 16.
	/// </summary>
	[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 13)]
  	public byte[]	Reserved;		/* Reserved for alignment                           */
	
	/* SS-6000 DMC */
	[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 16)]
  	public byte[]	Burner_Project_ID;	/* Burner Project ID NULL terminated               */
	/// <summary>
	/// A NULL-terminated ID in 16 bytes holds at most 15 characters.
	/// </summary>
	[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[]	Modifier_Project_ID;	/* Modifier Project ID NULL terminated              */
	[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 8)]
  	public byte[]	Modify_Time;		/* Modification Time                                */

	/* Active FW Slot Information */
	public byte	active_slot_info_valid;	/* Is active_slot_info valid                        */
	/// <summary>
	/// Modify_Time ends at offset 56, these two bytes reach 58, and rsv pads to 64.
	/// </summary>
	public byte	ncs_mode;		/* 1:NORRONIA NCS mode */
	/* MPALCFG 16 bytes, make Reserved alignment to 4 bytes */
	[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 6)]
  	public byte[]	rsv;
	
	/* Code Pointer Setting */
	public uint 	Code_Pointer_Wordline_Offset;	/* Code Pointer Start Offset                        */
	public ushort	Code_Pointer_Max_Count;		/* Code Pointer Max Count                           */
	public ushort	Code_Pointer_Scan_Count;	/* Code Pointer Reach Count for 1st $$Fwtable       */
	public ushort	Code_Pointer_Skip_Wordline;	/* Code Pointer Skip Wordline                       */
	/// <summary>
	/// The wordline offset, three ushorts and this byte take 11 bytes, and rsv2 pads the block to
	/// 16, ending at offset 80.
	/// </summary>
	public byte	Code_Pointer_Per_Page;		/* Code Pointer Per Page                            */
	[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 5)]
  	public byte[]	rsv2;

	/* Support 16CE 8CH, support NCS */
	[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 8)]
  	public byte[]	FCON_FCE_SEL;           /* 2ch each ch 8bit for ncs support                 */
	[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 8)]
  	public byte[]	Channel_DQ_Bit_Reverse; /* -Channel DQ-Bit reverse.                         */
	[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 8)]
  	public byte[]	Bank_Bitmap;            /* Bank Bitmap                                      */

	/* Backdoor Setting */
	public ushort	General_Backdoor_Pre_Offset;  /* General Backdoor Offset                          */
	public ushort	General_Backdoor_Pre_Count;   /* General Backdoor Execute Count                   */
	public ushort	General_Backdoor_Post_Offset; /* General Backdoor Offset                          */
	public ushort	General_Backdoor_Post_Count;  /* General Backdoor Execute Count                   */
	public ushort	PCIe_Backdoor_Pre_Offset;     /* PCIe Backdoor Offset                             */
	public ushort	PCIe_Backdoor_Pre_Count;      /* PCIe Backdoor Execute Count                      */
	public ushort	PCIe_Backdoor_Post_Offset;    /* PCIe Backdoor Offset                             */
	public ushort	PCIe_Backdoor_Post_Count;     /* PCIe Backdoor Execute Count                      */

	/* Support D3/HotReset Option */
	public uint 	Host_Flow;	/* 1: enable, 0: disable */
	/// <summary>
	/// Reserved3 is sized so that, with the three bytes after it, the fields end exactly at offset
	/// 256.
	/// </summary>
	public byte	Form_Factor;	/* 0: PCIe, 1: M.2, 2: U.2, 3: M.2 Station, 4: PCIe Station, 5: USB, 6 : LGA, 7: Others           */
	[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 128)]
  	public byte[]	Reserved3;		/* Reserved for alignment                           */

	/* APP NCS and MP need this setting */
	public byte	Norronia_Pmic_Type;	/* Is Norronia PMIC, 0:disable, 1:IP3218A/B/C, 2:IP3216A/B/C, 3:IP3218B      */
	public byte	Pcap_Address;		/* PCAP I2C Address for GPIO Expander                          */
	public byte	Pmic_Address;		/* PMIC I2C Address for Dynamic Voltage                        */

	/// <summary>
	/// These three arrays must marshal at exactly 256, 1536 and 512 bytes, since a shorter managed
	/// array makes marshaling throw.
	/// </summary>
	[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 256)]
  	public byte[]	Active_FW_Slot_Info;	/* FW Slot Info                                     */
	[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 1536)]
  	public byte[]	Backdoor;		/* NVMe Backdoor Setting                            */
	[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 512)]
  	public byte[]	Mp_Backdoor;		/* NVMe MP TOOL Backdoor                            */

	public Feature_Configure_5012	feature_info;		    /* Feature Information                              */
	public Ddr_Configure_5012	ddr_info;		    /* DDR Information                                  */
	[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 512)]
  	public byte[]	nand_info;		/* NAND Information                                 */
    };
}
