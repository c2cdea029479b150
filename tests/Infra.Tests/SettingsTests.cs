/*
 * Tests that CustomSettings keeps values in a config file and reads them back. Each test gets its
 * own temporary folder through XDG_DATA_HOME before CustomSettings.Initialize runs. Open builds a
 * fresh instance, so a check on a second instance proves the value came from the file and not from
 * memory. The tests cover defaults on a new file, Save, Reload and the SettingsSaving event.
 */
using System;
using System.IO;
using ConfigurationHandler;
using Xunit;

namespace Infra.Tests
{
    /// <summary>
    /// 004: settings go to %LOCALAPPDATA%\DALDATIX\&lt;product&gt;\&lt;product&gt;.config; Mono takes
    /// LocalApplicationData from XDG_DATA_HOME, pointed here at a fresh folder per test.
    /// </summary>
    public class SettingsTests : IDisposable
    {
        /// <summary>
        /// The "N" format gives 32 hex digits with no hyphens, so each test instance gets a
        /// distinct folder name.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "infra-settings-" + Guid.NewGuid().ToString("N"));

        public SettingsTests()
        {
            Directory.CreateDirectory(_dir);
            // This must be set before Initialize so the settings path is resolved under this
            // test's folder.
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", _dir);
            CustomSettings.Initialize("DALDATIX", "InfraTests");
        }

        public void Dispose()
        {
            // A recursive delete is needed because the config file sits in product subfolders.
            Directory.Delete(_dir, true);
        }

        // A fresh instance opened as the program opens Default: IsInitialize opens the file.
        private static CustomSettings Open()
        {
            // Passing true lets Activator use a non-public parameterless constructor.
            var settings = (CustomSettings)Activator.CreateInstance(typeof(CustomSettings), true);
            Assert.True(settings.IsInitialize);
            return settings;
        }

        [Fact]
        public void SavedValueIsReadBackFromFile()
        {
            var settings = Open();
            settings.OracleServer = "127.0.0.1:1521/test";
            settings.Save();

            // A second instance can only return this value by reading the saved file.
            Assert.Equal("127.0.0.1:1521/test", Open().OracleServer);
        }

        [Fact]
        public void NewFileTakesDefaultValueAndSavesIt()
        {
            var settings = Open();
            Assert.Equal("Russian", settings.Language);
            settings.Save();

            // The search covers all subdirectories because the file is nested under the product
            // folders. Index 0 throws if no file was written.
            Assert.Contains("value=\"Russian\"", File.ReadAllText(Directory.GetFiles(_dir, "*.config", SearchOption.AllDirectories)[0]));
        }

        // The settings form at the first start: the box shows the default, the user's value is read back and saved.
        [Fact]
        public void NewFileKeepsAValueSetBeforeSave()
        {
            var settings = Open();
            Assert.Equal("203.0.113.20", settings.FastiServer);
            settings.FastiServer = "127.0.0.1";
            Assert.Equal("127.0.0.1", settings.FastiServer);
            settings.Save();

            // A fresh instance shows that the value set before the first Save replaced the default
            // in the file.
            Assert.Equal("127.0.0.1", Open().FastiServer);
        }

        [Fact]
        public void ReloadDropsUnsavedChanges()
        {
            var settings = Open();
            settings.Language = "Kazakh";
            settings.Save();
            settings.Language = "English";
            // Reload reads the file back, so "English" is lost and the saved "Kazakh" returns.
            settings.Reload();

            Assert.Equal("Kazakh", settings.Language);
        }

        [Fact]
        public void SavingEventCarriesChangedKeysUnlessAppCloses()
        {
            var settings = Open();
            string changed = null;
            // The handler records the name of the first changed property.
            settings.SettingsSaving += (s, e) => changed = e.ChangesProperties[0].Name;

            settings.OracleServer = "a";
            // With true, the handler leaves changed null.
            settings.Save(true);
            Assert.Null(changed);

            settings.OracleServer = "b";
            settings.Save();
            Assert.Equal("OracleServer", changed);
        }
    }
}
