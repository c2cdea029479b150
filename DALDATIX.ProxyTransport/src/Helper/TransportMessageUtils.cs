/*
 * Builds TransportMessage objects from a received signed XML document or from raw XML text. The
 * document is unwrapped by the current document converter, the message type is derived from the
 * file name, and the sender is read from the envelope's SignedData element.
 */
using System.IO;
using System.Xml;
using DALDATIX.DataManager.Common.Enums;
using DALDATIX.ProxyTransport.Converters;
using DALDATIX.ProxyTransport.Enums;

namespace DALDATIX.ProxyTransport.Helper
{
    /// <summary>
    /// Utils
    /// </summary>
    public static class TransportMessageUtils
    {
        public static TransportMessage CreateFromXml(XmlDocument xmlDocument, string fileName)
        {
            IDocumentConverter converter = DocumentConverter.CurrentInstance;
            int? convertType;
            XmlDocument innerMessage = converter.ConvertToDocument(xmlDocument, out convertType);
            // A null convert type from the converter becomes 0 before the cast to TransportType.
            TransportType type = (TransportType)(convertType ?? 0);
            MessageType messageType;
            // The success result is ignored; an unrecognized file name leaves messageType as
            // MessageType.Empty.
            TransportHelper.TryGetMessageType(fileName, out messageType);
            // Signature status is set to NoValidate; no signature check is made in this method.
            SignatureValidateStatus edsValid = SignatureValidateStatus.NoValidate;
            var transportMessage = new TransportMessage
            {
                Message = innerMessage,
                SignedMessage = xmlDocument,
                MessageType = messageType,
                Sender = GetSender(xmlDocument),
                IsEdsValid = edsValid,
                FileName = fileName,
                TransportType = type
            };
            return transportMessage;
        }

        public static TransportMessage CreateFromXml(string rawXml, System.Text.Encoding encoding, string fileName)
        {
            // The text becomes bytes in the given encoding and is loaded from a stream, where the
            // parser takes the encoding from a byte order mark or declaration.
            using (var stream = new MemoryStream(encoding.GetBytes(rawXml)))
            {
                var document = new XmlDocument();
                // With no resolver, DTDs and external entities referenced by the text are not
                // fetched.
                document.XmlResolver = null;
                document.Load(stream);
                return CreateFromXml(document, fileName);
            }
        }

        private static string GetSender(XmlDocument xmlDocument)
        {
            if (xmlDocument.DocumentElement != null)
            {
                // The element indexers take the first child element by name under whatever the
                // root is called, so no particular root name is required.
                XmlNode signedData = xmlDocument.DocumentElement["SignedData"];
                if (signedData != null)
                {
                    XmlNode sender = signedData["Sender"];
                    if (sender != null)
                        return sender.InnerText;
                }
            }
            return string.Empty;
        }
    }
}
