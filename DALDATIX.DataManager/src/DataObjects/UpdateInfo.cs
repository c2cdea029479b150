/*
 * Base for DocumentInfo: an update version string, a release date that may be null, and a
 * description.
 */
using System;
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace DALDATIX.DataManager.DataObjects
{
    internal class UpdateInfo : IUpdateInfo
    {
        #region Implementation of IUpdateInfo

        public string UpdateVersion { get; set; }
        public DateTime? DateRelease { get; set; }
        public string Description { get; set; }

        #endregion
    }
}
