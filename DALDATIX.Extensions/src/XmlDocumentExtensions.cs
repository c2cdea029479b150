using System;
using System.Text;
using System.Xml;

namespace DALDATIX.Extensions
{
    public static class XmlDocumentExtensions
    {
        /// <summary>
        /// Tries to get the encoding used in the first xml node.
        /// This is expected to be the XmlDeclaration node, containing a proper Encoding attribute.
        /// </summary>
        /// <param name="xmlDocument">The xml document that should be examined.</param>
        /// <param name="encoding">When this method returns, contains an encoding, if the operation was successful; otherwise, null. This parameter is passed uninitialized</param>
        /// <returns>True if a valid encoding was found in the xml declaration, false otherwise.</returns>
        public static bool TryGetDeclarationEncoding(this XmlDocument xmlDocument, out Encoding encoding)
        {
            // The out value stays null on every path that returns false.
            encoding = null;
            // Only a declaration as the very first child counts; a comment or whitespace before it
            // gives false.
            if (xmlDocument.FirstChild != null && xmlDocument.FirstChild.NodeType == XmlNodeType.XmlDeclaration)
            {
                //parse the declaration
                var declaration = (XmlDeclaration)xmlDocument.FirstChild;
                var textEncoding = declaration.Encoding;
                // A declaration without an encoding attribute yields false rather than a default.
                if (!String.IsNullOrEmpty(textEncoding))
                {
                    // An unknown encoding name is swallowed and reported as false instead of
                    // thrown.
                    try
                    {
                        encoding = Encoding.GetEncoding(textEncoding);
                        return true;
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Gets the default or document encoding.
        /// When no encoding is set in the first child, the given default encoding is returned.
        /// </summary>
        /// <param name="xmlDocument">The xml document.</param>
        /// <param name="defaultEncoding">The encoding returned when the document declares none.</param>
        public static Encoding GetDefaultOrDocumentEncoding(this XmlDocument xmlDocument, Encoding defaultEncoding)
        {
            Encoding documentEncoding;
            // Falls back both when no declaration exists and when its encoding name is unknown.
            if (!TryGetDeclarationEncoding(xmlDocument, out documentEncoding))
            {
                return defaultEncoding;
            }
            return documentEncoding;
        }
    }
}
