/*
 * Decides whether a document needs an OCSP check: true only when its root has a Version child
 * matching a fixed identifier and its submission basis text equals one of a small set of codes.
 */
using System;
using System.Xml;

namespace DALDATIX.ProxyTransport.Helper
{
    internal static class DocumentUtils
    {
        private const string SuspiciousDocumentVersion = "E5505800-A19B-47ed-AF5F-9A8BAF169E52";

        private static string[] SuspiciousDocumentTypes = new []
        {
            "2", "3"
        };

        public static bool MustPassOcspControl(XmlDocument document)
        {
            // The indexer looks for a "Version" element directly under the root element.
            XmlNode versionNode = document.DocumentElement == null ? null : document.DocumentElement["Version"];
            if (versionNode == null)
            {
                return false;
            }
            // The comparison ignores case, so upper- and lower-case spellings of the identifier
            // both match.
            if (String.Compare(versionNode.InnerText, SuspiciousDocumentVersion, true) ==
                0)
            {
                // Absolute path, so the root must be named Root, while the Version lookup above
                // accepts any root name.
                XmlNode instanceNode = document.SelectSingleNode("/Root/MessageInformation/SubmissionsBasises");
                if (instanceNode == null)
                {
                    return false;
                }
                foreach (string instance in SuspiciousDocumentTypes)
                {
                    // Exact match on the raw text, so " 2" with spaces or "02" does not count.
                    if (instance.CompareTo(instanceNode.InnerText) == 0)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
    }
}
