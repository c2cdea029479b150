/*
 * Converts objects to and from XmlDocument with XmlSerializer. The two methods are symmetric, and
 * each wraps any failure inside its try in a SerializationException with an empty message and the
 * original exception as inner exception.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace DALDATIX.Common.Xml
{
    /// <summary>
    /// This part contains Generic methods for XML based serialization/deserialization
    /// </summary>
    public static class GenericXmlSerializerUtils
    {
        public static XmlDocument Serialize<T>(T instance) where T : class
        {
            // Using the runtime type lets a derived instance serialize its own members; a null
            // instance throws here, before the try, so that error is not wrapped.
            var type = instance.GetType();
            var xmlSerializer = new XmlSerializer(type);

            XmlDocument document;
            try
            {
                using (Stream stream = new MemoryStream())
                using (XmlTextWriter writer = new XmlTextWriter(stream, Encoding.GetEncoding("UTF-16")))
                {
                    xmlSerializer.Serialize(writer, instance);
                    // The stream must be rewound before loading, or Load would start reading at
                    // the end and find no root element.
                    stream.Seek(0, SeekOrigin.Begin);
                    document = new XmlDocument();
                    document.Load(stream);
                }
            }
            catch (Exception e)
            {
                throw new SerializationException(string.Empty, e);
            }
            return document;
        }

        public static T Deserialize<T>(XmlDocument serializedObject) where T : class
        {
            var xmlSerializer = new XmlSerializer(typeof(T));

            T instance;
            try
            {
                using (XmlReader xmlReader = new XmlNodeReader(serializedObject))
                {
                    instance = (T)xmlSerializer.Deserialize(xmlReader);
                }
            }
            catch (Exception e)
            {
                throw new SerializationException(string.Empty, e);
            }
            return instance;
        }
    }
}
