/// <summary>
/// Declares a plain record type for one named measurement, with its range, running totals and
/// summary statistics, and an enum of device error codes. The record has no methods, so it computes
/// none of those statistics itself.
/// </summary>
public struct MeasurementRecord
{
    public int Id;
    public string Name;
    public string Unit;
    public string Label;
    public ulong Min;
    public ulong Max;
    public ulong Sum;
    public ulong SampleCount;
    public double Mean;
    public double Deviation;
}

/// <summary>
/// No values are given, so None is 0 and each later member is one more than the one before, ending
/// at Not_Support_Command = 33. Inserting or reordering members renumbers everything that follows.
/// </summary>
enum DeviceErrorCode
{
    None,
    Open_Handle_Fail,
    Read_Bridge_Serial_Number_Fail,
    Read_Bridge_FW_Version_Fail,
    Read_Bridge_Parameter_Fail,
    Set_GPIO_Status_Fail,
    Set_GPIO_Configure_Fail,
    MCU_Reset_Failed,
    Detect_Card_have_Power_Ground_Short_Before_Detect,
    Issue_Power_Ground_Short_Command_Fail,
    Detect_Card_have_Power_Ground_Short,
    Bridge_3V3_Voltage_Out_Of_Range,
    Set_Measure_Mode_Fail,
    Get_Measure_Mode_Fail,
    Get_Bridge_PCIe_Speed_Fail,
    Initial_Device_Failed,
    Issue_Preset_Test_Fail,
    Bridge_Get_Product_String_Fail,
    Get_BoardID_Checksum_Fail,
    Get_BoardID_Read_NVME_I2C_EEPROM,
    Bridge_Read_I2C_Fail,
    Bridge_Write_I2C_Fail,
    Get_Input_GPIO_Status_Fail,
    Power_Off_Failed,
    PCIe_Normal_Shutdown_Failed,
    Set_Input_GPIO_Status_Fail,
    Get_Output_GPIO_Status_Fail,
    After_Reset_MCU_Set_GPIO_Status_Fail,
    Set_GPIO_Expander_Status_Fail,
    Bridge_Power_On_Result_Fail,
    Initial_Device_Timeout_sec,
    Bridge_12V_Voltage_Out_Of_Range,
    No_Calibration_Data,
    Not_Support_Command
}
