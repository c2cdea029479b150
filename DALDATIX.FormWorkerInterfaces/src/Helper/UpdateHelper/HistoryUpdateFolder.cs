using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace DALDATIX.FormWorkerInterfaces.Helper.UpdateHelper
{
    /// <summary>
    /// A dated history folder of updates, ordered by UpdateCreationDateTime so a list of them sorts
    /// oldest first.
    /// </summary>
    public class HistoryUpdateFolder : IComparable<HistoryUpdateFolder>
    {
        private string _folderName;
        private DateTime _updateCreationDateTime;

        /// <summary>
        /// Папка.
        /// </summary>
        public string FolderName
        {
            get { return _folderName; }
            set { _folderName = value; }
        }

        /// <summary>
        /// Дата сохранения папки.
        /// </summary>
        public DateTime UpdateCreationDateTime
        {
            get { return _updateCreationDateTime; }
            set { _updateCreationDateTime = value; }
        }

        /// <summary>
        /// Конструктор класса <see cref="HistoryUpdateFolder"/>. 
        /// </summary>
        public HistoryUpdateFolder()
        {
            _folderName = string.Empty;
        }

        /// <summary>
        /// Конструктор класса <see cref="HistoryUpdateFolder"/>. 
        /// </summary>
        public HistoryUpdateFolder(string folderName, DateTime updateCreationDateTime)
        {
            _folderName = folderName;

            _updateCreationDateTime = updateCreationDateTime;
        }

        /// <summary>
        /// Список файлов.
        /// </summary>
        public List<FileInfo> UpdateFiles
        {
            // Builds a fresh list on every get, walking the folder and its direct subfolders one
            // level deep only. It throws if the folder no longer exists.
            get
            {
                var response = new List<FileInfo>();

                foreach (var file in Directory.GetFiles(_folderName))
                {
                    response.Add(new FileInfo(file));
                }

                foreach (var folder in Directory.GetDirectories(_folderName))
                {
                    foreach (var file in Directory.GetFiles(folder))
                    {
                        response.Add(new FileInfo(file));
                    }
                }

                return response;
            }
        }

        #region Methods

        /// <summary>
        /// Парсирует папку в объект.
        /// </summary>
        /// <param name="fullFolderName">Полный путь к папке.</param>
        /// <returns>Если папка подходит под наименование "версия.дата", то вернет <see cref="HistoryUpdateFolder"/>, в противном случае null.</returns>
        public static HistoryUpdateFolder Parse(string fullFolderName)
        {
            // Stays null when the folder is missing, the name doesn't split into exactly two
            // parts, or the date part doesn't match the format.
            HistoryUpdateFolder response = null;

            if (Directory.Exists(fullFolderName))
            {
                var dirInfo = new DirectoryInfo(fullFolderName);

                string[] parseResult = dirInfo.Name.Split(AdminUpdateHelperConstants.HistoryFolderSplitSeparators);

                if (parseResult.Length == 2)
                {
                    try
                    {
                        IFormatProvider cultureInfo = CultureInfo.CurrentCulture;

                        // The format the folder was named with (24-hour clock). Parsing uses the
                        // current culture.
                        DateTime resultDateTime = DateTime.ParseExact(parseResult[1], AdminUpdateHelperConstants.UpdateFolderDateFormat, cultureInfo);

                        response = new HistoryUpdateFolder(fullFolderName, resultDateTime);
                    }
                    catch (FormatException)
                    {
                    }
                }
            }

            return response;
        }
        #endregion

        #region Implementation of IComparable<in HistoryFolder>

        /// <summary>
        /// Сравнивает объекты по дате создания.
        /// </summary>
        /// <param name="other">Сравниваемый объект.</param>
        /// <returns>Маркер.</returns>
        public int CompareTo(HistoryUpdateFolder other)
        {
            // Throws NullReferenceException when other is null, so a list with null entries can't
            // be sorted.
            return DateTime.Compare(UpdateCreationDateTime, other.UpdateCreationDateTime);
        }

        #endregion
    }


}
