using System;
using System.Collections.Generic;
using System.Linq;

namespace DALDATIX.Core.Common.BL.Models
{
    public class FM1Revision
    {
        #region Инициалищация классов

        /// <summary>
        /// The dictionary is keyed by data code and kept by reference, not copied.
        /// </summary>
        public FM1Revision(Dictionary<long, Directory> directories)
        {
            this._directories = directories;
        }

        #endregion Инициалищация классов

        #region Атрибуты класса FM1Revision

        /// <summary>
        /// идентификатор ревизии.
        /// </summary>
        public Guid ID { get; set; }
        /// <summary>
        /// Регистрационный номер версии формы 1.
        /// </summary>
        public int FM1Version { get; set; }
        /// <summary>
        /// Дата cтартa действия ревизии.
        /// </summary>
        public DateTime StartDate { get; set; }
        /// <summary>
        /// Дата окончания действия ревизии.
        /// </summary>
        public DateTime? EndDate { get; set; }

        #endregion Атрибуты класса FM1Revision

        #region Методы класса FM1Revision

        /// <summary>
        /// получение информации о справочнике по коду сведений
        /// </summary>
        /// <param name="datacode">код сведения</param>
        /// <returns>справочник</returns>
        public Directory GetDirectory(long datacode)
        {
            // Returns null for an unknown data code or when no dictionary was supplied.
            if (this._directories != null && this._directories.ContainsKey(datacode))
                return this._directories[datacode];

            return null;
        }

        public List<Directory> GetAllDirectory()
        {
            // Throws when the revision was created with a null dictionary.
            return this._directories.Values.ToList();
        }

        #region в целом для unit-тестов

        /// <summary>
        /// Поиск является ли передаваемый объект содержимым или нет.
        /// </summary>
        /// <param name="obj">объект</param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            // Revisions are equal by ID alone; dates, version and directories are ignored.
            var revision = obj as FM1Revision;
            if (revision != null)
                return this.ID == revision.ID;
            return false;
        }

        #endregion в целом для unit-тестов

        #endregion Методы класса FM1Revision

        #region Переменные класса FM1Revision

        /// <summary>
        /// Коллекция справочников.
        /// </summary>
        readonly Dictionary<long, Directory> _directories; 

        #endregion Переменные класса FM1Revision
    }
}
