/*
 * Reads the sender, receiver and message identifier of a bad message from its XML. It looks only
 * at direct children of a SignedData element under the root, and returns an empty string when the
 * root, SignedData or the wanted child is missing. The identifier can also be taken from a
 * dot-separated file name. Values that do not parse as a Guid become Guid.Empty through GuidUtils.
 */
using System;
using System.Xml;

namespace DALDATIX.BadMessages.Helpers
{
    internal static class BadMessageInfoExtractor
    {
        public static string GetSender(XmlDocument xmlDocument)
        {
            return GetElementFromSignedData(xmlDocument, "Sender");
        }

        public static string GetReceiver(XmlDocument xmlDocument)
        {
            return GetElementFromSignedData(xmlDocument, "Receiver");
        }

        public static Guid GetMessageId(XmlDocument xmlDocument)
        {
            return GuidUtils.FromStringOrEmpty(GetElementFromSignedData(xmlDocument, "DocumentUniqueIdentifier"));
        }

        /// <summary>
        /// Uses the next-to-last dot-separated part, so "Msg.&lt;id&gt;.xml" yields "&lt;id&gt;". A
        /// name with fewer than three parts gives Guid.Empty.
        /// </summary>
        public static Guid GetMessageId(string shortFileName)
        {
            var parts = shortFileName.Split('.');
            if (parts.Length > 2)
            {
                var messageUniqueId = parts[parts.Length - 2];
                return GuidUtils.FromStringOrEmpty(messageUniqueId);
            }
            return Guid.Empty;
        }

        private static string GetElementFromSignedData(XmlDocument xmlDocument, string elementInSignedData)
        {
            if (xmlDocument.DocumentElement != null)
            {
                // The string indexer returns only the first direct child element with that name,
                // so a SignedData nested deeper, or a second one, is not seen.
                var signedDataNode = xmlDocument.DocumentElement["SignedData"];
                if (signedDataNode != null)
                {
                    var elementNode = signedDataNode[elementInSignedData];
                    if (elementNode != null)
                    {
                        return elementNode.InnerText;
                    }
                }
            }
            return string.Empty;
        }
    }
}
