/*
 * Named stage tied to a message type through MessageTypeID, with a nullable Enable flag.
 */
namespace DALDATIX.DataManager.Common.Interfaces.Objects
{
	public interface IMessageStageItem
	{
		int? ID { get; set; }
		int? MessageTypeID { get; set; }
		string Name { get; set; }
		bool? Enable { get; set; }
	}
}
