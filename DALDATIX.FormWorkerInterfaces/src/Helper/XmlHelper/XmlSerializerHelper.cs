using System;
using System.Globalization;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using DALDATIX.FormWorkerInterfaces.Exceptions;
using DALDATIX.FormWorkerInterfaces.Interfaces;


namespace DALDATIX.FormWorkerInterfaces.Helper.XmlHelper
{
    /// <summary>
    /// Helpers for reading and writing simple XML values. The reader methods take an anonymous
    /// object such as new { Name = x }; only the name of its first property is used as the element
    /// name.
    /// </summary>
    public static class XmlSerializerHelper
    {
        #region  ---------------------   READER   -------------------------

        //Обертки. Для моментального чтения из типа <xs:element name="INPUTDATA" type ="xs:string" />
        public static int? ReadAsInt<T>(T variable, XmlReader reader)
        {
            var variableName = GetVariableName(variable);

            if (reader.IsStartElement(variableName))
            {
                try
                {
                    var val = reader.ReadElementContentAsString();
                    if (!string.IsNullOrEmpty(val))
                    {
                        return Convert.ToInt32(val);
                    }
                }
                finally
                {
                    // Consumes the closing tag only if the read stopped on it. This runs even when
                    // the value was returned or when parsing threw.
                    if (reader.NodeType == XmlNodeType.EndElement && reader.Name == variableName)
                    {
                        reader.ReadEndElement();
                    }
                }

                // A self-closing element leaves the reader on its start tag, so it is stepped past
                // here.
                if (reader.NodeType == XmlNodeType.Element && reader.Name == variableName) //для элементов типа <INPUTDATA />
                {
                    reader.Read();
                }
            }
            else if (reader.NodeType != XmlNodeType.Element)
            {
                reader.Read(); // если дошли до конца и NodeType != XmlNodeType.Element
            }
            return null;
        }

        //Обертки. Для моментального чтения из типа <xs:element name="INPUTDATA" type ="xs:string" />
        public static decimal? ReadAsDecimal<T>(T variable, XmlReader reader)
        {
            var variableName = GetVariableName(variable);

            if (reader.IsStartElement(variableName))
            {
                try
                {
                    var val = reader.ReadElementContentAsString();
                    if (!string.IsNullOrEmpty(val))
                    {
                        return Convert.ToDecimal(val);
                    }
                }
                finally
                {
                    if (reader.NodeType == XmlNodeType.EndElement && reader.Name == variableName)
                    {
                        reader.ReadEndElement();
                    }
                }

                if (reader.NodeType == XmlNodeType.Element && reader.Name == variableName) //для элементов типа <INPUTDATA />
                {
                    reader.Read();
                }
            }
            else if (reader.NodeType != XmlNodeType.Element)
            {
                reader.Read(); // если дошли до конца и NodeType != XmlNodeType.Element
            }
            return null;
        }

        /// <summary>
        /// Обертка. Для моментального чтения из типа <![CDATA[<xs:element name = "TypeValue" xml: space = "preserve" minOccurs = "0" msdata:targetNamespace = "">
        /// <xs:complexType>
        ///   <xs:simpleContent msdata:targetNamespace="">
        ///     <xs:extension base="xs:string">
        ///        <xs:attribute name="cccTypeID" type="xs:string" />
        ///     </xs:extension>
        ///   </xs:simpleContent>
        /// </xs:complexType>]]>
        /// </summary>
        public static int? ReadAttributeAsInt<T>(T variable, string attribute, XmlReader reader)
        {
            var variableName = GetVariableName(variable);

            if (reader.IsStartElement(variableName))
            {
                try
                {
                    if (reader.HasAttributes)
                    {
                        if (reader.MoveToAttribute(attribute))
                        {
                            if (reader.ReadAttributeValue())
                            {
                                var val = reader.ReadContentAsString();
                                return string.IsNullOrEmpty(val) ? (int?)null : Convert.ToInt32(val);
                            }
                        }
                    }
                }
                finally
                {
                    if (reader.NodeType == XmlNodeType.EndElement && reader.Name == variableName)
                    {
                        reader.ReadEndElement();
                    }
                }

                if (reader.NodeType == XmlNodeType.Element && reader.Name == variableName) //для элементов типа <INPUTDATA />
                {
                    reader.Read();
                }
            }
            else if (reader.NodeType != XmlNodeType.Element)
            {
                reader.Read(); // если дошли до конца и NodeType != XmlNodeType.Element
            }
            return null;
        }

