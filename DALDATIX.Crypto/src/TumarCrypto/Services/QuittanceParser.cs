/*
 * Base class for parsers that turn quittance HTML into Quittance objects. LoadQuittanceAsXml wraps
 * the trimmed HTML in a single <Quittance> root, so a fragment with several top-level elements
 * still loads as one XML document.
 */
namespace DALDATIX.Crypto.TumarCrypto.Services {
    using System;
    using System.IO;
    using System.Xml;
    using Enums;

    public abstract class QuittanceParser {
        private const string QuittanceXmlTemplate = "<Quittance>{0}</Quittance>";

        public abstract Quittance Parse(string quittanceHtml);

        protected XmlDocument LoadQuittanceAsXml(string quittanceHtml) {
            var quittance = string.Format(QuittanceXmlTemplate, quittanceHtml.Trim());
            var document = new XmlDocument();
            // A null resolver stops the document from fetching external DTDs or entities. Load
            // throws XmlException when the wrapped HTML is not well-formed XML.
            document.XmlResolver = null;
            var stringReader = new StringReader(quittance);
            document.Load(stringReader);
            return document;
        }
    }
}
