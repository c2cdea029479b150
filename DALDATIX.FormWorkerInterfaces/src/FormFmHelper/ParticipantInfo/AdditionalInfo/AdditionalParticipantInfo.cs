/*
 * Holds three participant-detail blocks (Ur, Ac and Ip) plus a Type that picks the active one.
 * Only the block matching Type is written and read. WriteXml emits the type element first, then
 * the matching block wrapped in its AdditionalInformation element. Both ReadXml paths first read
 * the type and then only the block it names. The streaming path finishes by skipping whatever is
 * left inside its wrapper element. ClearFields resets every block except the one Type selects.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using DALDATIX.FormWorkerInterfaces.FormCbnHelper.Enums;

namespace DALDATIX.FormWorkerInterfaces.FormFmHelper.ParticipantInfo.AdditionalInfo
{
    public class AdditionalParticipantInfo : IXmlSerializable
    {
        /// <summary>
        /// Creates all three blocks up front so ClearFields, the read paths and WriteXml can
        /// dereference any of them without null checks.
        /// </summary>
        public AdditionalParticipantInfo()
        {
            Type = FmPersonType.Empty;
            InfoUr = new AdditionalUr();
            InfoAc = new AdditionalAc();
            InfoIp = new AdditionalIp();
        }

        public FmPersonType Type { get; set; }

        public AdditionalUr InfoUr { get; set; }

        public AdditionalAc InfoAc { get; set; }

        public AdditionalIp InfoIp { get; set; }

        /// <summary>
        /// Empties every block that does not match Type and leaves the active block untouched.
        /// Empty clears all three. A Type value with no case changes nothing.
        /// </summary>
        public void ClearFields()
        {
            switch (Type)
            {
                case FmPersonType.Ac:

                    InfoIp.ClearProperty();
                    InfoUr.ClearProperty();
                    break;
                case FmPersonType.Ip:

                    InfoUr.ClearProperty();
                    InfoAc.ClearProperty();
                    break;
                case FmPersonType.Ur:

                    InfoAc.ClearProperty();
                    InfoIp.ClearProperty();
                    break;
                case FmPersonType.Empty:

                    InfoUr.ClearProperty();
                    InfoAc.ClearProperty();
                    InfoIp.ClearProperty();
                    break;
            }
        }

        public XmlSchema GetSchema()
        {
            return null;
        }

        /// <summary>
        /// A missing or non-integer PersonType leaves Type and all blocks unchanged. The cast does
        /// not validate the number, so text such as "7" becomes (FmPersonType)7 and falls to the
        /// default branch, where no block is read.
        /// </summary>
        public void ReadXml(XmlNode node)
        {
            var pType = node["PersonType"];
            int type;
            if (pType != null && int.TryParse(pType.InnerText, out type))
            {
                Type = (FmPersonType) type;
                // The inactive blocks keep whatever values they held before this read.
                switch (Type)
                {
                    case FmPersonType.Ur:
                        var addInfoUr = node["AdditionalInformationUr"];
                        if (addInfoUr != null)
                            InfoUr.ReadXml(addInfoUr);

                        break;
                        
                    case FmPersonType.Ac:
                        var addInfoAc = node["AdditionalInformationAc"];
                        if (addInfoAc != null)
                            InfoAc.ReadXml(addInfoAc);

                        break;
                    case FmPersonType.Ip:
                        var addInfoIp = node["AdditionalInformationIp"];
                        if (addInfoIp != null)
                            InfoIp.ReadXml(addInfoIp);

                        break;
                    default:
                        
                        break;
                }
            }
        }

        /// <summary>
        /// Recreated on every streaming read and every write; no state carries from one call to the
        /// next.
        /// </summary>
        private XmlSerializer _serializer;

        public void ReadXml(XmlReader reader)
        {
            // Records the wrapper's depth so the skip loop below can stop at the wrapper's own end
            // tag.
            int depth = reader.Depth;
            bool isEmpty = reader.IsEmptyElement;
            reader.Read();
            // For a self-closing wrapper, Read has already moved past it and there is nothing more
            // to consume.
            if (isEmpty)
                return;
            if(reader.IsStartElement("PersonType"))
            {
                // Deserialize reads the PersonType element and advances the reader past it, onto
                // the block element.
                _serializer = new XmlSerializer(typeof(FmPersonType));
                Type = (FmPersonType) _serializer.Deserialize(reader);
                switch (Type)
                {
                    case FmPersonType.Ur:
                        // An empty block element is not handed to the block reader; the skip loop
                        // below steps over it.
                        if (reader.IsStartElement("AdditionalInformationUr") && !reader.IsEmptyElement)
                        {
                            InfoUr.ReadXml(reader);

                            // The block reader consumes only the children, so the block's closing
                            // tag is taken here when the reader is on it.
                            if (reader.NodeType == XmlNodeType.EndElement
                                  && reader.Name == "AdditionalInformationUr")
                                reader.ReadEndElement();
                        }
                        break;
                    case FmPersonType.Ac:
                        if (reader.IsStartElement("AdditionalInformationAc") && !reader.IsEmptyElement)
                        {
                            InfoAc.ReadXml(reader);

                            if (reader.NodeType == XmlNodeType.EndElement
                                  && reader.Name == "AdditionalInformationAc")
                                reader.ReadEndElement();
                        }
                        break;
                    case FmPersonType.Ip:
                        if (reader.IsStartElement("AdditionalInformationIp") && !reader.IsEmptyElement)
                        {
                            InfoIp.ReadXml(reader);

                            if (reader.NodeType == XmlNodeType.EndElement
                                  && reader.Name == "AdditionalInformationIp")
                                reader.ReadEndElement();
                        }
                        break;
                    default:
                        break;
                }
            }

            // Children of the wrapper sit at depth + 1, so this loop skips unknown elements, a
            // block that does not match Type, or everything when PersonType was absent. For
            // example, with the wrapper at depth 3, it skips nodes at depth 4 and stops on the
            // wrapper's end tag at depth 3.
            while (reader.Depth > depth && !reader.EOF)
                reader.Skip();
            if (reader.NodeType == XmlNodeType.EndElement)
                reader.ReadEndElement();
        }

        public void WriteXml(XmlWriter writer)
        {
            // The type element's name comes from XmlSerializer's root mapping for FmPersonType,
            // and the streaming ReadXml expects that element to be named PersonType.
            _serializer = new XmlSerializer(typeof(FmPersonType));
            _serializer.Serialize(writer, Type);
            // For Empty or any unlisted Type, only the type element is written.
            switch (Type)
            {
                case FmPersonType.Ur:
                    writer.WriteStartElement("AdditionalInformationUr");
                    InfoUr.WriteXml(writer);
                    writer.WriteEndElement();
                    break;
                case FmPersonType.Ac:
                    writer.WriteStartElement("AdditionalInformationAc");
                    InfoAc.WriteXml(writer);
                    writer.WriteEndElement();
                    break;
                case FmPersonType.Ip:
                    writer.WriteStartElement("AdditionalInformationIp");
                    InfoIp.WriteXml(writer);
                    writer.WriteEndElement();
                    break;
                default:
                    break;
            }
        }
    }
}
