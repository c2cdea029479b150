/*
 * Per-machine record of a module: IP and Windows account, module name and version, a nullable last
 * date and a boolean status.
 */
using System;

namespace DALDATIX.DataManager.Common.Interfaces.Objects
{
    public interface IModuleUpdate
    {
        string Ip { get; set; }
        string WindowsAccount { get; set; }
        string ModuleName { get; set; }
        string Version { get; set; }
        DateTime? LastDate { get; set; }
        bool Status { get; set; }
    }
}
