/*
 * Exercises DirectoryBadMessagesStorage against a throwaway work folder, along with the IniFile
 * and FileWorker helpers it uses. MakeStorage lays down one unhandled message folder and one empty
 * folder whose name starts with "!". Each storage test then builds a fresh folder, lists the
 * single message, acts on it and checks the result on disk. The "!" prefix is what separates
 * handled from unhandled: "!msg0" never appears in the list, and saving a ticket turns msg1 into
 * "!msg1".
 */
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Xml;
using DALDATIX.BadMessages.Storage;
using DALDATIX.BadMessages.ValueObjects;
using DALDATIX.FileWorker;
using Xunit;

namespace Common.Tests
{
    public class BadMessagesTests
    {
        /// <summary>
        /// The sender is Cyrillic so that a file written in a single-byte code page reads back
        /// wrong until the right encoding is given. The identifier comes back as MessageId and is
        /// compared in its string form.
        /// </summary>
        private const string Xml = "<Root><SignedData><Sender>Отправитель</Sender><DocumentUniqueIdentifier>3f2504e0-4f89-11d3-9a0c-0305e82c3301</DocumentUniqueIdentifier></SignedData></Root>";

        // work/<date>/<message>/{doc.xml, description.txt, transport.ini} as the client's transport leaves them.
        private static string MakeStorage(Encoding xmlEncoding)
        {
            // Sets ru-RU on the current thread for any culture-dependent reading the storage does;
            // nothing restores it, so later code on this thread keeps it.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("ru-RU");
            var work = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            var message = Path.Combine(work, "13.12.2026", "msg1");
            Directory.CreateDirectory(message);
            // An empty folder already marked handled; the Single() calls in the tests rely on it
            // being skipped.
            Directory.CreateDirectory(Path.Combine(work, "13.12.2026", "!msg0"));
            File.WriteAllText(Path.Combine(message, "doc.1.xml"), Xml, xmlEncoding);
            File.WriteAllText(Path.Combine(message, "description.txt"), "Неверная подпись");
            new IniFile(Path.Combine(message, "transport.ini")).WriteValue("Transport", "TransportType", "Fasti");
            return work;
        }

        [Fact]
        public void ListsUnhandledMessagesWithTheirDescriptionAndTransport()
        {
            var storage = new DirectoryBadMessagesStorage(MakeStorage(new UTF8Encoding(false)));

            var message = storage.GetUnhandledBadMessagesList().Single();

            Assert.Equal("doc.1.xml", message.MessageName);
            Assert.Equal("Неверная подпись", message.ErrorDescription);
            Assert.Equal("Fasti", message.TransportName);
            Assert.Equal("Отправитель", message.Sender);
            Assert.Equal("3f2504e0-4f89-11d3-9a0c-0305e82c3301", message.MessageId.ToString());
        }

        [Fact]
        public void SavingATicketMarksTheMessageHandled()
        {
            var work = MakeStorage(new UTF8Encoding(false));
            var storage = new DirectoryBadMessagesStorage(work);
            var message = storage.GetUnhandledBadMessagesList().Single();

            var ticket = new BadMessageTicket { Name = "Ack2.xml", Document = new XmlDocument(), Encoding = Encoding.UTF8 };
            ticket.Document.LoadXml("<Root />");

            storage.SaveBadMessageTicket(message, ticket);

            // Saving renames the folder with the "!" prefix, so the list is empty. The ticket is
            // written into an answer subfolder under its own Name.
            Assert.Empty(storage.GetUnhandledBadMessagesList());
            Assert.True(File.Exists(Path.Combine(work, "13.12.2026", "!msg1", "answer", "Ack2.xml")));
        }

        [Fact]
        public void RemovingAMessageDeletesItsFolder()
        {
            var work = MakeStorage(new UTF8Encoding(false));
            var storage = new DirectoryBadMessagesStorage(work);

            storage.RemoveBadMessage(storage.GetUnhandledBadMessagesList().Single());

            Assert.False(Directory.Exists(Path.Combine(work, "13.12.2026", "msg1")));
        }

        [Fact]
        public void ReloadReadsTheMessageInTheGivenEncoding()
        {
            var win1251 = Encoding.GetEncoding(1251);
            var storage = new DirectoryBadMessagesStorage(MakeStorage(win1251));
            var message = storage.GetUnhandledBadMessagesList().Single();
            // The file is in code page 1251 and is first read in another encoding, so Sender comes
            // out garbled.
            Assert.NotEqual("Отправитель", message.Sender);

            // The reload rereads the file in the given encoding and updates the same message
            // object in place.
            storage.ReloadBadMessageInGivenEncoding(message, win1251);

            Assert.Equal("Отправитель", message.Sender);
        }

        [Fact]
        public void IniFileKeepsSectionsAndOverwritesKeys()
        {
            var path = Path.GetTempFileName();
            var ini = new IniFile(path);
            ini.WriteValue("Transport", "TransportType", "Fasti");
            ini.WriteValue("Other", "TransportType", "NN");
            // Section and key names match case-insensitively: "transport" adds TransportCode to
            // the existing Transport section, and "transporttype" overwrites TransportType with
            // Vista. The Other section keeps its own NN.
            ini.WriteValue("transport", "TransportCode", "3");
            ini.WriteValue("Transport", "transporttype", "Vista");

            var read = new IniFile(path);
            Assert.Equal("Vista", read.ReadValue("Transport", "TransportType"));
            Assert.Equal("3", read.ReadValue("Transport", "TransportCode"));
            Assert.Equal("NN", read.ReadValue("Other", "TransportType"));
            // A missing key reads back as an empty string, not null.
            Assert.Equal(string.Empty, read.ReadValue("Transport", "Missing"));
        }

        [Fact]
        public void WritingIntoANewFolderCreatesIt()
        {
            var folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

            // The folder does not exist yet, so WriteAllText must create it. The path is joined
            // with a backslash, which assumes Windows separators.
            FileWorker.WriteAllText(folder + @"\description.txt", "Неверная подпись", false, Encoding.UTF8);

            Assert.Equal("Неверная подпись", File.ReadAllText(Path.Combine(folder, "description.txt")));
            Directory.Delete(folder, true);
        }
    }
}
