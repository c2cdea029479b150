using System;
using System.IO;
using ClientARM.Logics;
using ConfigurationHandler;
using DALDATIX.DataManager;
using DALDATIX.FileWorker;
using DALDATIX.ProxyTransport.Enums;
using Xunit;

namespace Client.Tests
{
    public class TransportLogicTests
    {
        private static readonly string Server = Environment.GetEnvironmentVariable("ORACLE_DB_SOURCE") ?? "127.0.0.1:55432/daldatix";

        // A rejected incoming file goes to the error folder with its description and transport.ini,
        // and leaves the import folder.
        [Fact]
        public void RejectedMessageMovesToErrorFolder()
        {
            string root = Path.Combine(Path.GetTempPath(), "ClientTests" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(root, "in"));
            File.WriteAllText(Path.Combine(root, "in", "doc.xml"), "<doc/>");
            CustomSettings.Initialize("DALDATIX", "SFM.ClientARM.Tests");
            Assert.True(CustomSettings.Default.IsInitialize);
            CustomSettings.Default.ErrorMessagesPath = Path.Combine(root, "err");
            CustomSettings.Default.PathImportDocuments = Path.Combine(root, "in");
            var builder = new Authorization("RU", "SFM.ClientARM").Authorize(Server, "admin", "admin");
            var logic = new TransportLogic(builder, builder.UserManager.GetUserByLogin("admin"), null, CustomSettings.Default, null, null);

            Assert.True(logic.SaveMessageToErrorFolder(new byte[] { 60, 47, 62 }, @"C:\in\doc.xml", "Ошибка", TransportType.FileSystem));

            Assert.False(File.Exists(Path.Combine(root, "in", "doc.xml")));
            string folder = Directory.GetDirectories(Directory.GetDirectories(Path.Combine(root, "err"))[0])[0];
            Assert.StartsWith("doc_", Path.GetFileName(folder));
            Assert.Equal(3, File.ReadAllBytes(Path.Combine(folder, "doc.xml")).Length);
            Assert.Contains("Ошибка", File.ReadAllText(Path.Combine(folder, "description.txt")));
            Assert.Equal("FileSystem", new IniFile(Path.Combine(folder, "transport.ini")).ReadValue("Transport", "TransportType"));
            Directory.Delete(root, true);
        }
    }
}
