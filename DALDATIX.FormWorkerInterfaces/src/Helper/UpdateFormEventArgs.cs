/*
 * Bundles the modules to update with a version string and a release date. AdminUpdateHelper reads
 * all three, using the version in history folder names and in Version.txt.
 */
using System;
using System.Collections.Generic;
using DALDATIX.FormWorkerInterfaces.Objects;

namespace DALDATIX.FormWorkerInterfaces.Helper
{
    public class UpdateFormEventArgs : EventArgs
    {
        public UpdateFormEventArgs(List<SfmUpdateModuleInfo> modulesUpdate, string updateVersion, DateTime? dateRelease)
        {
            ModulesUpdate = modulesUpdate;
            UpdateVersion = updateVersion;
            DateRelease = dateRelease;
        }

        public string UpdateVersion { get; set; }
        public DateTime? DateRelease { get; set; }

        /// <summary>
        /// The list reference cannot be replaced after construction, though its contents can still
        /// change.
        /// </summary>
        public List<SfmUpdateModuleInfo> ModulesUpdate { get; private set; }
    }
}
