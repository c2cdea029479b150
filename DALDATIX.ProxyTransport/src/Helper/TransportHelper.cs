/*
 * Shared static helpers: the assembly directory, resource string lookup delegated to
 * SimpleResourceManager.Current, the text encoding declared by an XML document, and mapping of a
 * message file name prefix to a MessageType. TryGetMessageType cuts the name at its first dot and
 * passes the prefix to IsTypeContains, which holds the table of recognized prefixes and their
 * types.
 */
using System;
using System.IO;
using System.Reflection;
using System.Xml;
using DALDATIX.ResourceHandler;
using DALDATIX.DataManager.Common.Enums;

namespace DALDATIX.ProxyTransport.Helper
{
    /// <summary>
    /// Helper class for common tasks.
    /// </summary>
    public static class TransportHelper
    {
        /// <summary>
        /// Encoding.
        /// </summary>
        public const string Encoding = "UTF-8";        

        /// <summary>
        /// Path to the executable file
        /// </summary>
        public static string AppPath
        {
            get
            {
                // Same computation as Logger's AssemblyPath: the CodeBase file URI is unescaped
                // and reduced to its directory.
                string codeBase = Assembly.GetExecutingAssembly().CodeBase;
                var uri = new UriBuilder(codeBase);
                string path = Uri.UnescapeDataString(uri.Path);
                return Path.GetDirectoryName(path);
            }
        }

        /// <summary>
        /// Get a message from the resource by key
        /// </summary>
        /// <param name="sender">Whose resources</param>
        /// <param name="value">Key</param>
        /// <returns>Message</returns>
        public static string GetMessage(object sender, string value)
        {
            // Delegates entirely to the current SimpleResourceManager, passing the sender object
            // and key unchanged.
            return SimpleResourceManager.Current.GetString(sender, value);
        }

        /// <summary>
        /// Получить глобальное сообщение
        /// </summary>
        /// <param name="value">Key</param>
        /// <returns>Message</returns>
        public static string GetGlobalMessage(string value)
        {
            // Same delegation without a sender, for keys not tied to a particular owner's
            // resources.
            return SimpleResourceManager.Current.GetString(value);
        }

        /// <summary>
        /// Encoding from document
        /// <para>Default UTF-8</para>
        /// </summary>
        public static System.Text.Encoding GetEncoding(XmlDocument document)
        {
            // The declaration counts only if it is the very first node; e.g. encoding="ISO-8859-1"
            // returns that encoding, while a declaration with no encoding attribute, or no
            // declaration at all, falls back to UTF-8.
            if (document.FirstChild.NodeType == XmlNodeType.XmlDeclaration
                && !string.IsNullOrEmpty(((XmlDeclaration)document.FirstChild).Encoding))
            {
                var node = (XmlDeclaration)document.FirstChild;
                // Encoding.GetEncoding throws ArgumentException when the declared name is unknown
                // to the runtime.
                return System.Text.Encoding.GetEncoding(node.Encoding);
            }

            // Uses this class's Encoding constant, not the System.Text type of the same name.
            return System.Text.Encoding.GetEncoding(Encoding);
        }

        /// <summary>
        /// Определить тип сообщения.
        /// </summary>
        /// <param name="messageName">Наименование.</param>
        /// <param name="messageType">Тип сообщения.</param>
        /// <returns>Удалось ли определить тип сообщения.</returns>
        public static bool TryGetMessageType(string messageName, out MessageType messageType)
        {
            // Only text before the first dot is used: "Ack1.xml" gives "Ack1" and "doc.17.xml"
            // gives "doc"; a name without a dot is used whole, and a null name throws.
            string code = messageName.Split(new[] { '.' })[0];
            return IsTypeContains(code, out messageType);
        }

        /// <summary>
        /// Определить тип сообщения.
        /// </summary>
        /// <param name="messagetype">Название сообщения.</param>
        /// <param name="type">Тип сообщения.</param>
        /// <returns>Определен ли тип сообщения.</returns>
        public static bool IsTypeContains(string messagetype, out MessageType type)
        {
            // The out value is set to Empty first so it has a defined value when false is
            // returned.
            type = MessageType.Empty;

            // Matching is exact and case-sensitive, so "ack1" or "Ack1 " is not recognized; each
            // recognized prefix maps to exactly one MessageType.
            switch (messagetype)
            {
                case "doc":
                    type = MessageType.Document;
                    break;
                case "Ack1":
                    type = MessageType.Quittance1;
                    break;
                case "Ack3":
                    type = MessageType.Quittance3;
                    break;
                case "Ack2":
                    type = MessageType.Quittance2;
                    break;
                case "DocInfo":
                    type = MessageType.RequestAdditionalDocumentInfo;
                    break;
                case "UponDocInfo":
                    type = MessageType.UponRequestAdditionalDocumentInfo;
                    break;
                case "UpdateInfo":
                    type = MessageType.UpdateInfo;
                    break;
                case "Update":
                    type = MessageType.Update;
                    break;
                case "UpdateRequest":
                    type = MessageType.UpdateRequest;
                    break;
                case "Registration":
                    type = MessageType.Registration;
                    break;
                // Multi-digit codes such as Ack12 are separate cases and never confused with Ack1,
                // because the whole string is compared.
                case "Ack12":
                    type = MessageType.RegistrationQuittanceDelivery;
                    break;
                case "Ack13":
                    type = MessageType.RegistrationQuittanceReject;
                    break;
                case "Ack14":
                    type = MessageType.RegistratuinQuittanceAccept;
                    break;
                case "Ack16":
                    type = MessageType.CheckReportDelivery;
                    break;
                case "CheckReport":
                    type = MessageType.CheckReport;
                    break;
                case "Ack23":
                    type = MessageType.ClientOperationsRequestReceipt;
                    break;
                case "ClientOperationsResponse":
                    type = MessageType.ClientOperationsResponse;
                    break;
                case "NewUpdateModules":
                    type = MessageType.NewUpdateModules;
                    break;
                case "NotApprovedRequestUpdateModulesCheckRequest":
                    type = MessageType.NotApprovedRequestUpdateModulesCheckRequest;
                    break;
                // An unrecognized prefix returns false with type left as MessageType.Empty from
                // the assignment above.
                default:
                    return false;
            }

            return true;
        }
    }
}
