/*
 * Writes nullable values as XML elements, writing an empty element when there is no value, in text
 * forms that XmlNodeExtensions reads back.
 */
using System;
using System.Xml;

namespace DALDATIX.Extensions
{
    /// <summary>
    /// XMLWriter methods for nullable datatypes
    /// </summary>
    public static class XmlWriterExtensions
    {

        public static void Write(this XmlWriter writer, string elementname, int? value)
        {
            writer.WriteElementString(elementname, value.HasValue ? value.Value.ToString() : String.Empty);
        }

        /// <summary>
        /// Uses the current culture, as ReadNodeAsDecimal does, so writer and reader must share a
        /// culture for the decimal separator to match.
        /// </summary>
        public static void Write(this XmlWriter writer, string elementname, decimal? value)
        {
            writer.WriteElementString(elementname, value.HasValue ? value.Value.ToString() : String.Empty);
        }

        public static void Write(this XmlWriter writer, string elementname, string value)
        {
            // Null and empty both give an empty element, so a reader cannot tell them apart.
            writer.WriteElementString(elementname, !String.IsNullOrEmpty(value) ? value : String.Empty);
        }

        public static void Write(this XmlWriter writer, string elementname, DateTime? value, bool isShort)
        {
            // The two patterns are the ones ReadNodeAsDateTime accepts; isShort drops the time
            // part.
            if (value.HasValue)
                writer.WriteElementString(elementname, isShort ? value.Value.ToString("dd.MM.yyyy") : value.Value.ToString("dd.MM.yyyy HH:mm:ss"));
            else
                writer.WriteElementString(elementname, String.Empty);
        }

        public static void Write(this XmlWriter writer, string elementname, DateTime? value)
        {
            // Defaults to the short form, so any time of day is lost.
            writer.Write(elementname, value, true);
        }
    }
}