        /// <summary>
        /// Обертка. Для моментального чтения из типа <![CDATA[<xs:element name="C_BLOCK" type ="xs:boolean" />]]>
        /// </summary>
        public static bool ReadAsBoolean<T>(T variable, XmlReader reader)
        {
            var variableName = GetVariableName(variable);

            if (reader.IsStartElement(variableName))
            {
                try
                {
                    var val = reader.ReadElementContentAsString();
                    if (!string.IsNullOrEmpty(val))
                    {
                        return Convert.ToBoolean(val);
                    }
                }
                finally
                {
                    if (reader.NodeType == XmlNodeType.EndElement && reader.Name == variableName)
                    {
                        reader.ReadEndElement();
                    }
                }

                if (reader.NodeType == XmlNodeType.Element && reader.Name == variableName) //для элементов типа <INPUTDATA />
                {
                    reader.Read();
                }
            }
            else if (reader.NodeType != XmlNodeType.Element)
            {
                reader.Read(); // если дошли до конца и NodeType != XmlNodeType.Element
            }
            return false;
        }

        /// <summary>
        /// Обертка. Для моментального чтения из типа <![CDATA[<xs:element name = "DATE_UPDATE" type = "xs:dateTime" msdata:DataType = "System.DateTime, mscorlib, Version = 4.0.0.0, 
        /// Culture = neutral, PublicKeyToken = b77a5c561934e089" msdata:targetNamespace = "" />]]
        ///"/>
        /// </summary>
        public static DateTime? ReadAsDateTime<T>(T variable, XmlReader reader)
        {
            var variableName = GetVariableName(variable);

            if (reader.IsStartElement(variableName))
            {
                try
                {
                    var val = reader.ReadElementContentAsString();
                    if (!string.IsNullOrEmpty(val))
                    {
                        return Convert.ToDateTime(val);
                    }
                }
                finally
                {
                    if (reader.NodeType == XmlNodeType.EndElement && reader.Name == variableName)
                    {
                        reader.ReadEndElement();
                    }
                }

                if (reader.NodeType == XmlNodeType.Element && reader.Name == variableName) //для элементов типа <INPUTDATA />
                {
                    reader.Read();
                }
            }
            else if (reader.NodeType != XmlNodeType.Element)
            {
                reader.Read(); // если дошли до конца и NodeType != XmlNodeType.Element
            }
            return null;
        }

        /// <summary>
        /// Обертка. Для моментального чтения из типа <![CDATA[<xs:element name="INPUTDATA" type ="xs:string" />]]>
        /// </summary>
        public static string ReadAsString1<T>(T variable, XmlReader reader)
        {
            var variableName = GetVariableName(variable);

            if (reader.IsStartElement(variableName))
            {
                try
                {
                    return reader.ReadElementContentAsString();
                }
                finally
                {
                    if (reader.NodeType == XmlNodeType.EndElement && reader.Name == variableName)
                    {
                        reader.ReadEndElement();
                    }
                }
            }
            else
            {
                reader.Read(); // если дошли до конца и NodeType != XmlNodeType.Element
                return null;
            }
        }

        /// <summary>
        /// Обертка. Для моментального чтения из типа <![CDATA[<xs:element name="INPUTDATA" type ="xs:string" />]]>
        /// </summary>
        public static string ReadNodeAsString(this XmlNode node, string nodename)
        {
            var response = string.Empty;
            if (node != null)
            {
                var n = node[nodename];
                if (n != null)
                {
                    return n.InnerText;
                }
            }
            return response;
        }

        /// <summary>
        /// Обертка. Для моментального чтения из типа <![CDATA[<xs:element name="INPUTDATA" type ="xs:string" />]]>
        /// </summary>
        public static int? ReadNodeAsInt(this XmlNode node, string nodename)
        {
            if (node != null)
            {
                var n = node[nodename];
                int result;
                if (n != null && int.TryParse(n.InnerText, out result))
                {
                    return result;
                }
            }
            return null;
        }
        /// <summary>
        /// Обертка. Для моментального чтения из типа <![CDATA[<xs:element name="INPUTDATA" type ="xs:string" />]]>
        /// </summary>
        public static decimal? ReadNodeAsDecimal(this XmlNode node, string nodename)
        {
            if (node != null)
            {
                var n = node[nodename];
                decimal result;
                if (n != null && decimal.TryParse(n.InnerText, out result))
                {
                    return result;
                }
            }
            return null;
        }

        /// <summary>
        /// Обертка для считывания int из типа <ElementName attName="value">Содержимое</ElementName>
        /// </summary>
        public static int? ReadNodeAttributeAsInt(XmlNode node, string nodename, string attribute)
        {
            if (node != null)
            {
                XmlNode n = node[nodename];
                int result;
                if (n != null && n.Attributes != null && n.Attributes.Count > 0 &&
                    n.Attributes[attribute] != null &&
                    int.TryParse(n.Attributes[attribute].Value, out result))
                {
                    return result;
                }
            }
            return null;
        }

