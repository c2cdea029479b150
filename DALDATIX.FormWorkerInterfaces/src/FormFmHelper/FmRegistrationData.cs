/*
 * Converts a registration record between XML and the properties it inherits from RegistrationData.
 * It does this in three ways. ReadXml(XmlNode) asks for each value by its child element name from
 * a node that is already loaded. ReadXml(XmlReader) walks a forward-only reader one element at a
 * time. WriteXml emits one child element per property. The XmlReader path works only if elements
 * arrive in exactly the order WriteXml produces them, so those two methods must be changed
 * together whenever a field is added, removed or moved.
 */
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;
using DALDATIX.FormWorkerInterfaces.Helper.XmlHelper;
using DALDATIX.FormWorkerInterfaces.FormCbnHelper;

namespace DALDATIX.FormWorkerInterfaces.FormFmHelper 
{
	public class FmRegistrationData : RegistrationData,
		IXmlSerializable
	{
		/// <summary>
		/// Returning null is what IXmlSerializable expects; no schema is provided for this type.
		/// </summary>
		public System.Xml.Schema.XmlSchema GetSchema()
		{
			return null;
		}
 
		/// <summary>
		/// This overload is not part of IXmlSerializable; GeneralFmV3.ReadXml calls it with the
		/// RegistrationData node of a document it has already loaded, so this is the path used when
		/// the whole form is read.
		/// </summary>
		public void ReadXml(System.Xml.XmlNode node)
		{					
			Date = node.ReadNodeAsDateTime("Date", true);
			FirstName = node.ReadNodeAsString("FirstName");			
			IncomingNumber = node.ReadNodeAsString("IncomingNumber");			
			LastName = node.ReadNodeAsString("LastName");
			MiddleName = node.ReadNodeAsString("MiddleName");
			Name = node.ReadNodeAsString("Name");
			Number = node.ReadNodeAsDecimal("Number");
			OperReasonCode = node.ReadNodeAsInt("OperReasonCode");
			OrgCode = node.ReadNodeAsInt("OrgCode");
			ReasonCode = node.ReadNodeAsInt("ReasonCode");
			ReceiveDate = node.ReadNodeAsDateTime("ReceiveDate", true);
			RegArea = node.ReadNodeAsString("RegArea");
			RegAreaCode = node.ReadNodeAsInt("RegAreaCode");
			RegDistrictCode = node.ReadNodeAsInt("RegDistrictCode");
			RegCityCode = node.ReadNodeAsInt("RegCityCode");
			RegDate = node.ReadNodeAsDateTime("RegDate", true);
			RegDescription = node.ReadNodeAsString("RegDescription");
			RegStatus = node.ReadNodeAsInt("RegStatus");
			SfmCode = node.ReadNodeAsInt("SfmCode");
			SfmMainCode = node.ReadNodeAsString("SfmMainCode");
			SfmType = node.ReadNodeAsInt("SfmType");
			RegStatusNote = node.ReadNodeAsString("RegStatusNote");
			ListCount = node.ReadNodeAsInt("ListCount");
		}

		/// <summary>
		/// The serializer hands over the reader positioned on the wrapping element, and the first
		/// Read steps inside it; each IsStartElement call then moves past any whitespace to the
		/// next child before testing its name.
		/// </summary>
		public void ReadXml(System.Xml.XmlReader reader) 
		{
			//ищем первый элемент
			reader.Read();

			// The anonymous object carries the property's name and its current value to the
			// helper; that member name is the same as the element name WriteXml uses, so renaming
			// the property changes what the helper receives.
			Date = XmlSerializerHelper.ReadAsDateTime(new { Date }, reader);

			// IsStartElement tests only the current element, so a missing FirstName leaves the
			// reader where it is and stores an empty string, and the next check sees that same
			// element; an element that is present but out of order is treated as missing in the
			// same way.
			FirstName = reader.IsStartElement("FirstName") ? reader.ReadElementContentAsString() : string.Empty;

			IncomingNumber = reader.IsStartElement("IncomingNumber") ? reader.ReadElementContentAsString() : string.Empty;

			LastName = reader.IsStartElement("LastName") ? reader.ReadElementContentAsString() : string.Empty;

			MiddleName = reader.IsStartElement("MiddleName") ? reader.ReadElementContentAsString() : string.Empty;

			Name = reader.IsStartElement("Name") ? reader.ReadElementContentAsString() : string.Empty;
			
			Number = XmlSerializerHelper.ReadAsDecimal(new { Number }, reader);

			OperReasonCode = XmlSerializerHelper.ReadAsInt(new { OperReasonCode }, reader);

			OrgCode = XmlSerializerHelper.ReadAsInt(new { OrgCode }, reader);

			ReasonCode = XmlSerializerHelper.ReadAsInt(new { ReasonCode }, reader);

			ReceiveDate = XmlSerializerHelper.ReadAsDateTime(new { ReceiveDate }, reader);

			RegArea = reader.IsStartElement("RegArea") ? reader.ReadElementContentAsString() : string.Empty;

			RegAreaCode = XmlSerializerHelper.ReadAsInt(new { RegAreaCode }, reader);
			RegDistrictCode = XmlSerializerHelper.ReadAsInt(new { RegDistrictCode }, reader);
			RegCityCode = XmlSerializerHelper.ReadAsInt(new { RegCityCode }, reader);

			RegDate = XmlSerializerHelper.ReadAsDateTime(new { RegDate }, reader);

			RegDescription = reader.IsStartElement("RegDescription") ? reader.ReadElementContentAsString() : string.Empty;

			RegStatus = XmlSerializerHelper.ReadAsInt(new { RegStatus }, reader);

			SfmCode = XmlSerializerHelper.ReadAsInt(new { SfmCode }, reader);
			
			SfmMainCode = reader.IsStartElement("SfmMainCode") ? reader.ReadElementContentAsString() : string.Empty;

			SfmType = XmlSerializerHelper.ReadAsInt(new { SfmType }, reader);

			RegStatusNote = reader.IsStartElement("RegStatusNote") ? reader.ReadElementContentAsString() : string.Empty;

			ListCount = XmlSerializerHelper.ReadAsInt(new { ListCount }, reader);
		}
		
		public void WriteXml(System.Xml.XmlWriter writer)
		{
			// Elements are written in exactly the order ReadXml(XmlReader) consumes them, and
			// reordering here without changing that method breaks it; the enclosing element is
			// opened and closed by the caller, as GeneralFmV3.WriteXml does around this call.
			XmlSerializerHelper.Write("Date", Date, writer);
			XmlSerializerHelper.Write("FirstName", FirstName, writer);
			XmlSerializerHelper.Write("IncomingNumber", IncomingNumber, writer);
			XmlSerializerHelper.Write("LastName", LastName, writer);
			XmlSerializerHelper.Write("MiddleName", MiddleName, writer);
			XmlSerializerHelper.Write("Name", Name, writer);
			XmlSerializerHelper.Write("Number", Number, writer);
			XmlSerializerHelper.Write("OperReasonCode", OperReasonCode, writer);
			XmlSerializerHelper.Write("OrgCode", OrgCode, writer);
			XmlSerializerHelper.Write("ReasonCode", ReasonCode, writer);
			XmlSerializerHelper.Write("ReceiveDate", ReceiveDate, writer);
			XmlSerializerHelper.Write("RegArea", RegArea, writer);
			XmlSerializerHelper.Write("RegAreaCode", RegAreaCode, writer);
			XmlSerializerHelper.Write("RegDistrictCode", RegDistrictCode, writer);
			XmlSerializerHelper.Write("RegCityCode", RegCityCode, writer);
			XmlSerializerHelper.Write("RegDate", RegDate, writer);			
			XmlSerializerHelper.Write("RegDescription", RegDescription, writer);
			XmlSerializerHelper.Write("RegStatus", RegStatus, writer);
			XmlSerializerHelper.Write("SfmCode", SfmCode, writer);
			XmlSerializerHelper.Write("SfmMainCode", SfmMainCode, writer);
			XmlSerializerHelper.Write("SfmType", SfmType, writer);
			XmlSerializerHelper.Write("RegStatusNote", RegStatusNote, writer);
			XmlSerializerHelper.Write("ListCount", ListCount, writer);
		}
	}
}
