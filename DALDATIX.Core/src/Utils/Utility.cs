using System;
using System.Text;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows;
using System.Xml;
using System.Xml.Linq;
using DALDATIX.Core.Common.DAL.Exceptions;
using DALDATIX.Core.Common.BL.Models;
using DALDATIX.Core.DAL;
using System.Xml.XPath;

// ReSharper disable once CheckNamespace
namespace DALDATIX.Core.Utils
{
    public static class Utility
    {
        [SuppressMessage("Microsoft.Design", "CA1062:Проверьте правильность аргументов для общедоступных методов", MessageId = "0")]
        /// <summary>
        /// The string converted to T in the invariant culture, or defaultValue when it is empty
        /// or does not convert.
        /// </summary>
        public static T ConvertStringToAnother<T>(string value, T defaultValue)
        {
            if (string.IsNullOrEmpty(value))
                return defaultValue;
            try
            {
                return (T)System.Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture);
            }
            catch (Exception)
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// The number in the given format ("D6" gives 6 digits with leading zeros), or null.
        /// </summary>
        public static string ConvertToString(decimal? value, string format)
        {
            return value == null ? null : ((long)value.Value).ToString(format, CultureInfo.InvariantCulture);
        }

        public static bool IsNullOrEmpty(this string str)
        {
            return string.IsNullOrEmpty(str);
        }

        public static string ToStringWithDeclaration(this XDocument doc)
        {
            // XDocument.ToString omits the declaration, so it is prepended here; without a
            // declaration the result starts with a newline.
            return string.Format("{0}{1}{2}", doc.Declaration == null ? "" : doc.Declaration.ToString(),
                    Environment.NewLine, doc);
        }

        public static string ToStringWithDeclaration(this XmlDocument doc)
        {
            // OuterXml already contains any declaration, so this only prepends a newline.
            return string.Format("{0}{1}", Environment.NewLine, doc.OuterXml);
        }

        public static string XmlEncode(this string value)
        {
            var settings = new XmlWriterSettings()
            {
                ConformanceLevel = ConformanceLevel.Fragment
            };

            var sb = new StringBuilder();

            // Fragment conformance allows writing bare text, so special characters are escaped,
            // e.g. "a<b" becomes "a&lt;b".
            using (var writer = XmlWriter.Create(sb, settings))
                writer.WriteString(value);

            return sb.ToString();
        }

        [SuppressMessage("Microsoft.Usage", "CA2202:Не вызывайте Dispose несколько раз для объектов, удаление которых выполняется несколькими открытыми методами", Justification = "<Ожидание>")]
        public static string XmlDecode(this string xmlEncodedValue)
        {
            var settings = new XmlReaderSettings()
            {
                ConformanceLevel = ConformanceLevel.Fragment
            };

            using (var reader = new System.IO.StringReader(xmlEncodedValue))
            using (var xmlReader = XmlReader.Create(reader, settings))
            {
                // Only the first node is read, so the input must be a single text node; for
                // "a&lt;b" this returns "a<b".
                xmlReader.Read();
                return xmlReader.Value;
            }
        }

        /// <summary>
        /// Returns the string Description of an Enum if it has one
        /// Otherwise returns an empty string
        /// </summary>
        /// <param name="value">The Enum to check for a string description</param>
        /// <returns>A string description of the Enum if it exists otherwise String.Empty</returns>
        public static string GetEnumDescription(this Enum value)
        {
            // fieldInfo is null for a value that is not a named member, such as a combined flags
            // value, so an empty string is returned there.
            FieldInfo fieldInfo = value.GetType().GetField(value.ToString());
            if (fieldInfo == null) return String.Empty;
            var attributes = (DescriptionAttribute[])fieldInfo.GetCustomAttributes(typeof(DescriptionAttribute), true);
            return attributes.Length > 0 ? attributes[0].Description : String.Empty;
        }
        public static string GetShortAssemblyName(this Type type)
        {
            var fullName = Assembly.GetAssembly(type).FullName;
            return fullName.Substring(0,fullName.IndexOf(','));
        }
        public static XDocument Convert(XmlDocument doc)
        {
            using (XmlNodeReader xnr = new XmlNodeReader(doc))
            {
                // MoveToContent skips the XML declaration and other leading nodes, so it is not
                // carried into the XDocument.
                xnr.MoveToContent();
                // Load the XmlNode into an XDocument (or XElement)
                var xe = XDocument.Load(xnr);
                return xe;
            }
        }

        [SuppressMessage("Microsoft.Reliability", "CA2000:Удалите объекты перед потерей области",
            Justification = "<Ожидание>")]
        public static XmlDocument ConvertToXmlDoc(XDocument doc)
        {
            var xmlDocument = new XmlDocument();
            using (var reader = doc.CreateReader())
            {
                 xmlDocument.Load(reader);
            }
            return xmlDocument;
        }

        public static T GetObject<T>(string val)
        {
            // Conversion uses the current culture, so parsing numbers and dates depends on the
            // thread's regional settings.
            return (T)System.Convert.ChangeType(val.Trim(), typeof(T));
        }

