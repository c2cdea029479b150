/*
 * Base message model. It holds source, sender and recipient data, timestamps, a status string,
 * numeric WorkStage/WorkStatus values with a description, and the XML document with its version,
 * ID and original number. WorkStage and WorkStatus are longs, so they can be passed as the stage
 * and status arguments of MessageWorkflowValueUtils.ToState.
 */
using System;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace DALDATIX.Core.BL.Models
{
	public class Message
	{
		/// <summary>
		/// Уникальный идентификатор в БД
		/// </summary>
		public long ID { get; set; }
		public decimal? Version { get; set; }              
		public DateTime? Timestamp { get; set; }
		public long SourceCode { get; set; }               
		public string Source { get; set; }
		public string Sender { get; set; }                 
		public DateTime? SendDate { get; set; }
		public string Recipient { get; set; }
		public string RecipientFullName { get; set; }
		public string Status { get; set; }                 
		public long WorkStage { get; set; }
		public long WorkStatus { get; set; }
		public string WorkStageDescr { get; set; }
		public XDocument Document { get; set; }
		public string DocumentVersion { get; set; }
		public string DocumentID { get; set; }
		public long? OriginalNumber { get; set; }
	}

	/// <summary>
	/// Generic form that adds a typed Details payload. The concrete request and response messages
	/// derive from it with their own details class.
	/// </summary>
	public class Message<T> : Message
	{
		public T Details { get; set; }
	}
}
