using DALDATIX.DataManager.Common.Interfaces.Objects;
using System;

namespace DALDATIX.DataManager.DataObjects
{
    /// <summary>
    /// Структура для хранения информации для формирования дерева тестовых утверждений (T_TREE_CHILDS)
    /// </summary>
    internal class TreeChilds : ITreeChilds
    {
        #region ITreeChilds Members

        public long ParentId { get; set; }

        public long ChildId { get; set; }

        public string Value { get; set; }

        public DateTime? Date { get; set; }

        /// <summary>
        /// Not nullable, so a node that is not set reads position 0.
        /// </summary>
        public int Position { get; set; }

        #endregion ITreeChilds Members
    }
}
