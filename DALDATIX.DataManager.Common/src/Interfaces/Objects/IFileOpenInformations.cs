using System;

namespace DALDATIX.DataManager.Common.Interfaces.Objects
{
    /// <summary>
    /// Интерфейс объекта информации об открытии файла
    /// </summary>
    public interface IFileOpenInformations
    {
        /// <summary>
        /// Наименование открываемого файла
        /// </summary>
        string Name { get; set; }

        /// <summary>
        /// Тип открываемого файла
        /// </summary>
        string Type { get; set; }
        
        /// <summary>
        /// Полный путь к открываемому файлу
        /// </summary>
        string FilePathName { get; set; }
        
        /// <summary>
        /// Дата создания открываемого файла
        /// </summary>
        DateTime DateCreate { get; set; }

        /// <summary>
        /// Тип кодировки файла
        /// </summary>
        string Encoding { get; set; }

        /// <summary>
        /// Опция присутствия заголовка
        /// </summary>
        bool? HasHeader { get; set; }

        /// <summary>
        /// Тип разделителя столбцов
        /// </summary>
        string Delimeter { get; set; }
    }
}