       /// <summary>
        /// Метод для перевода сообщений об исключительных ситуациях
        /// </summary>
        /// <param name="E">Исключительная ситуация</param>
        /// <returns>string</returns>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "<Ожидание>"), SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "<Ожидание>"), SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "<Ожидание>"), SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "<Ожидание>")]
        public static string TranslateExceptionMessage(Exception E)
        {
            try
            {
                var asm = E.GetType().Assembly;
                //англоязычные сообщения об исключениях
                var rm = new ResourceManager(asm.GetName().Name, asm);

                //Подготовка RU
                var rsRU = rm.GetResourceSet(Thread.CurrentThread.CurrentUICulture, true, true);

                //Подготовка Eng
                var rsEN = rm.GetResourceSet(CultureInfo.InvariantCulture, true, true);

                // The message is matched against text in the current UI culture; the first entry
                // with an equal value gives the key whose invariant-culture text is returned.
                foreach (System.Collections.DictionaryEntry entry in rsRU)
                {
                    if (entry.Value.ToString() == E.Message.ToString())
                    {
                        return rsEN.GetString(entry.Key.ToString());
                      
                    }
                }
            }
            catch
            {
            }
            // If nothing matches or a resource set cannot be loaded, the original message is
            // returned unchanged.
            return E.Message;
        }
        static T ChangeType<T>(string value,bool dateWithTime)
        {
            value = value.Trim();
            // An empty or whitespace-only value yields default(T), which is null for the nullable
            // types handled below.
            if (string.IsNullOrEmpty(value))
            {
                return default(T);
            }

            try
            {
                if(typeof(T) == typeof(long?))
                {
					// Nullable targets are converted through their underlying type, because
					// Convert.ChangeType cannot produce a Nullable<T> directly.
					return (T)System.Convert.ChangeType(value, typeof(long));
				}
                else if (typeof(T) == typeof(int?))
				{
					return (T)System.Convert.ChangeType(value, typeof(int));
				}
                else if (typeof(T) == typeof(decimal?))
                {
                    // Commas are turned into dots so "12,5" and "12.5" both parse as 12.5;
                    // XmlConvert reads culture-independently and rejects thousands separators.
                    return (T)(object)XmlConvert.ToDecimal(value.Replace(',', '.'));
                }
                else if (typeof(T) == typeof(DateTime?))
                {
                    DateTime date;
                    //any object in Xml document can be represented only as string
                    if (DateTime.TryParseExact(value, dateWithTime ? "dd.MM.yyyy HH:mm:ss" : "dd.MM.yyyy",
                        CultureInfo.InvariantCulture, DateTimeStyles.None, out date ))
                    {
                        return (T) (object)date;
                    }
                    else
                    {
                        return (T)(object)null;
                    }
                }
                else if (typeof(T) == typeof(bool?) || typeof(T) == typeof(bool))
                {
                    // Lowercasing means "TRUE" and "True" are both accepted; anything other than
                    // true or false throws FormatException, which becomes XMLParseError.
                    return (T)(object)bool.Parse(value.ToLower());
                }
                else if (typeof (T) == typeof (Guid?))
                {
                    Guid guid;
                    if (Guid.TryParse(value, out guid))
                    {
                        return (T)(object)guid;
                    }
                    return (T)(object)null;
                } 
                else
                {
					return (T)System.Convert.ChangeType(value, typeof(T));
				}
            }
			catch (FormatException ex)
            {

				// Only format errors are wrapped as XMLParseError; other failures such as
				// overflow or invalid cast pass through unchanged.
				throw new ErrorCodeException(ErrorCode.XMLParseError, ex);
			}
			catch(Exception)
			{
				throw;
			}
        }



        /// <summary>
        /// Получить значение типа T из Xml по xpath
        /// </summary>
        /// <exception cref="System.InvalidCastException">Возникает, когда тип T не поддерживается</exception>
        public static T GetNodeValue<T>(this XNode xml, string xpath, bool dateWithTime = false)
        {
            try
            {
                int i = xpath.IndexOf("@");
                if (i >= 0)
                {
                    // The "@" is treated as an attribute step only at the start of the path or
                    // right after a slash, e.g. "a/b/@id" selects element "a/b" and attribute
                    // "id"; an "@" elsewhere, such as inside a predicate, makes the method return
                    // default(T).
                    if (i==0 || xpath[i-1]=='/')
                    {
                        string path = i > 0 ? xpath.Substring(0, i - 1) : ".";
                        var attrName = xpath.Substring(i + 1);
                        var element = xml.XPathSelectElement(path);
                        if (element != null)
                        {
                            var attribute = element.Attribute(attrName);
                            // When an XAttribute is requested, it is returned even if null, so the
                            // caller can tell a missing attribute from an empty one.
                            if (typeof(T) == typeof(XAttribute) || typeof(T).IsSubclassOf(typeof(XAttribute)))
                            {
                                return (T)(object)attribute;
                            }
                            if (attribute != null)
                            {
                                return ChangeType<T>(attribute.Value, dateWithTime);
                            } 
                        }
                    }
                }
                else
                {
                    var element = xml.XPathSelectElement(xpath);
                    // When an XElement is requested, the element is returned as-is, which may be
                    // null.
                    if (typeof(T) == typeof(XElement) || typeof(T).IsSubclassOf(typeof(XElement)))
                    {
                        return (T)(object)element;
                    }
                    if (element != null)
                    {
                        return ChangeType<T>(element.Value, dateWithTime);
                    }
                }
                return default(T);

            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
