/*
 * Takes a StaticDirectoryStatus and a PitaDirectoryOrgStatus and returns an IPitaOrgDirectoryItem
 * list; GuideElementPitaOrgListGetter has the same signature.
 */
using System.Collections.Generic;
using DALDATIX.DataManager.Common.Enums;
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace FormsLibrary.Helper
{
    public delegate List<IPitaOrgDirectoryItem> GuideElementPITAOrgListGetter(StaticDirectoryStatus directoryStatus, PitaDirectoryOrgStatus directoryPITAStatus);
}
