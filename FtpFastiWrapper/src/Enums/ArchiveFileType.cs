namespace FtpFastiWrapper.Enums
{
    /// <summary>
    /// Тип файла
    /// </summary>
    public enum ArchiveFileType
    {
        /// <summary>
        /// Директория
        /// </summary>
        Directory,

        /// <summary>
        /// Файл
        /// </summary>
        File
    }
}
