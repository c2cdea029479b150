/*
 * Holds a source type's Name and Description as plain strings, implementing ISourceType, with no
 * validation or defaults.
 */
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace DALDATIX.DataManager.DataObjects
{
    /// <summary>
    /// Тип источника данных
    /// </summary>
    internal class SourceType : ISourceType
    {
        #region ISourceType Members

        public string Name { get; set; }

        public string Description { get; set; }

        #endregion ISourceType Members
    }
}
