namespace DALDATIX.Updater.Helper
{
    /// <summary>
    /// Класс представляющий информацию о файле.
    /// </summary>
    public class UpdateFileInfo
    {
        /// <summary>
        /// Имя файла.
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// Длина файла в байтах.
        /// </summary>
        public long Length { get; set; }
        /// <summary>
        /// Хэш-код файла.
        /// </summary>
        public string Hash { get; set; }

    }
}
