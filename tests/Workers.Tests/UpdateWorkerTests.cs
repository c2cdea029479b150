/*
 * Checks the update packaging helpers on small in-memory files. Files are cut into parts and
 * joined back, module lists become per-file entries and are turned back into modules. Whole update
 * documents go through XMLWorker and through the separate XmlWorker, and come back with their
 * fields intact.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DALDATIX.FormWorkerInterfaces.Helper.XmlHelper;
using DALDATIX.UpdateWorker.Helper;
using Xunit;

namespace Workers.Tests
{
    /// <summary>031: update files are hashed, cut into parts, grouped by module and kept as XML.</summary>
    public class UpdateWorkerTests
    {
        [Fact]
        public void HashIsTheDashSeparatedMd5()
        {
            // The expected text is the MD5 digest of "abc", written as 16 upper-case hex pairs
            // joined by dashes.
            Assert.Equal("90-01-50-98-3C-D2-4F-B0-D6-96-3F-7D-28-E1-7F-72",
                         new UpdateFileHelper().ComputeHash(Encoding.ASCII.GetBytes("abc")));
        }

        [Fact]
        public void AFileIsCutInto32KbPartsAndJoinedBack()
        {
            // The bytes cycle through 0 to 255, so a part joined in the wrong place changes the
            // content.
            var buffer = Enumerable.Range(0, 70000).Select(i => (byte)i).ToArray();

            var parts = ModuleHelper.CreateBrokenFile(buffer, "a.dll");

            // 70000 = 2 × 32768 + 4464, so there are two full parts and one remainder; part names
            // get a .0, .1, .2 suffix.
            Assert.Equal(new[] { 32768, 32768, 4464 }, parts.Select(p => p.Length.Value));
            Assert.Equal(new[] { "a.dll.0", "a.dll.1", "a.dll.2" }, parts.Select(p => p.Name));
            // CollectBuffer is given the original length of the file it rebuilds.
            Assert.Equal(buffer, ModuleHelper.CollectBuffer(parts, buffer.Length));
        }

        [Fact]
        public void ModulesBecomeOneEntryPerFileAndComeBackFromIt()
        {
            var shared = new ModuleFileInfo { Name = "a.dll", Hash = "H1", Length = 2, Buffer = new byte[] { 1, 2 } };
            var client = new ModuleInfo("SFM.ClientARM");
            // The same ModuleFileInfo object is added to both modules.
            client.FileInfo.Add(shared);
            var russian = new ModuleResource("ru");
            russian.FileInfo.Add(new ModuleFileInfo { Name = "r.dll", Hash = "H2", Length = 1, Buffer = new byte[] { 3 } });
            client.Resources.Add(russian);
            var admin = new ModuleInfo("SFM.AdminARM");
            admin.FileInfo.Add(shared);
            var helper = new ModuleHelper();

            var informations = helper.Convert(new List<ModuleInfo> { client, admin });

            // The shared file becomes a single entry, and the resource file name gets its culture
            // folder "ru\" in front.
            Assert.Equal(new[] { "a.dll", "ru\\r.dll" }, informations.Select(i => i.FileName));
            Assert.Equal(new[] { "SFM.ClientARM", "SFM.AdminARM" }, informations[0].ModuleUsing.Select(u => u.ModuleName));
            // Bodies are cleared before converting back, so the buffers checked below must be
            // rebuilt from the rest of each entry.
            informations.ForEach(i => i.Body = null);
            var modules = helper.Convert(informations);
            // Modules come back in the order they were first named in the entries.
            Assert.Equal(new[] { "SFM.ClientARM", "SFM.AdminARM" }, modules.Select(m => m.Name));
            Assert.Equal(new byte[] { 1, 2 }, modules[1].FileInfo.Single().Buffer);
            Assert.Equal("r.dll", modules[0].Resources.Single(r => r.Value == "ru").FileInfo.Single().Name);
        }

        [Fact]
        public void TheUpdateDocumentKeepsItsFieldsThroughXml()
        {
            var info = new UpdateInformation { FileName = "a.dll", Length = 2, Hash = "H1" };
            info.ModuleUsing.Add(new ModuleUsing { ModuleName = "SFM.ClientARM" });
            info.BrokenFilesInfo = ModuleHelper.CreateBrokenFile(new byte[] { 1, 2 }, "a.dll");
            var update = new UpdateHelper { FilesCount = 1, UpdateVersion = "2.4.1", ReleaseDate = new DateTime(2026, 3, 15), Description = "Исправления" };
            update.Informations.Add(info);
            var worker = new XMLWorker<UpdateHelper>();

            var back = worker.FillClass(worker.GetXML(update));

            // DocumentUniqueIdentifier is never set by the test, yet it must come back unchanged.
            Assert.Equal(update.DocumentUniqueIdentifier, back.DocumentUniqueIdentifier);
            Assert.Equal(new DateTime(2026, 3, 15), back.ReleaseDate);
            Assert.Equal("2.4.1", back.UpdateVersion);
            var read = back.Informations.Single();
            Assert.Equal("SFM.ClientARM", read.ModuleUsing.Single().ModuleName);
            Assert.Equal(new byte[] { 1, 2 }, ModuleHelper.CollectBuffer(read.BrokenFilesInfo, read.Length.Value));
        }

        [Fact]
        public void TheHandBuiltPackageXmlKeepsItsDescription()
        {
            // XmlWorker, not the generic XMLWorker, builds and reads this package XML.
            var worker = new XmlWorker();

            var back = worker.FillClass(worker.GetXml(new UpdateHelper { UpdateVersion = "2.4.1", Description = "Исправления" }));

            Assert.Equal("Исправления", back.Description);
        }
    }
}
