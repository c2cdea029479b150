/*
 * Builds an XML envelope from string properties set beforehand: an ExportData root holding a
 * SignedData element with Sender, Receiver, Data, TimeStamp and Signature children, followed by a
 * TransportType element. Callers fill the properties and then call Build, which creates a new
 * document on each call, so property changes made afterwards do not alter a document already
 * returned.
 */
using System.Xml;

namespace DALDATIX.ProxyTransport.Helper
{
    /// <summary>
    /// Type for convert
    /// </summary>
    public class ConvertBuilder
    {
        /// <summary>
        /// Trasport type
        /// </summary>
        public string TransportType { get; set; }
        
        /// <summary>
        /// Sender property
        /// </summary>
        public string Sender { get; set; }
        
        /// <summary>
        /// Receiver property
        /// </summary>
        public string Receiver { get; set; }
        
        /// <summary>
        /// TimeStamp property
        /// </summary>
        public string TimeStamp { get; set; }
        
        /// <summary>
        /// OriginalData property
        /// </summary>
        public string OriginalData { get; set; }

        /// <summary>
        /// Written as the text of the Signature element, the last child of SignedData.
        /// </summary>
        public string Sign { get; set; }

        /// <summary>
        /// Build method
        /// </summary>
        public XmlDocument Build()
        {
            var document = new XmlDocument();
            XmlDeclaration declaration = document.CreateXmlDeclaration("1.0", "UTF-8", null);
            document.AppendChild(declaration);
            var root = document.CreateElement("ExportData");
            var signedData = document.CreateElement("SignedData");
            var dataElement = document.CreateElement("Data");
            var senderElement = document.CreateElement("Sender");
            var receiverElement = document.CreateElement("Receiver");
            var timeStampElement = document.CreateElement("TimeStamp");
            var signElement = document.CreateElement("Signature");
            var typeElement = document.CreateElement("TransportType");
            // Child order is fixed here: SignedData precedes TransportType, and XmlDataHelper's
            // XPath queries look under ExportData/SignedData/Data, the path built by these
            // appends.
            document.AppendChild(root);
            root.AppendChild(signedData);
            root.AppendChild(typeElement);
            signedData.AppendChild(senderElement);
            signedData.AppendChild(receiverElement);
            signedData.AppendChild(dataElement);
            signedData.AppendChild(timeStampElement);
            signedData.AppendChild(signElement);
            // OriginalData is parsed as markup, so it must be a well-formed fragment or this
            // throws XmlException; the other fields use InnerText and are escaped, e.g. a Sender
            // of "a<b" is stored as a&lt;b.
            dataElement.InnerXml = OriginalData;
            senderElement.InnerText = Sender;
            receiverElement.InnerText = Receiver;
            timeStampElement.InnerText = TimeStamp;
            signElement.InnerText = Sign;
            typeElement.InnerText = TransportType;
            return document;

        }
    }
}
