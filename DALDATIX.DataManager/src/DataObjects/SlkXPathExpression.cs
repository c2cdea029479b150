/*
 * Describes one logical expression option: an integer Id, a display Name and an optional data type
 * code that stays null when not set.
 */
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace DALDATIX.DataManager.DataObjects
{
    /// <summary>
    /// Логическое выражение
    /// </summary>
    internal class SlkXPathExpression : ISlkXPathExpression
    {
        #region ISlkXPathExpression Members

        public int Id { get; set; }

        public string Name { get; set; }

        public int? DataType { get; set; }

        #endregion ISlkXPathExpression Members
    }
}
