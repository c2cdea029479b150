/*
 * Base data for a condition: its Id, the MessageId it belongs to, a parameter type, a description
 * and a status flag. Slk inherits all of these.
 */
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace DALDATIX.DataManager.DataObjects
{
    /// <summary>
    /// Основная информации условий
    /// </summary>
    internal class SlkShort : ISlkShort
    {
        #region ISlkShort Members

        public int Id { get; set; }

        public int MessageId { get; set; }

        public int ParamType { get; set; }

        public string Description { get; set; }

        public bool Status { get; set; }

        #endregion ISlkShort Members
    }
}
