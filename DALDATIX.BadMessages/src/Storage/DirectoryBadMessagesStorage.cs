/*
 * Keeps bad messages as folders on disk: the working directory holds date-named folders, and each
 * of those holds one folder per message. A message folder has an XML file, optional
 * description.txt and transport.ini, and an answer subfolder once a ticket is saved. Listing walks
 * the date folders, skips message folders whose name contains "!", loads each remaining folder,
 * keeps the unhandled ones, and fills timestamp, type, sender, receiver and id. Saving a ticket
 * writes it under answer and prefixes the folder name with "!", which drops it from later
 * listings. Removal rebuilds the folder path from Timestamp, so it relies on values set during
 * listing.
 */
using DALDATIX.BadMessages.Helpers;
using DALDATIX.BadMessages.ValueObjects;
using DALDATIX.DataManager.Common.Enums;
using DALDATIX.Extensions;
using DALDATIX.FileWorker;
using DALDATIX.ProxyTransport.Enums;
using DALDATIX.ProxyTransport.Helper;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;

namespace DALDATIX.BadMessages.Storage
{
    public class DirectoryBadMessagesStorage : IBadMessagesStorage
    {
        private const string DescriptionFileName = "description.txt";
        private const string TransportFileName = "transport.ini";
        private const string AnswerFolderName = "answer";
        /// <summary>
        /// Section and keys read from transport.ini. The TransportType key holds the transport
        /// name.
        /// </summary>
        private const string TransportIniFileCategoryName = "Transport";
        private const string TransportIniFileKeyName = "TransportType";
        private const string TransportCodeIniFileKeyName = "TransportCode";

        /// <summary>
        /// Root folder whose subfolders are the date folders.
        /// </summary>
        private readonly string _workingDirectory;

        public DirectoryBadMessagesStorage(string workingDirectory)
        {
            _workingDirectory = workingDirectory;
        }

        /// <summary>
        /// Only folders exactly two levels below the working directory are treated as messages. A
        /// folder without an XML file gets an empty FullMessagePath, which IsUnhandledMessage
        /// rejects.
        /// </summary>
        public IEnumerable<IBadMessage> GetUnhandledBadMessagesList()
        {
            var badMessages = new List<IBadMessage>();
            var directories = Directory.GetDirectories(_workingDirectory);
            foreach (var directory in directories)
            {
                var messagesByDateFolder = GetMesasgesByDateFolder(directory);
                var currentFolderBadMessages =
                    messagesByDateFolder.Select(LoadBadMessage).Where(IsUnhandledMessage).ToList();

                // A date folder whose name does not parse as a date gives DateTime.MinValue as the
                // Timestamp of all of its messages.
                var currentFolderDateTime = GetMessageDateByFolderName(directory);
                // A null encoding lets XmlDocument.Load detect the encoding from the file itself.
                currentFolderBadMessages.ForEach(badMessage => { FillBadMessage(badMessage, currentFolderDateTime, null); });
                badMessages.AddRange(currentFolderBadMessages);
            }
            return badMessages;
        }

