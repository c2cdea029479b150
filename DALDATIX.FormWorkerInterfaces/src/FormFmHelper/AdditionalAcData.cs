/*
 * Serializes identity-document details by hand: an IsAc attribute on the wrapper element decides
 * whether the document child elements are present at all. WriteXml writes the attribute and, only
 * when it is true, five child elements in a fixed order. The XmlReader overload reads those
 * children one after another in that same order, while the XmlNode overload looks them up by name.
 * When IsAc is false, both reading paths leave the document fields as they were.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;
using DALDATIX.FormWorkerInterfaces.Helper.XmlHelper;

namespace DALDATIX.FormWorkerInterfaces.FormFmHelper
{
    /// <summary>
    /// Документ удостоверяющий личность
    /// </summary>
    public class AdditionalAcData : IXmlSerializable
    {
        // privat fields
        private int? _documentIdentity;

        /// <summary>
        /// Клиент иностранец?
        /// </summary>
        public bool IsAc { get; set; }

        /// <summary>
        /// Документ удостоверяющий личность
        /// </summary>
        public int? DocumentIdentity
        {
            get { return _documentIdentity; }

            set
            {
                // 0 and -1 become null; for example, a read value of 0 is stored as no document
                // type.
                if ((value == 0) || (value == -1))
                {
                    _documentIdentity = null;
                    return;
                }
                if (_documentIdentity != value)
                {
                    _documentIdentity = value;
                }
            }
        }

        /// <summary>
        /// Серия документа удостоверяющего личность
        /// </summary>
        public string SeriesDocIdentity { get; set; }

        /// <summary>
        /// Номер документа удостоверяющего личность
        /// </summary>
        public string NumberDocIdentity { get; set; }

        /// <summary>
        /// Документ выдан
        /// </summary>
        public string DocumentIssued { get; set; }

        /// <summary>
        /// Дата выдачи
        /// </summary>
        public DateTime? DateIssuance { get; set; }

        /// <summary>
        /// Описать схему класса
        /// </summary>
        /// <returns>Схема класса</returns>
        public XmlSchema GetSchema()
        {
            return null;
        }

        /// <summary>
        /// Прочитать тег ХМЛ  
        /// </summary>
        /// <param name="node">Тег ХМЛ</param>
        public void ReadXml(XmlNode node)
        {
            // Without a parseable IsAc attribute nothing is read and IsAc keeps its previous
            // value. Boolean.TryParse accepts "true" and "false" in any letter case, so "True"
            // written by WriteXml reads back, but "1" does not.
            if (node.Attributes.Count > 0)
            {
                var attr = node.Attributes["IsAc"];

                bool isAc;
                if (attr != null && Boolean.TryParse(attr.InnerText, out isAc))
                {
                    IsAc = isAc;
                    if (IsAc)
                    {
                        DocumentIdentity = node.ReadNodeAsInt("DocumentIdentity");
                        SeriesDocIdentity =  node.ReadNodeAsString("SeriesDocIdentity");
                        NumberDocIdentity = node.ReadNodeAsString("NumberDocIdentity");
                        DateIssuance = node.ReadNodeAsDateTime("DateIssuance", true);
                        DocumentIssued = node.ReadNodeAsString("DocumentIssued");
                    }
                }
            }
        }

        /// <summary>
        /// Прочитать ХМЛ
        /// </summary>
        /// <param name="reader">ХМЛ</param>
        public void ReadXml(XmlReader reader)
        {
            reader.MoveToContent();

            // при ключе равном false все остальные поля отсутствуют
            if (reader.HasAttributes)
            {
                // ReadAttributeValue moves onto the attribute's text so that ReadContentAsString
                // returns its value. Convert.ToBoolean throws FormatException for text other than
                // true/false, while an empty value gives false.
                if (reader.MoveToAttribute("IsAc") && reader.ReadAttributeValue())
                {
                    string isAcStr = reader.ReadContentAsString();
                    IsAc = !string.IsNullOrEmpty(isAcStr) && Convert.ToBoolean(isAcStr);

                    // MoveToElement returns to the wrapper so that ReadStartElement can consume
                    // its start tag before the children are read.
                    if (reader.MoveToElement() && IsAc)
                    {
                        reader.ReadStartElement();
                        DocumentIdentity = XmlSerializerHelper.ReadAsInt(new { DocumentIdentity }, reader);
                        // Each string child is optional: if the next element has a different name,
                        // the field becomes string.Empty and the reader stays where it is, so a
                        // later child can still match.
                        SeriesDocIdentity = reader.IsStartElement("SeriesDocIdentity") ? reader.ReadElementContentAsString() : string.Empty;
                        NumberDocIdentity = reader.IsStartElement("NumberDocIdentity") ? reader.ReadElementContentAsString() : string.Empty;
                        DateIssuance = XmlSerializerHelper.ReadAsDateTime(new { DateIssuance }, reader);
                        DocumentIssued = reader.IsStartElement("DocumentIssued") ? reader.ReadElementContentAsString() : string.Empty;
                        // Consumes the wrapper's end tag; returning here keeps the Skip below from
                        // jumping past the following sibling.
                        reader.ReadEndElement();
                        return;
                    }
                }
            }
            // Without the document fields the whole wrapper is passed over.
            reader.MoveToElement();
            reader.Skip();
        }

        /// <summary>
        /// Записать ХМЛ
        /// </summary>
        /// <param name="writer">Содержит данные класса</param>
        public void WriteXml(XmlWriter writer)
        {
            // The attribute must come before any child element, because XmlWriter cannot add
            // attributes once content has been written. bool.ToString gives "True" or "False",
            // which both readers accept.
            writer.WriteAttributeString("IsAc", IsAc.ToString());
            if (IsAc)
            {
                // The element order here must match the sequential order in the XmlReader
                // overload.
                XmlSerializerHelper.Write("DocumentIdentity", DocumentIdentity, writer);
                writer.WriteElementString("SeriesDocIdentity", SeriesDocIdentity);
                writer.WriteElementString("NumberDocIdentity", NumberDocIdentity);
                XmlSerializerHelper.Write("DateIssuance", DateIssuance, writer);
                writer.WriteElementString("DocumentIssued", DocumentIssued);
            }
        }
    }
}
