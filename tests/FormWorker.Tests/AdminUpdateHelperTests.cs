/*
 * Checks the on-disk layout AdminUpdateHelper builds for module updates under a given root folder,
 * and that a history folder's name parses back into its creation time. Each test works in its own
 * GUID-named temp folder, so runs do not collide.
 */
using System;
using System.Collections.Generic;
using System.IO;
using DALDATIX.FormWorkerInterfaces.Helper;
using DALDATIX.FormWorkerInterfaces.Helper.UpdateHelper;
using DALDATIX.FormWorkerInterfaces.Objects;
using Xunit;

namespace FormWorker.Tests
{
    /// <summary>
    /// 020: AdminARM prepares module updates: files go to a new history folder of the module and the
    /// cumulative folder is rebuilt from it with the version file.
    /// </summary>
    public class AdminUpdateHelperTests
    {
        [Fact]
        public void RunPublishesModuleToHistoryAndAccumulative()
        {
            // A fresh GUID folder for each test; Run creates the module tree below it.
            var root = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            var module = new SfmUpdateModuleInfo { ModuleName = "ClientARM" };
            module.UpdateFiles.Add(new UpdateFile("a.dll", new byte[] { 1, 2, 3 }));
            var helper = new AdminUpdateHelper(new UpdateFormEventArgs(new List<SfmUpdateModuleInfo> { module }, "1.2", null), root);
            var errors = new List<string>();
            // Errors arrive through this event rather than as exceptions, so an empty list is what
            // shows the run succeeded.
            helper.AdminUpdateShitException += (s, a) => errors.Add(a.ErrorMessage);

            helper.Run();

            var moduleDir = Path.Combine(root, "ClientARM");
            Assert.Empty(errors);
            // Histories holds one folder per published version, named the version, an underscore,
            // then a timestamp; the wildcard matches it without knowing the time.
            Assert.Single(Directory.GetDirectories(Path.Combine(moduleDir, "Histories"), "1.2_*"));
            Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(Path.Combine(moduleDir, "Accumulative", "a.dll")));
            Assert.Equal("1.2", File.ReadAllText(Path.Combine(moduleDir, "Accumulative", "Version", "Version.txt")));
            Directory.Delete(root, true);
        }

        [Fact]
        public void AfternoonHistoryFolderReadsBackItsTime()
        {
            var root = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            // The timestamp after the underscore runs year.month.day.hour.minute.second; hour 18
            // must come back as 18, not 6, so the time is read on a 24-hour clock.
            var folder = Directory.CreateDirectory(Path.Combine(root, "1.2_2026.12.13.18.15.42")).FullName;

            Assert.Equal(new DateTime(2026, 12, 13, 18, 15, 42), HistoryUpdateFolder.Parse(folder).UpdateCreationDateTime);
            Directory.Delete(root, true);
        }
    }
}