        /// <summary>
        /// Обертка. Для моментального чтения из типа <![CDATA[<xs:element name="C_BLOCK" type ="xs:boolean" />]]>
        /// </summary>
        public static bool ReadNodeAsBoolean(XmlNode node, string nodename)
        {
            var result = false;
            if (node != null)
            {
                XmlNode n = node[nodename];
                if (n != null && bool.TryParse(n.InnerText, out result))
                {
                    return result;
                }
            }
            return result;
        }

        /// <summary>
        /// Обертка. Для моментального чтения из типа <![CDATA[<xs:element name = "DATE_UPDATE" type = "xs:dateTime" msdata:DataType = "System.DateTime, mscorlib, Version = 4.0.0.0, 
        /// Culture = neutral, PublicKeyToken = b77a5c561934e089" msdata:targetNamespace = "" />]]
        ///"/>
        /// </summary>
        public static DateTime? ReadNodeAsDateTime(this XmlNode node, string nodename, bool isShort = true)
        {
            if (node != null)
            {
                XmlNode n = node[nodename];
                if (n != null)
                {
                    DateTime result;
                    var provider = CultureInfo.CurrentCulture;
                    if (
                        DateTime.TryParseExact(n.InnerText, isShort ? ShortFormat : FullFormat,
                                               provider, DateTimeStyles.None, out result))
                    {
                        return result;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Returns Guid.Empty on a missing node or unparsable text, so Empty and invalid look the
        /// same to the caller.
        /// </summary>
        public static Guid ReadNodeAsGuid(XmlNode node, string nodename)
        {
            Guid id = Guid.Empty;
            if (node != null)
            {
                XmlNode n = node[nodename];
                if (n != null)
                {
                    try
                    {
                        var result = new Guid(n.InnerText);
                        return result;
                    }
                    catch (Exception)
                    {
                        return id;
                    }

                }
            }
            return id;
        }
        #endregion

        #region Writer

        //Простые обертки. Нужны для моментальной записи простых типов в XML в виде <Element>Значение</Element>.

        public static void Write(string elementname, int? value, XmlWriter writer)
        {
            // A null value writes an empty element, not one without content. ToString uses the
            // current culture.
            writer.WriteElementString(elementname, value.HasValue ? value.Value.ToString() : string.Empty);
        }
        public static void Write(string elementname, long? value, XmlWriter writer)
        {
            writer.WriteElementString(elementname, value.HasValue ? value.Value.ToString() : string.Empty);
        }
        public static void Write(string elementname, decimal? value, XmlWriter writer)
        {
            writer.WriteElementString(elementname, value.HasValue ? value.Value.ToString() : string.Empty);
        }
        public static void Write(string elementname, string value, XmlWriter writer)
        {
            writer.WriteElementString(elementname, value);
        }

        /// <summary>
        /// These formats must stay the same as the ones ReadNodeAsDateTime parses.
        /// </summary>
        private const string ShortFormat = "dd.MM.yyyy";
        private const string FullFormat = "dd.MM.yyyy HH:mm:ss";

        public static void Write(string elementname, DateTime? value, XmlWriter writer)
        {
            Write(elementname, value, true, writer);
        }

        /// <summary>
        /// Пишет значение типа datetime в зависмости от формата 
        /// </summary>
        /// <param name="elementname">Имя узла</param>
        /// <param name="value">Значение</param>
        /// <param name="isShort">Формат: короткий или полный</param>
        /// <param name="writer">Ссылка в XML построитель</param>
        public static void Write(string elementname, DateTime? value, bool isShort, XmlWriter writer)
        {
            if (value.HasValue)
            {
                writer.WriteElementString(elementname, isShort ? value.Value.ToString(ShortFormat) : value.Value.ToString(FullFormat));
            }
            else
            {
                writer.WriteElementString(elementname, string.Empty);
            }
        }

        /// <summary>
        /// Обертка. Для моментальной записи в XML простого типа с атрибутами в виде
        /// <![CDATA[ <TypeValue cccTypeID="1">XXXXXXXXXXXX</TypeValue>  ]]>
        /// </summary>
        public static void Write(string elementname, string value, string attributeName, int? attributeValue, XmlWriter writer)
        {
            writer.WriteStartElement(elementname);// TYPEVALUE
            // A null attribute value is still written, as an empty attribute.
            writer.WriteAttributeString(attributeName, attributeValue.HasValue ? attributeValue.ToString() : string.Empty); //cccTypeID
            writer.WriteString(value); //XXXXXXXXXXXX
            writer.WriteEndElement();// TYPEVALUE 
        }

        #endregion


        /// <summary>
        /// Блок для получения имени переменной.
        /// </summary>
        private static string GetVariableName<T>(T variable)
        {
            // Throws IndexOutOfRangeException when T has no public properties.
            var properies = typeof(T).GetProperties();
            string variableName = properies[0].Name;
            return variableName;
        }
    }
}
