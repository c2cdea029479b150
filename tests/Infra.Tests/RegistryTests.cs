/*
 * Round-trips a module's version through RegistryModuleHelper and checks how a module with no key
 * reads.
 */
using System;
using DALDATIX.RegistryHelper;
using Microsoft.Win32;
using Xunit;

namespace Infra.Tests
{
    /// <summary>
    /// 025: module versions under HKCU\Software\DALDATIX\&lt;module&gt; (Mono keeps them in ~/.mono/registry).
    /// </summary>
    public class RegistryTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own module key and
        /// cannot see another's.
        /// </summary>
        private readonly string _module = "InfraTests" + Guid.NewGuid().ToString("N");

        /// <summary>
        /// Runs after each test; passing false lets the delete pass quietly when the test never
        /// created the key.
        /// </summary>
        public void Dispose()
        {
            using (var key = Registry.CurrentUser.OpenSubKey(@"Software\DALDATIX", true))
                key.DeleteSubKeyTree(_module, false);
        }

        [Fact]
        public void SetVersionInstallsModuleAndIsReadBack()
        {
            RegistryModuleHelper.SetVersion(_module, "1.2.3.4");

            Assert.True(RegistryModuleHelper.IsModuleInstaled(_module));
            Assert.Equal("1.2.3.4", RegistryModuleHelper.GetVersion(_module));
        }

        [Fact]
        public void UnknownModuleReadsEmptyAndStaysNotInstalled()
        {
            // Without SetVersion the key is absent: the version reads as an empty string and the
            // module does not count as installed.
            Assert.Equal(string.Empty, RegistryModuleHelper.GetVersion(_module));
            Assert.False(RegistryModuleHelper.IsModuleInstaled(_module));
        }
    }
}