        /// <summary>
        /// The folder path is rebuilt from Timestamp and the message folder name, so both must match the
        /// on-disk names; a missing folder or a failed delete leaves the message in place silently.
        /// </summary>
        public void RemoveBadMessage(IBadMessage badMessage)
        {
            var badMessageFolder = GetBadMessageFolderPath(badMessage);
            if (!Directory.Exists(badMessageFolder))
            {
                return;
            }
            try
            {
                Directory.Delete(badMessageFolder, true);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Re-reads the XML with the given encoding and keeps the existing Timestamp. Nothing
        /// happens when MessageName is empty.
        /// </summary>
        public void ReloadBadMessageInGivenEncoding(IBadMessage badMessage, Encoding encoding)
        {
            FillBadMessage(badMessage, badMessage.Timestamp, encoding);
        }

        /// <summary>
        /// The folder comes from FullMessagePath here, not from Timestamp as in RemoveBadMessage.
        /// </summary>
        public void SaveBadMessageTicket(IBadMessage badMessage, IBadMessageTicket messageTicket)
        {
            var badMessageFolder = Path.GetDirectoryName(badMessage.FullMessagePath);

            // A message whose folder holds subfolders other than an answer folder is renamed
            // without writing the ticket.
            if (!IsUnhandledMessage(badMessage))
            {
                string currentFolderName;
                if (badMessageFolder != null)
                {
                    // For "root\day\msg1" the folder name is "msg1", and the target becomes
                    // "root\day\!msg1".
                    currentFolderName = badMessageFolder.Remove(0, badMessageFolder.LastIndexOf(Path.DirectorySeparatorChar) + 1);

                    Directory.Move(badMessageFolder, badMessageFolder.Replace(currentFolderName, "!" + currentFolderName));
                }
                return;
            }

            var answerFolderPath = Path.GetDirectoryName(badMessage.FullMessagePath);
            // The ticket's Name is the file name inside answer. XmlTextWriter creates the file and
            // overwrites an existing one with the same name.
            var path = Path.Combine(CreateAnswerFolder(answerFolderPath), messageTicket.Name);
            // Document must be set, since WriteTo is called on it. CreateTicket does not set it.
            using (XmlWriter w = new XmlTextWriter(path, messageTicket.Document.GetDefaultOrDocumentEncoding(messageTicket.Encoding)))
            {
                messageTicket.Document.WriteTo(w);
                w.Flush();
                w.Close();
            }

            // The rename runs after the using block, so the answer file is no longer held open
            // when its parent folder moves.
            if (badMessageFolder != null)
            {
                string currentFolderName = badMessageFolder.Remove(0, badMessageFolder.LastIndexOf(Path.DirectorySeparatorChar) + 1);
                Directory.Move(badMessageFolder, badMessageFolder.Replace(currentFolderName, "!" + currentFolderName));
            }
        }

        /// <summary>
        /// Returns an empty list and does not read the disk.
        /// </summary>
        public IEnumerable<IBadMessage> GetHandledBadMessagesList()
        {
            return new List<IBadMessage>();
        }

        /// <summary>
        /// Rebuilds &lt;working&gt;/&lt;Timestamp short date&gt;/&lt;message folder name&gt;. This
        /// matches only if the date folder's name equals ToShortDateString in the current culture.
        /// </summary>
        private string GetBadMessageFolderPath(IBadMessage badMessage)
        {
            return Path.Combine(Path.Combine(_workingDirectory, badMessage.Timestamp.ToShortDateString()), Path.GetFileName(Path.GetDirectoryName(badMessage.FullMessagePath)));
        }

        /// <summary>
        /// TryParse uses the current culture on the folder's last name segment. An unparsable name
        /// gives DateTime.MinValue.
        /// </summary>
        private static DateTime GetMessageDateByFolderName(string dateFolderFullName)
        {
            var directoryName = new DirectoryInfo(dateFolderFullName);
            DateTime messageDate;
            if (DateTime.TryParse(directoryName.Name, out messageDate))
            {
                return messageDate;
            }
            return DateTime.MinValue;
        }

        /// <summary>
        /// Returns the message folders of one date folder, leaving out folders already renamed with
        /// "!" after a ticket was saved.
        /// </summary>
        private static IEnumerable<string> GetMesasgesByDateFolder(string dateFolder)
        {
            var folders = new List<string>();
            var directories = Directory.GetDirectories(dateFolder);
            foreach (var currentDirectory in directories)
            {
                var fullName = currentDirectory;
                // The removed prefix stops at the last path separator, so the "!" check covers only the
                // final folder name.
                var directoryName = fullName.Remove(0, fullName.LastIndexOf(Path.DirectorySeparatorChar));
                if (!directoryName.Contains("!"))
                {
                    folders.Add(currentDirectory);
                }
            }
            return folders;
        }

        /// <summary>
        /// Creates the answer subfolder if it is missing and returns its path either way.
        /// </summary>
        private static string CreateAnswerFolder(string messagePath)
        {
            var answerFolderPath = Path.Combine(messagePath, AnswerFolderName);
            if (!Directory.Exists(answerFolderPath))
            {
                Directory.CreateDirectory(answerFolderPath);
            }
            return answerFolderPath;
        }

        /// <summary>
        /// MessageName is null when the folder has no XML file, which later makes FillBadMessage
        /// return early.
        /// </summary>
        private static IBadMessage LoadBadMessage(string badMessageFolder)
        {
            var fullMessagePath = GetFullMessagePath(badMessageFolder);
            return new BadMessage
            {
                ErrorDescription = LoadErrorDescription(badMessageFolder),
                FullMessagePath = GetFullMessagePath(badMessageFolder),
                MessageName = File.Exists(fullMessagePath) ? Path.GetFileName(fullMessagePath) : null,
                TransportName = LoadTransportName(badMessageFolder),
                TransportType = LoadTransportType(badMessageFolder)
            };
        }

        /// <summary>
        /// Returns null when description.txt is absent.
        /// </summary>
        private static string LoadErrorDescription(string badMessageFolder)
        {
            var descriptionFilePath = Path.Combine(badMessageFolder, DescriptionFileName);
            if (!File.Exists(descriptionFilePath))
            {
                return null;
            }
            return File.ReadAllText(descriptionFilePath);
        }

        /// <summary>
        /// Reads the transport name from the Transport section, or returns null when transport.ini
        /// is missing.
        /// </summary>
        private static string LoadTransportName(string badMessageFolder)
        {
            var transportFilePath = Path.Combine(badMessageFolder, TransportFileName);
            if (File.Exists(transportFilePath))
            {
                var iniFile = new IniFile(transportFilePath);
                return iniFile.ReadValue(TransportIniFileCategoryName, TransportIniFileKeyName);
            }
            return null;
        }

        private static TransportType LoadTransportType(string badMessageFolder)
        {
            var transportFilePath = Path.Combine(badMessageFolder, TransportFileName);
            if (File.Exists(transportFilePath))
            {
                var iniFile = new IniFile(transportFilePath);
                int code;
                int.TryParse(iniFile.ReadValue(TransportIniFileCategoryName, TransportCodeIniFileKeyName), out code);
            }
            return TransportType.NN;
        }

        /// <summary>
        /// Takes the first .xml file that GetFiles returns, and GetFiles does not guarantee an
        /// order. A folder with no XML file yields an empty string.
        /// </summary>
        private static string GetFullMessagePath(string badMessageFolder)
        {
            var xmlFiles = Directory.GetFiles(badMessageFolder, "*.xml");
            return xmlFiles.Length > 0 ? xmlFiles[0] : string.Empty;
        }

        /// <summary>
        /// A folder with no subfolders counts as unhandled, because All over an empty array is
        /// true. Each entry GetDirectories returns is compared whole with AnswerFolderName.
        /// </summary>
        private static bool IsUnhandledMessage(IBadMessage badMessage)
        {
            if (string.IsNullOrEmpty(badMessage.FullMessagePath))
            {
                return false;
            }
            var messageFolder = Path.GetDirectoryName(badMessage.FullMessagePath) ?? string.Empty;
            if (Directory.Exists(messageFolder))
            {
                return Directory.GetDirectories(messageFolder).All(directoryName => directoryName.Equals(AnswerFolderName));
            }
            return false;
        }

        private static void FillBadMessage(IBadMessage badMessage, DateTime timeStamp, Encoding encoding)
        {
            // Without a file name, Timestamp and the XML-derived fields stay untouched.
            if (string.IsNullOrEmpty(badMessage.MessageName))
            {
                return;
            }
            badMessage.Timestamp = timeStamp;

            MessageType messageType;
            // MessageType is left unchanged when TransportHelper does not recognise the file name.
            if (TransportHelper.TryGetMessageType(badMessage.MessageName, out messageType))
            {
                badMessage.MessageType = messageType;
            }

            // Any failure while loading or reading the XML resets sender and receiver to empty
            // strings and the id to Guid.Empty.
            try
            {
                var xmlDocument = LoadXmlDocument(badMessage.FullMessagePath, encoding);
                badMessage.Sender = BadMessageInfoExtractor.GetSender(xmlDocument);
                badMessage.Receiver = BadMessageInfoExtractor.GetReceiver(xmlDocument);
                badMessage.MessageId = BadMessageInfoExtractor.GetMessageId(xmlDocument);
                // Falls back to the id in the file name when SignedData has none or its value does
                // not parse.
                if (badMessage.MessageId.Equals(Guid.Empty))
                {
                    badMessage.MessageId = BadMessageInfoExtractor.GetMessageId(badMessage.MessageName);
                }
            }
            catch (Exception)
            {
                badMessage.Sender = string.Empty;
                badMessage.Receiver = string.Empty;
                badMessage.MessageId = Guid.Empty;
            }
        }

        private static XmlDocument LoadXmlDocument(string filename, Encoding encoding)
        {
            var loadXmlDocument = new XmlDocument();
            // With no resolver, the document does not fetch external resources such as a DTD or
            // external entities.
            loadXmlDocument.XmlResolver = null;
            // With an explicit encoding, the StreamReader decodes the bytes, so the encoding named
            // in the XML declaration does not drive decoding.
            if (encoding != null)
            {
                using (var sr = new StreamReader(filename, encoding))
                {
                    loadXmlDocument.Load(sr);
                }
            }
            else
            {
                loadXmlDocument.Load(filename);
            }
            return loadXmlDocument;
        }
    }
}
