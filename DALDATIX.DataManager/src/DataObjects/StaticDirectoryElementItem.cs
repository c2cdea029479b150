/*
 * Mutable directory entry implementing IStaticDirectoryElementItem; each property reads and writes
 * a private backing field. The three constructors set growing subsets of the fields. The first
 * sets nothing. The second sets four values but not the status. The third sets all five, including
 * status.
 */
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace DALDATIX.DataManager.DataObjects
{
    /// <summary>
    /// Элемент справочника
    /// </summary>
    internal class StaticDirectoryElementItem : IStaticDirectoryElementItem
    {
        #region Private Fields

        private int? id;
        private string shortName;
        private string name;
        private int? relationCode;
        /// <summary>
        /// Backs StatusActive. It stays null unless the five-argument constructor or the setter
        /// assigns it.
        /// </summary>
        private int? status;

        #endregion Private Fields

        #region IStaticDirectoryElementItem Members

        /// <summary>
        /// Идентификатор родительского справочника.
        /// -1 - описание отсутвует.
        /// </summary>
        public int? ID { get { return id; } set { id = value; } }

        /// <summary>
        /// Краткое наименование
        /// </summary>
        public string ShortName { get { return shortName; } set { shortName = value; } }

        /// <summary>
        /// Наименование
        /// </summary>
        public string Name { get { return name; } set { name = value; } }

        /// <summary>
        /// Код связного элемента
        /// </summary>
        public int? RelationCode { get { return relationCode; } set { relationCode = value; } }

        /// <summary>
        /// Статус активности
        /// </summary>
        public int? StatusActive { get { return status; } set { status = value; } }

        #endregion IStaticDirectoryElementItem Members

        #region Default Constructors

        public StaticDirectoryElementItem() { }

        /// <summary>
        /// Leaves status null, so items built with this overload report a null StatusActive rather
        /// than an active one.
        /// </summary>
        public StaticDirectoryElementItem(int? id, string name, string shortName, int? relationCode)
        {
            this.id = id;
            this.name = name;
            this.shortName = shortName;
            this.relationCode = relationCode;
        }

        public StaticDirectoryElementItem(int? id, string name, string shortName, int? relationCode, int? status)
        {
            this.id = id;
            this.name = name;
            this.shortName = shortName;
            this.relationCode = relationCode;
            this.status = status;
        }

        #endregion Default Constructors
    }
}
