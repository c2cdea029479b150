/*
 * Extends SlkShort with the same five condition properties that SlkXPath declares: nullable
 * parameter, expression and expression type codes, plus start and end values held as strings.
 */
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace DALDATIX.DataManager.DataObjects
{
    /// <summary>
    /// Условие формирования сообщения
    /// </summary>
    internal class Slk : SlkShort, ISlk
    {
        #region ISlkXPath Members

        public int? Param { get; set; }

        public int? Expression { get; set; }

        public int? ExpressionType { get; set; }

        public string ValueStart { get; set; }

        public string ValueEnd { get; set; }

        #endregion ISlkXPath Members
    }
}
