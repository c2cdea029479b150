/*
 * Declares PaperArchivesGetter, a parameterless callback that returns an IKFMPaperArchive list.
 */
using System.Collections.Generic;
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace FormsLibrary.Helper
{
    public delegate List<IKFMPaperArchive> PaperArchivesGetter();
}
