/*
 * Converts UpdateInfo to and from XML with XmlSerializer. GetXml serializes to a string, loads it
 * into an XmlDocument and prepends a windows-1251 declaration; FillClass deserializes a document's
 * InnerXml back into UpdateInfo. A failure in either direction is rethrown as that method's own
 * exception type, GetXmlException or FillClassException, with the original kept as the inner
 * exception.
 */
using DALDATIX.Updater.Exceptions;
using System.IO;
using System;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace DALDATIX.Updater.Helper
{
    /// <summary>
    /// Класс с методами, создающими объект UpdateInfo из xml-файла и
    /// создающий xml-файл из UpdateInfo.
    /// </summary>
    internal static class XmlWorker
    {
        /// <summary>
        /// Создает Xml-документ из UpdateInfo.
        /// </summary>
        /// <param name="general">Объект UpdateInfo.</param>
        /// <returns>XmlDocument</returns>
        public static XmlDocument GetXml(UpdateInfo general)
        {
            var doc = new XmlDocument();
            try
            {
                // The serializer uses the runtime type of general, so a null argument throws
                // NullReferenceException here, which is then wrapped as GetXmlException.
                XmlSerializer serializer = new XmlSerializer(general.GetType());
                StringBuilder sb = new StringBuilder();
                using (TextWriter writer = new StringWriter(sb))
                {
                    // The writer's own declaration is omitted because writing through a
                    // StringWriter would declare UTF-16; the declaration is added afterwards on
                    // the document instead.
                    var settings = new XmlWriterSettings() { OmitXmlDeclaration = true };
                    
                    using (XmlWriter xmlWriter = XmlWriter.Create(writer, settings))
                    {
                        serializer.Serialize(xmlWriter, general);
                    }
                    // The XmlWriter must already be disposed and flushed here, otherwise sb may
                    // hold incomplete XML.
                    doc.LoadXml(sb.ToString());
                    var xmldeclaration = doc.CreateXmlDeclaration("1.0", "WINDOWS-1251", null);
                    doc.InsertBefore(xmldeclaration, doc.DocumentElement);
                }
            }
            catch(InvalidOperationException ioex){throw new GetXmlException(ioex.Message, ioex);}
            catch (Exception ex){throw new GetXmlException(ex.Message,ex); }
            return doc;
        }

        /// <summary>
        /// Создает объект UpdateInfo из xml-документа.
        /// </summary>
        /// <param name="doc">Парсимый xml-документ.</param>
        /// <returns>UpdateInfo</returns>
        public static UpdateInfo FillClass(XmlDocument doc)
        {
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(UpdateInfo));
                using (TextReader reader = new StringReader(doc.InnerXml))
                {
                    return (UpdateInfo)serializer.Deserialize(reader);
                }
            }
            catch (InvalidOperationException ioex) { throw new FillClassException(ioex.Message, ioex); }
            catch (Exception ex) { throw new FillClassException(ex.Message, ex); }
        }
    }
}
