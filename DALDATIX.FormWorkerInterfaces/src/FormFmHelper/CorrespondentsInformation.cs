/*
 * Holds four values (an account number, a bank name, a bank code and an optional integer bank
 * address) and moves them to and from XML. Data comes in two ways: from an already loaded XmlNode,
 * or from a streaming XmlReader. It goes out through WriteXml, which writes only the four child
 * elements, so the caller supplies the surrounding element. The streaming read expects the
 * children in the order WriteXml writes them. Clone returns an independent copy.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using DALDATIX.FormWorkerInterfaces.Helper.XmlHelper;

namespace DALDATIX.FormWorkerInterfaces.FormFmHelper
{
    public class CorrespondentsInformation : IXmlSerializable, ICloneable
    {
        #region Constructors

        public CorrespondentsInformation()
        {
            
        }
        
        public CorrespondentsInformation(string accountNumber, string bankName, string bankCode, int? bankAddress)
        {
            AccountNumber = accountNumber;
            BankName = bankName;
            BankCode = bankCode;
            BankAddress = bankAddress;            
        }

        #endregion

        #region Properties

        public string AccountNumber { get; set; }

        public string BankName { get; set; }

        public string BankCode { get; set; }

        public int? BankAddress { get; set; }

        #endregion

        #region Implements interface IXmlSerializable

        public XmlSchema GetSchema()
        {
            return null;
        }

        /// <summary>
        /// Overload outside IXmlSerializable for DOM callers: each value is looked up under the
        /// child element name that WriteXml uses.
        /// </summary>
        public void ReadXml(XmlNode node)
        {
            AccountNumber = XmlSerializerHelper.ReadNodeAsString(node, "AccountNumber");
            BankName = XmlSerializerHelper.ReadNodeAsString(node, "BankName");
            BankCode = XmlSerializerHelper.ReadNodeAsString(node, "BankCode");
            BankAddress = XmlSerializerHelper.ReadNodeAsInt(node, "BankAddress");

        }

        public void ReadXml(XmlReader reader)
        {
            // Steps past the wrapper start tag, because WriteXml never writes one and the caller
            // owns it.
            reader.Read();

            // When the expected element is absent, the field becomes an empty string, not null,
            // and the reader stays put for the next check.
            AccountNumber = reader.IsStartElement("AccountNumber")
                                ? reader.ReadElementContentAsString()
                                : string.Empty;
            BankName = reader.IsStartElement("BankName")
                           ? reader.ReadElementContentAsString()
                           : string.Empty;
            BankCode = reader.IsStartElement("BankCode")
                           ? reader.ReadElementContentAsString()
                           : string.Empty;
            BankAddress = XmlSerializerHelper.ReadAsInt(new { BankAddress }, reader);

            // Consumes the wrapper end tag; XmlReader throws here if the reader is on anything
            // else, such as an unexpected extra child.
            reader.ReadEndElement();
        }

        public void WriteXml(XmlWriter writer)
        {
            writer.WriteElementString("AccountNumber", AccountNumber);
            writer.WriteElementString("BankName", BankName);
            writer.WriteElementString("BankCode", BankCode);
            XmlSerializerHelper.Write("BankAddress", BankAddress, writer);
        }

        #endregion

        #region Implements interface ICloneable

        public object Clone()
        {
            // Strings are immutable and int? is a value type, so the copy shares no mutable state
            // with the source.
            return new CorrespondentsInformation(AccountNumber, BankName, BankCode, BankAddress);
        }

        #endregion
    }
}
