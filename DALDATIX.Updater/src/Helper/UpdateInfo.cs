using System.Collections.Generic;
using System.IO;
using System;
using System.Xml.Serialization;
using System.Security.Cryptography;


namespace DALDATIX.Updater.Helper
{
    /// <summary>
    ///     Класс описывающий информацию об обновлении.
    /// </summary>
    [XmlRoot("Root")]
    public class UpdateInfo
    {
        #region Constructors (1) 

        public UpdateInfo()
        {
            UpdateFileList = new List<UpdateFileInfo>();
        }

        #endregion Constructors 

        #region Properties (2) 

        /// <summary>
        ///     Версия обновления.
        /// </summary>
        public string Version { get; set; }

        /// <summary>
        ///     Список файлов, входящих в модуль.
        /// </summary>
        [XmlArray("UpdateFileList")]
        [XmlArrayItem("FileInfo", typeof(UpdateFileInfo))]
        public List<UpdateFileInfo> UpdateFileList { get; set; }

        #endregion Properties 

        #region Methods (2) 

        /// <summary>
        ///     Проверяет соответствие файлов в заданной директории, файлам обновления.
        /// </summary>
        /// <param name="modulePath">Полный путь к модулю.</param>
        /// <returns>true - если все соответствует, false - если все НЕ соответствует.</returns>
        public bool IsValid(string modulePath)
        {
            var dir = new DirectoryInfo(modulePath);
            // Only top-level files are checked; subfolders are ignored, and an empty folder counts
            // as valid only when the list is empty.
            foreach (var fileInfo in dir.GetFiles("*.*", SearchOption.TopDirectoryOnly))
            {
                var info = fileInfo;
                // The name comparison is case-sensitive, and on duplicate names the first list
                // entry wins.
                UpdateFileInfo validInfo = UpdateFileList.Find(i => i.Name == info.Name);
                if (validInfo == null) return false;

                // Length is compared before the hash, so a size mismatch skips reading the file.
                if (validInfo.Length != fileInfo.Length) //Если размер не равен
                    return false;

                if (!EqualsHash(fileInfo, validInfo.Hash)) //Если хэш не тот.
                    return false;
            }
            // Listed files missing from the folder also make the result false.
            foreach (var listed in UpdateFileList)
                if (!File.Exists(Path.Combine(modulePath, listed.Name))) return false;
            return true;
        }

        /// <summary>
        /// Проверяет равен ли сохранённый хэш вычесленому.
        /// </summary>
        /// <param name="file"><see cref="FileInfo"/> для которого вычисляется хэш.</param>
        /// <param name="savedhash">Хэш, с которым происходит сравнивание.</param>
        /// <returns>true - если хэши равны, false - если хэши НЕ равны.</returns>
        private static bool EqualsHash(FileInfo file, string savedhash)
        {
            string hash;
            byte[] data;

            // FileShare.Read allows the check while other readers keep the file open.
            using (var fs = new FileStream(file.FullName, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                // The whole file goes into one array; the int cast limits this to files under 2
                // GB.
                data = new byte[file.Length];
                fs.Read(data, 0, (int)file.Length);
                fs.Close();
            }

            using (HashAlgorithm hashAlgo = new MD5CryptoServiceProvider())
            {
                byte[] outputdata = hashAlgo.ComputeHash(data);
                // Produces uppercase hex pairs joined by dashes, e.g. "0A-1B-...", so the stored
                // hash must use the same form.
                hash = BitConverter.ToString(outputdata);
            }

            // Ordinal, case-sensitive comparison; a lowercase or undashed stored hash never
            // matches.
            return hash == savedhash;
        }

        #endregion Methods 
    }

}
