/*
 * Extends PersonProfile with six optional address IDs and an AdditionalAcData child, and moves the
 * whole profile, inherited fields included, to and from XML. WriteXml writes flat child elements
 * in a fixed order. Each of the six address parts becomes one element whose Code attribute holds
 * the ID and whose text holds the name. ReadXml(XmlNode) finds elements by name.
 * ReadXml(XmlReader) must meet them in write order, and each name check skips a missing element
 * without moving the reader. The two readers also differ on bad codes: the DOM read ignores them,
 * while the streaming read throws.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using DALDATIX.FormWorkerInterfaces.FormCbnHelper;
using DALDATIX.FormWorkerInterfaces.Helper.XmlHelper;


namespace DALDATIX.FormWorkerInterfaces.FormFmHelper
{
    public class FmV3PersonProfile : PersonProfile, IXmlSerializable
    {
        #region Constructors

        /// <summary>
        /// Creating the child here means WriteXml can call it without a null check, unless a caller
        /// later assigns null.
        /// </summary>
        public FmV3PersonProfile()
        {
            AdditionalAcData = new AdditionalAcData();
        }

        #endregion
        
        #region Properties
        public AdditionalAcData AdditionalAcData { get; set; }

        /// <summary>
        /// Each of the six IDs is filled from the Code attribute of the matching address element
        /// and written back there by WriteXml.
        /// </summary>
        public int? OrganisationAreaId { get; set; }

        public int? OrganisationDistrictId { get; set; }

        /// <summary>
        /// Paired with the OrganisationCity element and the inherited OrganisationSity text.
        /// </summary>
        public int? OrganisationSityId { get; set; }

        public int? OrganisationStreetId { get; set; }

        public int? OrganisationHouseId { get; set; }

        public int? OrganisationOfficeId { get; set; }

        #endregion

        #region Implements interface IXmlSerializable

        public XmlSchema GetSchema()
        {
            return null;
        }

        /// <summary>
        /// DOM counterpart of the streaming reader. An element that is absent leaves both its ID
        /// and its text unchanged, so values already on the object survive.
        /// </summary>
        public void ReadXml(XmlNode node)
        {
            FirstName = XmlSerializerHelper.ReadNodeAsString(node, "FirstName");
            SecondName = XmlSerializerHelper.ReadNodeAsString(node, "SecondName");
            MiddleName = XmlSerializerHelper.ReadNodeAsString(node, "MiddleName");

            HeadName = XmlSerializerHelper.ReadNodeAsString(node, "HeadName");
            HeadSurname = XmlSerializerHelper.ReadNodeAsString(node, "HeadSurname");
            HeadMidleName = XmlSerializerHelper.ReadNodeAsString(node, "HeadMidleName");
            JobName = XmlSerializerHelper.ReadNodeAsString(node, "JobName");
            Phone = XmlSerializerHelper.ReadNodeAsString(node, "Phone");
            Email = XmlSerializerHelper.ReadNodeAsString(node, "Email");

            OrganisationCode = XmlSerializerHelper.ReadNodeAsInt(node, "OrganisationCode");
            OrganisationOPF = XmlSerializerHelper.ReadNodeAsInt(node, "OrganisationOPF");
            Organisation = XmlSerializerHelper.ReadNodeAsString(node, "Organisation");

            // XmlNode's string indexer returns the first child element with that name, or null.
            var organisationAreaNode = node["OrganisationArea"];
            if (organisationAreaNode != null)
            {
                if (organisationAreaNode.Attributes.Count > 0)
                {
                    var attribute = organisationAreaNode.Attributes["Code"];
                    if (attribute != null)
                    {
                        int code;
                        // A Code that is non-numeric or empty leaves the ID as it was. For
                        // example, Code="" written for a null ID keeps null on a fresh object.
                        if (int.TryParse(attribute.Value, out code))
                        {
                            OrganisationAreaId = code;
                        }
                    }
                }
                // The area text is read whether or not the code parsed.
                OrganisationArea = XmlSerializerHelper.ReadNodeAsString(node, "OrganisationArea");
            }

            var organisationCityNode = node["OrganisationCity"];
            if (organisationCityNode != null)
            {
                if (organisationCityNode.Attributes.Count > 0)
                {
                    var attribute = organisationCityNode.Attributes["Code"];
                    if (attribute != null)
                    {
                        int code;

                        if (int.TryParse(attribute.Value, out code))
                        {
                            OrganisationSityId = code;
                        }
                    }
                }
                // The OrganisationCity element feeds the inherited OrganisationSity property.
                OrganisationSity = XmlSerializerHelper.ReadNodeAsString(node, "OrganisationCity");
            }

            var organisationDistrictNode = node["OrganisationDistrict"];
            if (organisationDistrictNode != null)
            {
                if (organisationDistrictNode.Attributes.Count > 0)
                {
                    var attribute = organisationDistrictNode.Attributes["Code"];
                    if (attribute != null)
                    {
                        int code;
                        if (int.TryParse(attribute.Value, out code))
                        {
                            // Same rule as the area: an unparsable Code leaves the district ID
                            // untouched.
                            OrganisationDistrictId = code;
                        }
                    }
                }
                OrganisationDistrict = XmlSerializerHelper.ReadNodeAsString(node, "OrganisationDistrict");
            }

            var organisationStreetNode = node["OrganisationStreet"];
            if (organisationStreetNode != null)
            {
                if (organisationStreetNode.Attributes.Count > 0)
                {
                    var attribute = organisationStreetNode.Attributes["Code"];
                    if (attribute != null)
                    {
                        int code;

                        if (int.TryParse(attribute.Value, out code))
                        {
                            OrganisationStreetId = code;
                        }
                    }
                }
                // Street, house and office below follow the same pattern, each reading its text
                // even when the Code attribute is missing.
                OrganisationStreet = XmlSerializerHelper.ReadNodeAsString(node, "OrganisationStreet");
            }

            var organisationHouseNode = node["OrganisationHouse"];
            if (organisationHouseNode != null)
            {
                if (organisationHouseNode.Attributes.Count > 0)
                {
                    var attribute = organisationHouseNode.Attributes["Code"];
                    if (attribute != null)
                    {
                        int code;

                        if (int.TryParse(attribute.Value, out code))
                        {
                            OrganisationHouseId = code;
                        }
                    }
                }
                OrganisationHouse = XmlSerializerHelper.ReadNodeAsString(node, "OrganisationHouse");
            }

            var organisationOfficeNode = node["OrganisationOffice"];
            if (organisationOfficeNode != null)
            {
                if (organisationOfficeNode.Attributes.Count > 0)
                {
                    var attribute = organisationOfficeNode.Attributes["Code"];
                    if (attribute != null)
                    {
                        int code;

                        if (int.TryParse(attribute.Value, out code))
                        {
                            OrganisationOfficeId = code;
                        }
                    }
                }

                OrganisationOffice = XmlSerializerHelper.ReadNodeAsString(node, "OrganisationOffice");
            }

            OrganisationPostalIndex = XmlSerializerHelper.ReadNodeAsString(node, "OrganisationPostalIndex");

            RNN = XmlSerializerHelper.ReadNodeAsString(node, "RNN");
            IINBIN = XmlSerializerHelper.ReadNodeAsString(node, "IINBIN");

            // The child is replaced only when its element exists; otherwise the instance from the
            // constructor, or one set earlier, stays.
            var idNode = node["AdditionalAcData"];

            if (idNode != null)
            {
                AdditionalAcData = new AdditionalAcData();
                AdditionalAcData.ReadXml(idNode);
            }
        }

        /// <summary>
        /// Steps past the wrapper start tag written by the caller. Every following check then tests
        /// the element the reader sits on, in the order WriteXml writes them.
        /// </summary>
        public void ReadXml(XmlReader reader)
        {
            reader.Read();

            // A missing string element yields an empty string and leaves the reader in place, so
            // the next name check sees the same element.
            FirstName = reader.IsStartElement("FirstName")
                            ? reader.ReadElementContentAsString()
                            : string.Empty;
            SecondName = reader.IsStartElement("SecondName")
                             ? reader.ReadElementContentAsString()
                             : string.Empty;
            MiddleName = reader.IsStartElement("MiddleName")
                             ? reader.ReadElementContentAsString()
                             : string.Empty;

            HeadName = reader.IsStartElement("HeadName")
                           ? reader.ReadElementContentAsString()
                           : string.Empty;
            HeadSurname = reader.IsStartElement("HeadSurname")
                              ? reader.ReadElementContentAsString()
                              : string.Empty;
            HeadMidleName = reader.IsStartElement("HeadMidleName")
                                ? reader.ReadElementContentAsString()
                                : string.Empty;
            JobName = reader.IsStartElement("JobName")
                          ? reader.ReadElementContentAsString()
                          : string.Empty;
            Phone = reader.IsStartElement("Phone")
                        ? reader.ReadElementContentAsString()
                        : string.Empty;
            Email = reader.IsStartElement("Email")
                        ? reader.ReadElementContentAsString()
                        : string.Empty;
            // The anonymous object's member name matches the element name that WriteXml uses for
            // this value.
            OrganisationCode = XmlSerializerHelper.ReadAsInt(new { OrganisationCode }, reader);
            Organisation = reader.IsStartElement("Organisation")
                               ? reader.ReadElementContentAsString()
                               : string.Empty;
            // Organisation sits between OrganisationCode and OrganisationOPF here, matching
            // WriteXml. The DOM reader's different order does not matter, because it looks
            // elements up by name.
            OrganisationOPF = XmlSerializerHelper.ReadAsInt(new { OrganisationOPF }, reader);



            // All four steps must succeed: the element is current, it has attributes, the reader
            // moves onto Code, and then onto that attribute's text node. If the element is missing
            // or has no Code attribute, the whole block is skipped and the reader is not advanced.
            if (reader.IsStartElement("OrganisationArea") && reader.HasAttributes
                && reader.MoveToAttribute("Code") && reader.ReadAttributeValue())
            {
                // On the attribute's text node this returns the raw Code text.
                var orgAreaCode = reader.ReadContentAsString();
                // Unlike the DOM read, a non-numeric Code throws a FormatException here. An empty
                // Code, which WriteXml produces for a null Id, is read back as null.
                OrganisationAreaId = string.IsNullOrEmpty(orgAreaCode) ? (int?)null : Convert.ToInt32(orgAreaCode);
                // Returns from the attribute to its owning element. ReadElementContentAsString
                // then takes the text and moves past the element's end.
                if (reader.MoveToElement())
                {
                    OrganisationArea = reader.ReadElementContentAsString();
                }
                // If the reader still rests on an OrganisationArea start or end tag after the
                // read, one extra Read steps past it.
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.EndElement)
                {
                    if (reader.Name == "OrganisationArea")
                    {
                        reader.Read();
                    }
                }
            }
            // Same pattern for the city. Its text lands in OrganisationSity and its code in
            // OrganisationSityId.
            if (reader.IsStartElement("OrganisationCity") && reader.HasAttributes && reader.MoveToAttribute("Code")
                && reader.ReadAttributeValue())
            {
                var organisationSityCode = reader.ReadContentAsString();
                // An empty Code, as written for a null ID, gives null; a non-numeric Code throws
                // FormatException.
                OrganisationSityId = string.IsNullOrEmpty(organisationSityCode) ? (int?)null : Convert.ToInt32(organisationSityCode);
                if (reader.MoveToElement())
                {
                    OrganisationSity = reader.ReadElementContentAsString();
                }
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.EndElement)
                {
                    if (reader.Name == "OrganisationCity")
                    {
                        reader.Read();
                    }
                }
            }

            // District is read third, matching its place in WriteXml; reading it out of order
            // would skip it.
            if (reader.IsStartElement("OrganisationDistrict") && reader.HasAttributes
                && reader.MoveToAttribute("Code") && reader.ReadAttributeValue())
            {
                var orgDistrictCode = reader.ReadContentAsString();
                OrganisationDistrictId = string.IsNullOrEmpty(orgDistrictCode) ? (int?)null : Convert.ToInt32(orgDistrictCode);
                if (reader.MoveToElement())
                {
                    OrganisationDistrict = reader.ReadElementContentAsString();
                }
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.EndElement)
                {
                    if (reader.Name == "OrganisationDistrict")
                    {
                        reader.Read();
                    }
                }
            }
            // Street block: same attribute-then-text sequence; a missing Code attribute leaves
            // street, house and office all unread.
            if (reader.IsStartElement("OrganisationStreet") && reader.HasAttributes
                && reader.MoveToAttribute("Code") && reader.ReadAttributeValue())
            {
                var organisationStreetCode = reader.ReadContentAsString();
                OrganisationStreetId = string.IsNullOrEmpty(organisationStreetCode) ? (int?)null : Convert.ToInt32(organisationStreetCode);
                if (reader.MoveToElement())
                {
                    OrganisationStreet = reader.ReadElementContentAsString();
                }
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.EndElement)
                {
                    if (reader.Name == "OrganisationStreet")
                    {
                        reader.Read();
                    }
                }
            }

            // House block, same rules as the blocks above.
            if (reader.IsStartElement("OrganisationHouse") && reader.HasAttributes
                && reader.MoveToAttribute("Code") && reader.ReadAttributeValue())
            {
                var organisationHouseCode = reader.ReadContentAsString();
                OrganisationHouseId = string.IsNullOrEmpty(organisationHouseCode) ? (int?)null : Convert.ToInt32(organisationHouseCode);
                if (reader.MoveToElement())
                {
                    OrganisationHouse = reader.ReadElementContentAsString();
                }
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.EndElement)
                {
                    if (reader.Name == "OrganisationHouse")
                    {
                        reader.Read();
                    }
                }
            }

            // Office block, the last of the six attributed address elements.
            if (reader.IsStartElement("OrganisationOffice") && reader.HasAttributes
                && reader.MoveToAttribute("Code") && reader.ReadAttributeValue())
            {
                var organisationOfficeCode = reader.ReadContentAsString();
                OrganisationOfficeId = string.IsNullOrEmpty(organisationOfficeCode) ? (int?)null : Convert.ToInt32(organisationOfficeCode);
                if (reader.MoveToElement())
                {
                    OrganisationOffice = reader.ReadElementContentAsString();
                }
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.EndElement)
                {
                    if (reader.Name == "OrganisationOffice")
                    {
                        reader.Read();
                    }
                }
            }

            // These three plain elements follow the address elements and become empty strings when
            // absent.
            OrganisationPostalIndex = reader.IsStartElement("OrganisationPostalIndex")
                                          ? reader.ReadElementContentAsString()
                                          : string.Empty;
            RNN = reader.IsStartElement("RNN")
                      ? reader.ReadElementContentAsString()
                      : string.Empty;
            IINBIN = reader.IsStartElement("IINBIN")
                         ? reader.ReadElementContentAsString()
                         : string.Empty;

            // The child reads its own element. The end-tag check below works only if that read
            // leaves the reader on the wrapper's end tag.
            if (reader.IsStartElement("AdditionalAcData"))
            {
                AdditionalAcData = new AdditionalAcData();
                
                AdditionalAcData.ReadXml(reader);
            }

            // The wrapper end tag is consumed only when the reader is on an end tag. Otherwise the
            // method returns without throwing and leaves the reader where it is.
            if (reader.NodeType == XmlNodeType.EndElement)
            {
                reader.ReadEndElement();
            }
        }

        /// <summary>
        /// Writes only child elements, the caller writes the wrapper. This order is the one the
        /// streaming reader depends on.
        /// </summary>
        public void WriteXml(XmlWriter writer)
        {
            writer.WriteElementString("FirstName", FirstName);
            writer.WriteElementString("SecondName", SecondName);
            writer.WriteElementString("MiddleName", MiddleName);

            writer.WriteElementString("HeadName", HeadName);
            writer.WriteElementString("HeadSurname", HeadSurname);
            writer.WriteElementString("HeadMidleName", HeadMidleName);
            writer.WriteElementString("JobName", JobName);
            writer.WriteElementString("Phone", Phone);
            writer.WriteElementString("Email", Email);
            
            // The helper writes the nullable integers, while plain strings go through
            // WriteElementString.
            XmlSerializerHelper.Write("OrganisationCode", OrganisationCode, writer);
            writer.WriteElementString("Organisation", Organisation);
            XmlSerializerHelper.Write("OrganisationOPF", OrganisationOPF, writer);

            writer.WriteStartElement("OrganisationArea");
            // For a null ID, Nullable<int>.ToString() returns an empty string, so Code="" is
            // written. The streaming reader turns that back into null; the DOM reader leaves the
            // ID unchanged.
            writer.WriteAttributeString("Code", OrganisationAreaId.ToString());
            writer.WriteString(OrganisationArea);
            writer.WriteEndElement();

            // The element is named OrganisationCity but carries the OrganisationSity values.
            writer.WriteStartElement("OrganisationCity");
            writer.WriteAttributeString("Code", OrganisationSityId.ToString());
            writer.WriteString(OrganisationSity);
            writer.WriteEndElement();


            writer.WriteStartElement("OrganisationDistrict");
            writer.WriteAttributeString("Code", OrganisationDistrictId.ToString());
            writer.WriteString(OrganisationDistrict);
            writer.WriteEndElement();

            writer.WriteStartElement("OrganisationStreet");
            writer.WriteAttributeString("Code", OrganisationStreetId.ToString());
            writer.WriteString(OrganisationStreet);
            writer.WriteEndElement();

            writer.WriteStartElement("OrganisationHouse");
            writer.WriteAttributeString("Code", OrganisationHouseId.ToString());
            writer.WriteString(OrganisationHouse);
            writer.WriteEndElement();

            // The last attributed element; the streaming reader expects OrganisationPostalIndex
            // right after it.
            writer.WriteStartElement("OrganisationOffice");
            writer.WriteAttributeString("Code", OrganisationOfficeId.ToString());
            writer.WriteString(OrganisationOffice);
            writer.WriteEndElement();

            // The postal index, RNN and IINBIN are plain text elements, read back in this same
            // order.
            writer.WriteElementString("OrganisationPostalIndex", OrganisationPostalIndex);

            writer.WriteElementString("RNN", RNN);
            writer.WriteElementString("IINBIN", IINBIN);

            // This method writes the child's wrapper and the child writes its content. A null
            // AdditionalAcData throws NullReferenceException here.
            writer.WriteStartElement("AdditionalAcData");
            AdditionalAcData.WriteXml(writer);
            writer.WriteEndElement();
        }

        #endregion
        
    }
}
