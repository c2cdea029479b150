using System.Linq;
using System.Xml;
using DALDATIX.Core.DAL.EF;

namespace DALDATIX.Core.DAL
{
	/// <summary>
	/// Reading of stored message XML through an open context.
	/// </summary>
	internal static class DBHelper
	{
		/// <summary>
		/// Returns the XML stored for the message, or null when the message has none.
		/// </summary>
		public static XmlDocument GetXMLDocumentByID(long messageID, FM2MessagesContext ctx)
		{
			var xml = (from x in ctx.MESS_OFM_XML where x.MESS_OFM_ID == messageID select x.MESS_XML).SingleOrDefault();
			if (string.IsNullOrEmpty(xml))
				return null;

			var doc = new XmlDocument();
			doc.LoadXml(xml);
			return doc;
		}
	}
}
