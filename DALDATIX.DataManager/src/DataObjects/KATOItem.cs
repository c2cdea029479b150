/*
 * Plain data holder behind IKATOItem: a parent ID, its own ID, a name and a flag for child
 * entries. The empty constructor leaves all of them at their defaults.
 */
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace DALDATIX.DataManager.DataObjects
{
    /// <summary>
    /// Структура для хранения информации из таблицы CDir.nsi.ACTUAL_KATO_REGION
    /// </summary>
    internal class KATOItem : IKATOItem
    {
        #region IKATOItem Members

        public int ParentID { get; set; }
        public int ID { get; set; }
        public string Name { get; set; }
        public bool HasChilds { get; set; }

        #endregion IKATOItem Members
        public KATOItem() { }
    }
}
