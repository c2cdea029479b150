/*
 * Holds one message stage: a nullable ID, the ID of its message type, a name and an enabled flag.
 */
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace DALDATIX.DataManager.DataObjects
{
    public class MessageStageItem : IMessageStageItem
    {
        public int? ID { get; set; }
        public int? MessageTypeID { get; set; }
        public string Name { get; set; }
        public bool? Enable { get; set; }
    }
}
