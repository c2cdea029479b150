/*
 * Form contract that takes ModuleRole flags, possibly several combined, plus a module name, and
 * exposes IsDisposed.
 */
using DALDATIX.DataManager.Common.Enums;

namespace DALDATIX.DataManager.Common.Interfaces.Forms
{
    public interface IPermissionsForm
    {
        void SetPermissions(ModuleRole role, string moduleName);

        bool IsDisposed { get; }
    }
}
