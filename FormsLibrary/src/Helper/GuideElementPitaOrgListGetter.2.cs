/*
 * Same signature as GuideElementPITAOrgListGetter but a separate delegate type, so their instances
 * are not interchangeable.
 */
using System.Collections.Generic;
using DALDATIX.DataManager.Common.Enums;
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace FormsLibrary.Helper
{
    public delegate List<IPitaOrgDirectoryItem> GuideElementPitaOrgListGetter(StaticDirectoryStatus directoryStatus, PitaDirectoryOrgStatus directoryPITAStatus);
}
