/*
 * Tests ModuleUpdater against update folders built on disk. Each folder holds upd.txt and
 * LastUpdateInfo/LastUpdateInfo.xml, which gives a version and the name, length and MD5 of each
 * file. RunUpdate copies the listed files into the directory of the ModuleUpdater assembly. It
 * reports success through SuccessfullyUpdate and reports errors through ShitException, not by
 * throwing. Every test writes to the same upd.txt in that shared directory.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Serialization;
using DALDATIX.Updater;
using DALDATIX.Updater.Events;
using DALDATIX.Updater.Exceptions;
using DALDATIX.Updater.Helper;
using Xunit;

namespace Transport.Tests
{
    public class ModuleUpdaterTests
    {
        /// <summary>
        /// CodeBase is a file URI, and LocalPath turns it into a file-system path; the updated
        /// files land here.
        /// </summary>
        private static readonly string ModulePath = Path.GetDirectoryName(new Uri(typeof(ModuleUpdater).Assembly.CodeBase).LocalPath);

        /// <summary>Папка обновления с одним файлом upd.txt; в LastUpdateInfo записан хэш listedContent.</summary>
        private static string MakeUpdate(string version, string content, string listedContent)
        {
            var dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dir, "LastUpdateInfo"));
            File.WriteAllText(Path.Combine(dir, "upd.txt"), content);
            var bytes = Encoding.UTF8.GetBytes(listedContent);
            var info = new UpdateInfo { Version = version };
            // BitConverter.ToString writes the MD5 as hyphen-separated hex pairs. Length is the
            // UTF-8 byte count of listedContent, not of the file's content, so making the two
            // differ forces a mismatch.
            info.UpdateFileList.Add(new UpdateFileInfo { Name = "upd.txt", Length = bytes.Length, Hash = BitConverter.ToString(MD5.Create().ComputeHash(bytes)) });
            using (var stream = File.Create(Path.Combine(dir, "LastUpdateInfo", "LastUpdateInfo.xml")))
                new XmlSerializer(typeof(UpdateInfo)).Serialize(stream, info);
            return dir;
        }

        [Fact]
        public void NewVersionIsCopiedAndSameVersionLeftAlone()
        {
            // The version is new on each run, so the first RunUpdate installs it and asks for a
            // restart.
            var version = Guid.NewGuid().ToString();
            var updater = new ModuleUpdater(MakeUpdate(version, version, version));
            SuccessfullyUpdateEventArgs done = null;
            updater.SuccessfullyUpdate += (s, e) => done = e;
            var target = Path.Combine(ModulePath, "upd.txt");

            updater.RunUpdate();
            Assert.Equal(version, done.Version);
            Assert.True(done.NeedRestart);
            Assert.Equal(version, File.ReadAllText(target));

            // The local file is overwritten, and a second run with the same version must leave it
            // untouched and not ask for a restart.
            File.WriteAllText(target, "local");
            updater.RunUpdate();
            Assert.False(done.NeedRestart);
            Assert.Equal("local", File.ReadAllText(target));
        }

        // A listed file missing from the update folder is reported before any file is copied.
        [Fact]
        public void MissingListedFileIsReportedBeforeCopying()
        {
            var dir = MakeUpdate(Guid.NewGuid().ToString(), "v4", "v4");
            var file = Path.Combine(dir, "LastUpdateInfo", "LastUpdateInfo.xml");
            var serializer = new XmlSerializer(typeof(UpdateInfo));
            UpdateInfo info;
            using (var stream = File.OpenRead(file))
                info = (UpdateInfo)serializer.Deserialize(stream);
            // This entry has no matching file in the update folder.
            info.UpdateFileList.Add(new UpdateFileInfo { Name = "gone.txt", Length = 1, Hash = "00" });
            using (var stream = File.Create(file))
                serializer.Serialize(stream, info);
            var target = Path.Combine(ModulePath, "upd.txt");
            // The earlier content, or null if the file is absent, is kept so the test can show
            // that upd.txt, although valid, was not copied.
            var before = File.Exists(target) ? File.ReadAllText(target) : null;

            var updater = new ModuleUpdater(dir);
            ModuleUpdaterException error = null;
            // RunUpdate returns normally; the error is only seen through this event.
            updater.ShitException += (s, e) => error = e.Exception;
            updater.RunUpdate();
            Assert.NotNull(error);
            Assert.Equal(before, File.Exists(target) ? File.ReadAllText(target) : null);
        }

        [Fact]
        public void HashMismatchIsReported()
        {
            // "v2" and "v3" are both 2 bytes, so the length matches and only the hash differs.
            var updater = new ModuleUpdater(MakeUpdate(Guid.NewGuid().ToString(), "v2", "v3"));
            ModuleUpdaterException error = null;
            updater.ShitException += (s, e) => error = e.Exception;
            updater.RunUpdate();
            Assert.NotNull(error);
        }
    }
}
