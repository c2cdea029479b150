/*
 * Answers two yes/no questions about a document in the ExportData envelope: whether its
 * ReasonFilingId is 2 or 3 (SuspiciousReason) and whether its OperationStatusId is 3
 * (StoppingReason). Each check has overloads for raw bytes, an XML string and a parsed document;
 * the first two parse and then call the XmlDocument overload. Any failure, from unparsable input
 * to a missing node or a non-numeric value, yields false rather than an exception.
 */
using System;
using System.IO;
using System.Xml;

namespace DALDATIX.ProxyTransport.Helper.XmlHelper
{
    /// <summary>
    /// Work with xml.
    /// </summary>
    public class XmlDataHelper
    {
        /// <summary>
        /// Проверка жалоб на документ.
        /// </summary>
        public static bool SuspiciousReason(byte[] buffer)
        {
            var xmlDocument = new XmlDocument();
            
            try
            {
                xmlDocument.PreserveWhitespace = true;
                // With no resolver, DTDs and external entities referenced by the input are not
                // fetched.
                xmlDocument.XmlResolver = null;

                // Loading from a stream detects the encoding from a byte order mark or
                // declaration, so the buffer need not be UTF-8.
                using (var ms = new MemoryStream(buffer))
                {
                    xmlDocument.Load(ms);
                }
            }
            catch (Exception)
            {
                // Malformed bytes, or a null buffer, count as not suspicious instead of
                // propagating the error.
                return false;
            }

            return SuspiciousReason(xmlDocument);
        }

        /// <summary>
        /// Проверка жалоб на документ.
        /// </summary>
        public static bool SuspiciousReason(string innerXml)
        {
            var xmlDocument = new XmlDocument();
            
            try
            {
                xmlDocument.XmlResolver = null;
                xmlDocument.LoadXml(innerXml);
            }
            catch (Exception)
            {
                return false;
            }

            return SuspiciousReason(xmlDocument);
        }

        /// <summary>
        /// Проверка жалоб на документ.
        /// </summary>
        public static bool SuspiciousReason(XmlDocument xmlDocument)
        {
            bool suspicious = false;
            
            try
            {
                XmlElement xmlElement = xmlDocument.DocumentElement;
                
                if (xmlElement == null)
                    return suspicious;
                
                // Absolute path, so the root must be ExportData with SignedData/Data holding a
                // Root element, the layout ConvertBuilder produces when its OriginalData has a
                // Root element at the top.
                XmlNode operationStatusIdNode = xmlElement.SelectSingleNode("/ExportData/SignedData/Data/Root/MessageInformation/ReasonFilingId");

                if (operationStatusIdNode == null)
                    return suspicious;

                string operationStatusIdStringValue = string.Empty;

                if (operationStatusIdNode.InnerText != null)
                    operationStatusIdStringValue = operationStatusIdNode.InnerText;

                int operationStatusIdIntValue;

                // int.TryParse accepts surrounding whitespace and leading zeros, so " 3 " and "03"
                // both give 3; "3.0" or an empty node fail and leave the result false.
                if (int.TryParse(operationStatusIdStringValue, out operationStatusIdIntValue))
                {
                    // Only 2 and 3 mark the document; any other number, including 0 or a negative
                    // value, leaves it false.
                    if (operationStatusIdIntValue == 2 || operationStatusIdIntValue == 3)
                        suspicious = true;
                }
            }
            catch (Exception)
            {
                // An XPath or other failure is reported as false, the same as no match.
                return suspicious;
            }

            return suspicious;
        }

        /// <summary>
        /// Проверка снятия с учета.
        /// </summary>
        public static bool StoppingReason(byte[] buffer)
        {
            var xmlDocument = new XmlDocument();
            
            try
            {
                xmlDocument.PreserveWhitespace = true;
                xmlDocument.XmlResolver = null;

                using (var ms = new MemoryStream(buffer))
                {
                    xmlDocument.Load(ms);
                }
            }
            catch (Exception)
            {
                // Malformed bytes, or a null buffer, are reported as not stopped.
                return false;
            }

            return StoppingReason(xmlDocument);
        }

        /// <summary>
        /// Проверка снятия с учета.
        /// </summary>
        public static bool StoppingReason(string innerXml)
        {
            var xmlDocument = new XmlDocument();
            
            try
            {
                xmlDocument.XmlResolver = null;
                xmlDocument.LoadXml(innerXml);
            }
            catch (Exception)
            {
                return false;
            }

            return StoppingReason(xmlDocument);
        }

        /// <summary>
        /// Проверка снятия с учета.
        /// </summary>
        public static bool StoppingReason(XmlDocument xmlDocument)
        {
            bool stoppedReason = false;
            
            try
            {
                XmlElement xmlElement = xmlDocument.DocumentElement;
                
                if (xmlElement == null)
                    return stoppedReason;
                
                // Same envelope path as SuspiciousReason, but reads the OperationStatusId node
                // under MessageInformation.
                XmlNode operationStatusIdNode = xmlElement.SelectSingleNode("/ExportData/SignedData/Data/Root/MessageInformation/OperationStatusId");

                if (operationStatusIdNode == null)
                    return stoppedReason;

                string operationStatusIdStringValue = string.Empty;

                if (operationStatusIdNode.InnerText != null)
                    operationStatusIdStringValue = operationStatusIdNode.InnerText;

                int operationStatusIdIntValue;

                // Only the value 3 sets the flag, e.g. "3" or " 03 " gives true and "2" gives
                // false.
                if (int.TryParse(operationStatusIdStringValue, out operationStatusIdIntValue) && (operationStatusIdIntValue == 3))
                {
                    stoppedReason = true;
                }
            }
            catch (Exception)
            {
                return stoppedReason;
            }

            return stoppedReason;
        }
    }
}
