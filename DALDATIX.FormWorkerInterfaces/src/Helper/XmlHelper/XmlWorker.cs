/*
 * Converts between objects of type T and XML through one XmlSerializer per instance, built for
 * typeof(T). GetXML serializes into an in-memory stream and loads the result into an XmlDocument,
 * FillClass reads an XmlDocument back into T, and IsValidate checks an XML string against an XSD
 * string. Errors raised while converting or loading are rethrown as GetXmlException,
 * FillClassException or ValidateXmlException, with a cause kept as the inner exception.
 */
using System;
using System.Text;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.IO;
using DALDATIX.FormWorkerInterfaces.Exceptions;
using DALDATIX.FormWorkerInterfaces.Interfaces;

namespace DALDATIX.FormWorkerInterfaces.Helper.XmlHelper
{
    public class XMLWorker<T>:IXMLWorker<T> where T : class
    {
        private readonly XmlSerializer _serializer = new XmlSerializer(typeof(T));

        public XmlDocument GetXML(T general)
        {
            XmlDocument xmlDoc;
            try
            {
                using (Stream stream = new MemoryStream())
                {
                    using (var xmlTextWrite = new XmlTextWriter(stream, Encoding.GetEncoding("UTF-8")))
                    {
                        var ns = new XmlSerializerNamespaces();
                        // An empty prefix mapped to an empty namespace stops the serializer from
                        // adding the default xsi and xsd namespace declarations to the root
                        // element.
                        ns.Add("", "");
                        _serializer.Serialize(xmlTextWrite, general, ns);
                        // The serializer leaves the stream positioned at its end, so without
                        // rewinding, Load would find no content.
                        stream.Seek(0, SeekOrigin.Begin);
                        xmlDoc = new XmlDocument();
                        xmlDoc.Load(stream);
                    }
                }
            }
            catch (InvalidOperationException e)
            {
                throw new GetXmlException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new GetXmlException(e.Message, e);
            }
            return xmlDoc;
        }

        public T FillClass(XmlDocument doc)
        {
            try
            {
                using (XmlReader reader = new XmlNodeReader(doc))
                {
                    return (T)_serializer.Deserialize(reader);
                }
            }
            catch (InvalidOperationException e)
            {
                // XmlSerializer wraps parse errors in an InvalidOperationException whose inner
                // exception holds the actual cause, so that inner exception and its message are
                // preferred when present.
                if (e.InnerException != null && !String.IsNullOrEmpty(e.InnerException.Message))
                    throw new FillClassException(e.InnerException.Message, e.InnerException);
                else
                    throw new FillClassException(e.Message, e);
            }
            catch (Exception e)
            {
                if (e.InnerException != null && !String.IsNullOrEmpty(e.InnerException.Message))
                    throw new FillClassException(e.InnerException.Message, e.InnerException);
                else
                    throw new FillClassException(e.Message, e);
            }
        }

        /// <summary>
        /// Returns true or throws, and never returns false. With schema validation and no event
        /// handler, an invalid document throws during Load, and the general catch wraps it. A
        /// malformed XSD fails in schemas.Add, outside the try, and is not wrapped.
        /// </summary>
        public bool IsValidate(string xmlString, string xsdString)
        {
            var xsdStringReader = new StringReader(xsdString);
            XmlReader xsdXmlReader = XmlReader.Create(xsdStringReader, null);

            var schemas = new XmlSchemaSet();
            schemas.Add(null, xsdXmlReader);

            var xmlSettings = new XmlReaderSettings { ValidationType = ValidationType.Schema, Schemas = schemas };

            var stringReader = new StringReader(xmlString);
            XmlReader xmlReader = XmlReader.Create(stringReader, xmlSettings);

            var xmlDocument = new XmlDocument();

            try
            {
                xmlDocument.Load(xmlReader);
                return true;
            }
            catch (XmlException e)
            {
                throw new ValidateXmlException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new ValidateXmlException(e.Message, e);
            }
            finally
            {
                xmlReader.Close();
            }
        }

    }
}
