using DALDATIX.DataManager.Common.Interfaces.Objects;
using System;

namespace DALDATIX.DataManager.DataObjects
{
    /// <summary>
    /// Настройки определенного типа источника
    /// </summary>
    public class FileOpenInformations : IFileOpenInformations
    {
        #region Constructors

        /// <summary>
        /// HasHeader is nullable but starts false, so a new instance reads "no header" rather than
        /// "unknown". DateCreate starts at DateTime.MinValue.
        /// </summary>
        public FileOpenInformations()
        {
            this.HasHeader = false;
        }

        #endregion Constructors

        #region IFileOpenInformations Members

        /// <summary>
        /// Имя источника данных
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Тип источника данных
        /// </summary>
        public string Type { get; set; }

        /// <summary>
        /// Путь к данным источника (относительный)
        /// </summary>
        public string FilePathName { get; set; }

        /// <summary>
        /// Полный путь к данным источника (полный)
        /// </summary>
        public string FullFilePathName { get; set; }

        /// <summary>
        /// Дата последнего обновления данных источника
        /// </summary>
        public DateTime DateCreate { get; set; }

        /// <summary>
        /// Тип кодировки текстового файла
        /// </summary>
        public string Encoding { get; set; }

        /// <summary>
        /// Наличие заголовка
        /// </summary>
        public bool? HasHeader { get; set; }

        /// <summary>
        /// Символ-ограничитель
        /// </summary>
        public string Delimeter { get; set; }

        /// <summary>
        /// Размер файла
        /// </summary>
        public string Size { get; set; }

        /// <summary>
        /// Байты файла
        /// </summary>
        public byte[] Bytes { get; set; }

        #endregion IFileOpenInformations Members
    }
}
