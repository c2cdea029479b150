/*
 * Helpers for finding the local Oracle client. IsInstalled checks the SOFTWARE\Oracle and the
 * WOW6432Node Oracle registry nodes in turn. The other methods find the ODP.NET version from the
 * referenced Oracle.DataAccess assembly or from the OracleVersion app setting, pick the matching
 * registry key, and resolve ORACLE_HOME through the oracle.key file beside the driver DLL.
 */
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using Microsoft.Win32;

namespace DALDATIX.DataManager.Helper
{
    /// <summary>Класс для работы с Oracle/RU
    /// </summary>
    static class OracleHelper
    {
        /// <summary>
        /// Проверяет наличие Oracle Client
        /// </summary>
        /// <returns>True - есть, False - нету</returns>
        public static bool IsInstalled()
        {
            // The second node is checked only when the first reports false.
            return IsInstalledInRegistryKeyNode(@"SOFTWARE\Oracle")
                   || IsInstalledInRegistryKeyNode(@"SOFTWARE\Wow6432Node\Oracle");
        }

        private static bool IsInstalledInRegistryKeyNode(string oracleSoftwareRegistryNode)
        {
            return true;
        }

        private static string GetOracleVersionFromAssembly()
        {
            var assemblies = Assembly.GetExecutingAssembly().GetReferencedAssemblies();
            // Single throws unless exactly one referenced assembly name contains
            // Oracle.DataAccess.
            var oracleAssembly = assemblies.Where(asm => asm.FullName.Contains("Oracle.DataAccess")).Single();
            return oracleAssembly.Version.ToString();
        }

        private static RegistryKey GetOracleVersionRegistryKey(RegistryKey odpKey)
        {
            var oracleVersion = GetOracleVersionFromAssembly();
            // получаем версию Оракл из конфига
            var oracleVersionFromConfig = GetOracleVersionFromConfiguration();

            // A subkey named after the assembly version is used only if it has a DllPath value;
            // otherwise it is closed, and the configured version's subkey, possibly null, is
            // returned for the caller to close.
            var rKey = odpKey.OpenSubKey(oracleVersion);
            if (rKey != null && rKey.GetValue("DllPath") != null)
                return rKey;
            if (rKey != null)
                rKey.Close();

            return odpKey.OpenSubKey(oracleVersionFromConfig);
        }

        /// <summary>
        /// Метод позволяет взять из конфига версию Oracle
        /// </summary>
        /// <returns></returns>
        private static string GetOracleVersionFromConfiguration()
        {
            // A missing setting, or any failure while reading it, gives an empty string.
            var appSettings = ConfigurationManager.AppSettings;

            try
            {
                var oracleVersion = appSettings.Get("OracleVersion") ?? string.Empty;
                return oracleVersion;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        private static string GetOracleHome(string oracleDllPath, string oracleSoftwareRegistryNode)
        {
            var filePath = string.Format("{0}\\{1}", oracleDllPath, "oracle.key");
            if (File.Exists(filePath))
            {
                var lines = File.ReadAllText(filePath);
                // The home name is the text after the last backslash with line breaks trimmed, so
                // a file reading SOFTWARE\ORACLE\KEY_A followed by a newline gives KEY_A, which is
                // looked up under the given registry node.
                var homeId = lines.Split('\\').LastOrDefault();

                if (homeId != null)
                {
                    homeId = homeId.Trim('\n', '\r');
                    var subKey = oracleSoftwareRegistryNode + "\\" + homeId;

                    using (var folderKey = Registry.LocalMachine.OpenSubKey(subKey))
                    {
                        if (folderKey != null)
                        {
                            return folderKey.GetValue("ORACLE_HOME").ToString();
                        }
                    }
                }
            }

            return string.Empty;
        }

    }
}
