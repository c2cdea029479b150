/*
 * Holds an integer Id and a Name for one message type, implementing ISlkMessageType. Id defaults
 * to zero when it is not set.
 */
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace DALDATIX.DataManager.DataObjects
{
    /// <summary>
    /// Тип сообщения
    /// </summary>
    internal class SlkMessageType : ISlkMessageType
    {
        #region ISlkMessageType Members

        public int Id { get; set; }

        public string Name { get; set; }

        #endregion ISlkMessageType Members
    }
}
