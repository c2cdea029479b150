/*
 * Release data: an update version, an optional release date and a description, mixed into both
 * document info interfaces.
 */
using System;

namespace DALDATIX.DataManager.Common.Interfaces.Objects
{
    public interface IUpdateInfo
    {
        string UpdateVersion { get; set; }
        DateTime? DateRelease { get; set; }
        string Description { get; set; }
    }
}
