using System;

namespace FtpFastiWrapper.Enums
{

    /// <summary>
    /// Тип архива
    /// </summary>
    [Flags]
    public enum ArchiveType
    {
        /// <summary>
        /// Зашифрованный
        /// </summary>
        Encrypt = 0x1,
        /// <summary>
        /// Подписанный
        /// </summary>
        Signed = 0x2
    }
}
