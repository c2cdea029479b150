namespace FtpFastiWrapper.Enums
{
    /// <summary> Язык описания ошибок </summary>
    internal enum ErrorDescriptionLanguage
    {
        /// <summary>Описание на русском языке</summary> 
        Russian = 0,
        /// <summary>Описание на английском языке</summary> 
        English
    }
}
