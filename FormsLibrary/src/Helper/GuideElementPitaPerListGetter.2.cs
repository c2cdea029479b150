/*
 * Same signature as GuideElementPITAPerListGetter but a separate delegate type, so their instances
 * are not interchangeable.
 */
using System.Collections.Generic;
using DALDATIX.DataManager.Common.Enums;
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace FormsLibrary.Helper
{
    public delegate List<IPitaPerDirectoryItem> GuideElementPitaPerListGetter(StaticDirectoryStatus directoryStatus, PitaDirectoryListType directoryPITAStatus);
}
