/*
 * Standalone holder for one condition's parameter, expression and expression type codes, all
 * nullable. The start and end values are stored as strings without parsing.
 */
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace DALDATIX.DataManager.DataObjects
{
    /// <summary>
    /// Условие формирования сообщения
    /// </summary>
    internal class SlkXPath : ISlkXPath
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
