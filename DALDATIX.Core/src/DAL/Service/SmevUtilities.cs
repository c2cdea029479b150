using System;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using DALDATIX.Core.BL.Models;

namespace DALDATIX.Core.DAL.Service
{
	/// <summary>
	/// Builds a receipt model from receipt XML: the XML itself plus the receipt fields found as
	/// elements of the same name anywhere in it.
	/// </summary>
	public static class SmevUtilities
	{
		public static Receipt ConvertToReceipt(string xml)
		{
			var doc = XDocument.Parse(xml);
			Func<string, string> value = name => doc.Descendants().Where(e => e.Name.LocalName == name).Select(e => e.Value).FirstOrDefault();

			var receipt = new Receipt { Xml = xml, MessageType = value("MessageType"), Recipient = value("Recipient") };
			long number;
			if (long.TryParse(value("ParentID"), out number))
				receipt.ParentID = number;
			if (long.TryParse(value("Fm2FormID"), out number))
				receipt.Fm2FormID = number;
			DateTime timestamp;
			if (DateTime.TryParse(value("Timestamp"), CultureInfo.InvariantCulture, DateTimeStyles.None, out timestamp))
				receipt.Timestamp = timestamp;
			return receipt;
		}
	}
}
