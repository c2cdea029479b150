using System;
using System.Globalization;
using System.Xml;

namespace DALDATIX.Extensions
{
    /// <summary>
    /// Extension class for reading xmlnodes
    /// </summary>
    public static class XmlNodeExtensions
    {

        /// <summary>
        /// Reads from a node the specified node as text.
        /// </summary>
        public static string ReadNodeAsString(this XmlNode node, string nodename)
        {
            // A missing node or child gives an empty string, never null.
            var result = String.Empty;
            if (node != null)
            {
                // The indexer returns only the first child element with this name.
                var childNode = node[nodename];
                if (childNode != null)
                    return childNode.InnerText;
            }
            return result;
        }

        /// <summary>
        /// Reads from a node the specified node as decimal.
        /// </summary>
        public static decimal? ReadNodeAsDecimal(this XmlNode node, string nodename)
        {
            if (node != null)
            {
                var childNode = node[nodename];
                decimal result;
                // Parsing uses the current culture, so decimal separators depend on the machine
                // settings.
                if (childNode != null && decimal.TryParse(childNode.InnerText, out result))
                    return result;
            }
            // Null covers a missing node, a missing child and unparsable text alike.
            return null;
        }

        /// <summary>
        /// Reads from a node the specified node as int.
        /// </summary>
        public static int? ReadNodeAsInt(this XmlNode node, string nodename)
        {
            if (node != null)
            {
                var childNode = node[nodename];
                int result;
                // Text with decimals or out of int range fails to parse and yields null.
                if (childNode != null && int.TryParse(childNode.InnerText, out result))
                    return result;
            }
            return null;
        }

        /// <summary>
        /// Reads from a node the specified node as boolean.
        /// </summary>
        public static bool ReadNodeAsBoolean(this XmlNode node, string nodename)
        {
            // Missing or unparsable text reads as false, so it cannot be told apart from a stored
            // false.
            var result = false;
            if (node != null)
            {
                var childNode = node[nodename];
                if (childNode != null)
                    if (bool.TryParse(childNode.InnerText, out result))
                        return result;
            }
            return result;
        }

        /// <summary>
        /// Reads from a node the specified node as datetime.
        /// </summary>
        public static DateTime? ReadNodeAsDateTime(this XmlNode node, string nodename)
        {
            if (node != null)
            {
                var childNode = node[nodename];
                DateTime result;
                // Read in the forms that XmlWriterExtensions writes, whatever the current culture.
                if (childNode != null && DateTime.TryParseExact(childNode.InnerText, new[] { "dd.MM.yyyy", "dd.MM.yyyy HH:mm:ss" },
                                                                CultureInfo.InvariantCulture, DateTimeStyles.None, out result))
                    return result;
            }

            return null;
        }
    }
}
