/*
 * Holds the export names of the native FTP library as string constants, one per function, so that
 * other code can refer to each export through a named constant instead of repeating a literal. The
 * class has no state or behaviour of its own: each value is just the name string. Each value must
 * keep the exact spelling of the export, including irregular forms such as FTP_isConnect and
 * FTP_List_Count. Renaming a C# constant is harmless, but changing its value changes which export
 * is named.
 */
namespace FtpFastiWrapper.FunctionsName
{
    /// <summary>
    /// Имена методов из библиотеки "pc_ftp.dll"
    /// </summary>
    internal static class PcFtp7Functions
    {
        //External Function

        public const string FtpInit = "FTP_Init";
 
        public const string FtpDeInit = "FTP_DeInit";

        public const string FtpSetServerTimeOut = "FTP_SetServerTimeOut";
  
        public const string FtpSetLocalTimeOut = "FTP_SetLocalTimeOut";

        public const string FtpSetPassiveModeValue = "FTP_SetPassiveModeValue";

        public const string FtpRegCallback = "FTP_RegCallback";

        public const string FtpConnect = "FTP_Connect";

        public const string FtpCurrentDir = "FTP_CurrentDir";

        /// <summary>
        /// Lower-case "is" after the prefix, unlike the other names, is part of the value and must
        /// stay as written.
        /// </summary>
        public const string FtpisConnect = "FTP_isConnect";

        public const string FtpDisconnect = "FTP_Disconnect";

        public const string FtpChangeDir = "FTP_ChangeDir";

        public const string FtpGetUserList = "FTP_GetUserList";
       
        public const string FtpPutBuffer = "FTP_PutBuffer";
    
        public const string FtpPutFile = "FTP_PutFile";
  
        public const string FtpGetFile = "FTP_GetFile";
   
        public const string FtpGetFileTo = "FTP_GetFileTo";

        /// <summary>
        /// The extra underscore between List and Count is part of the export name, so it cannot be
        /// normalized to the pattern of the other names.
        /// </summary>
        public const string FtpListCount = "FTP_List_Count";

        public const string FtpGetMess = "FTP_GetMess";

        public const string FtpListToWin = "FTP_ListToWin";

        public const string FtpDelFile = "FTP_DelFile";

        public const string FtpSetTumFormat = "FTP_SetTumFormat";

        public const string FtpSetAlgorithm = "FTP_SetAlgorithm";

        public const string FtpGetUserName = "FTP_GetUserName";

        public const string FtpGetCentreName = "FTP_GetCentreName";
    
        public const string FtpStandElMass = "FTP_StandElMass";
    
        public const string FtpCheckElMass = "FTP_CheckElMass";

        public const string FtpSetVersionApp = "FTP_SetVersionApp";

    }
}
