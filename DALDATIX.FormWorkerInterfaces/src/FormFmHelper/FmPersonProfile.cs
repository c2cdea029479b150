/*
 * Adds an AdditionalAcData block to PersonProfile and serializes the profile's contact,
 * organisation and identifier fields to XML by hand. WriteXml writes only the child elements; the
 * caller writes the enclosing profile element. There are two read paths. ReadXml(XmlNode) looks up
 * each child by name, so element order does not matter. ReadXml(XmlReader) walks the stream once
 * and so expects the exact element order WriteXml produces. The city element is named
 * OrganisationCity in XML on every path, while the property is OrganisationSity.
 */
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using DALDATIX.FormWorkerInterfaces.FormCbnHelper;
using DALDATIX.FormWorkerInterfaces.Helper.XmlHelper;

namespace DALDATIX.FormWorkerInterfaces.FormFmHelper
{
    public class FmPersonProfile : PersonProfile, IXmlSerializable
    {
        /// <summary>
        /// Gives a new profile a non-null AdditionalAcData, because WriteXml dereferences it
        /// without a check.
        /// </summary>
        public FmPersonProfile()
        {
            AdditionalAcData = new AdditionalAcData();
        }


        public AdditionalAcData AdditionalAcData { get; set; }

        /// <summary>
        /// Returns null, which IXmlSerializable allows when no schema is supplied.
        /// </summary>
        public XmlSchema GetSchema()
        {
            return null;
        }

        /// <summary>
        /// Reads from a DOM node, where each field is found by its child element name. A missing
        /// AdditionalAcData element keeps the current instance, either the constructor's empty one
        /// or earlier data.
        /// </summary>
        public void ReadXml(XmlNode node)
        {
            FirstName = XmlSerializerHelper.ReadNodeAsString(node, "FirstName");
            SecondName = XmlSerializerHelper.ReadNodeAsString(node, "SecondName");
            MiddleName = XmlSerializerHelper.ReadNodeAsString(node, "MiddleName");
            JobName = XmlSerializerHelper.ReadNodeAsString(node, "JobName");
            Phone = XmlSerializerHelper.ReadNodeAsString(node, "Phone");
            Email = XmlSerializerHelper.ReadNodeAsString(node, "Email");
            OrganisationCode = XmlSerializerHelper.ReadNodeAsInt(node, "OrganisationCode");
            Organisation = XmlSerializerHelper.ReadNodeAsString(node, "Organisation");
            OrganisationArea = XmlSerializerHelper.ReadNodeAsString(node, "OrganisationArea");
            OrganisationSity = XmlSerializerHelper.ReadNodeAsString(node, "OrganisationCity");
            OrganisationDistrict = XmlSerializerHelper.ReadNodeAsString(node, "OrganisationDistrict");
            OrganisationStreet = XmlSerializerHelper.ReadNodeAsString(node, "OrganisationStreet");
            OrganisationHouse = XmlSerializerHelper.ReadNodeAsString(node, "OrganisationHouse");
            OrganisationOffice = XmlSerializerHelper.ReadNodeAsString(node, "OrganisationOffice");
            OrganisationPostalIndex = XmlSerializerHelper.ReadNodeAsString(node, "OrganisationPostalIndex");
            RNN = XmlSerializerHelper.ReadNodeAsString(node, "RNN");
            IINBIN = XmlSerializerHelper.ReadNodeAsString(node, "IINBIN");
            // The XmlNode indexer returns the first child element with this name, or null.
            var info = node["AdditionalAcData"];
            if (info != null)
            {
                // A fresh instance is created so no values from an earlier read survive.
                AdditionalAcData = new AdditionalAcData();
                AdditionalAcData.ReadXml(info);
            }
        }

