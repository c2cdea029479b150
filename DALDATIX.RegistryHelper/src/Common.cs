/*
 * Resolves per-user registry keys under HKEY_CURRENT_USER\Software, creating DALDATIX and an admin
 * module's UpdateModulesPath key on demand. Each property read returns a new key the caller must
 * dispose.
 */
using Microsoft.Win32;

namespace DALDATIX.RegistryHelper
{
    internal static class Common
    {
        internal static RegistryKey Software
        {
            get { return Registry.CurrentUser.OpenSubKey("Software", true); }
        }

        internal static RegistryKey Daldatix
        {
            get { return Software.CreateSubKey("DALDATIX"); }
        }

        internal static RegistryKey UpdateModulesPath(string moduleadminname)
        {
            var adminmodule = Daldatix.CreateSubKey(moduleadminname);
            // CreateSubKey creates any missing key, so both levels exist after a non-null return.
            return adminmodule == null ? null : adminmodule.CreateSubKey("UpdateModulesPath");
        }
    }
}
