using System;

namespace fae_tool
{
    [Serializable]
    public class RMA_Error_Data
    {
        public ushort AssertNumber;
        public bool AssertUnknown;
        public string AssertFWFixVersion = string.Empty;
        public byte AssertFWFixVersionMeetCnt;
        public string AssertKnownFWVersion = string.Empty;
        public byte WriteProtect;
        public bool WriteProtectUnknown;
        public string WriteProtecKnownFWVersion = string.Empty;
        public bool CELost;
        public bool IsCheckAssertAndLaterBadBlock;
        public bool IsCheckLaterBadBlock;
        public ushort LaterBadBlock;
        public string ErrorCode = string.Empty;
        public string RootCause = string.Empty;
        public string Message = string.Empty;
        public string Issue = string.Empty;
        public byte Priority;
        public string ErrorColor = string.Empty;
    }

    public class RMA_Error_Data_Fennetro
    {
        public string AssertNumber = string.Empty;
        public string AssertKnownFWVersion = string.Empty;
        public string AssertFWFixVersion = string.Empty;
    }
}