        /// <summary>
        /// Each IsStartElement call skips whitespace and tests the next element's name. An absent
        /// or out-of-order field becomes an empty string and leaves the reader where it was. For
        /// example, if Phone is missing, Phone is set to "" and the Email test runs at the same
        /// position.
        /// </summary>
        public void ReadXml(XmlReader reader)
        {
            // Steps off the profile's own start tag onto its first child.
            reader.Read();
            FirstName = reader.IsStartElement("FirstName") ? reader.ReadElementContentAsString() : string.Empty;
            SecondName = reader.IsStartElement("SecondName") ? reader.ReadElementContentAsString() : string.Empty;
            MiddleName = reader.IsStartElement("MiddleName") ? reader.ReadElementContentAsString() : string.Empty;
            JobName = reader.IsStartElement("JobName") ? reader.ReadElementContentAsString() : string.Empty;
            Phone = reader.IsStartElement("Phone") ? reader.ReadElementContentAsString() : string.Empty;
            Email = reader.IsStartElement("Email") ? reader.ReadElementContentAsString() : string.Empty;
            OrganisationCode = XmlSerializerHelper.ReadAsInt(new { OrganisationCode }, reader);
            Organisation = reader.IsStartElement("Organisation") ? reader.ReadElementContentAsString() : string.Empty;
            OrganisationArea = reader.IsStartElement("OrganisationArea") ? reader.ReadElementContentAsString() : string.Empty;
            OrganisationSity = reader.IsStartElement("OrganisationCity") ? reader.ReadElementContentAsString() : string.Empty;
            OrganisationDistrict = reader.IsStartElement("OrganisationDistrict") ? reader.ReadElementContentAsString() : string.Empty;
            OrganisationStreet = reader.IsStartElement("OrganisationStreet") ? reader.ReadElementContentAsString() : string.Empty;
            OrganisationHouse = reader.IsStartElement("OrganisationHouse") ? reader.ReadElementContentAsString() : string.Empty;
            OrganisationOffice = reader.IsStartElement("OrganisationOffice") ? reader.ReadElementContentAsString() : string.Empty;
            OrganisationPostalIndex = reader.IsStartElement("OrganisationPostalIndex") ? reader.ReadElementContentAsString() : string.Empty;
            RNN = reader.IsStartElement("RNN") ? reader.ReadElementContentAsString() : string.Empty;
            IINBIN = reader.IsStartElement("IINBIN") ? reader.ReadElementContentAsString() : string.Empty;
            // The block is read only when it is the next element; otherwise the previous
            // AdditionalAcData stays.
            if (reader.IsStartElement("AdditionalAcData"))
            {
                AdditionalAcData = new AdditionalAcData();
                AdditionalAcData.ReadXml(reader);
            }

            // Consumes the profile's closing tag so the caller's reader continues after this
            // profile.
            if (reader.NodeType == XmlNodeType.EndElement)
            {
                reader.ReadEndElement();
            }
        }

        /// <summary>
        /// Writes the fields in the same order the streaming ReadXml consumes them, so reordering
        /// here means reordering there too.
        /// </summary>
        public void WriteXml(XmlWriter writer)
        {
            writer.WriteElementString("FirstName", FirstName);
            writer.WriteElementString("SecondName", SecondName);
            writer.WriteElementString("MiddleName", MiddleName);
            writer.WriteElementString("JobName", JobName);
            writer.WriteElementString("Phone", Phone);
            writer.WriteElementString("Email", Email);

            XmlSerializerHelper.Write("OrganisationCode", OrganisationCode, writer);
            writer.WriteElementString("Organisation", Organisation);
            writer.WriteElementString("OrganisationArea", OrganisationArea);
            writer.WriteElementString("OrganisationCity", OrganisationSity);
            writer.WriteElementString("OrganisationDistrict", OrganisationDistrict);
            writer.WriteElementString("OrganisationStreet", OrganisationStreet);
            writer.WriteElementString("OrganisationHouse", OrganisationHouse);
            writer.WriteElementString("OrganisationOffice", OrganisationOffice);
            writer.WriteElementString("OrganisationPostalIndex", OrganisationPostalIndex);
            writer.WriteElementString("RNN", RNN);
            writer.WriteElementString("IINBIN", IINBIN);
            // The wrapper element is written here, so AdditionalAcData.WriteXml only writes its
            // contents. AdditionalAcData must be non-null at this point.
            writer.WriteStartElement("AdditionalAcData");
            AdditionalAcData.WriteXml(writer);
            writer.WriteEndElement();
        }
    }
}
