/*
 * Holds one message type as a nullable ID and a name.
 */
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace DALDATIX.DataManager.DataObjects
{
    public class MessageTypeItem : IMessageTypeItem
    {
        public int? ID { get; set; }
        public string Name { get; set; }
    }
}
