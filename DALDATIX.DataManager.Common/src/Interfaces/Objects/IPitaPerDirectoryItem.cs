/*
 * Person entry of a directory, parallel to the organisation entry. It adds countries and a
 * document with its registration data and issuer. The birth value, DataBirth, is held as a string
 * rather than a date, and Type is a PitaDirectoryListType.
 */
using System;
using DALDATIX.DataManager.Common.Enums;

namespace DALDATIX.DataManager.Common.Interfaces.Objects
{
    public interface IPitaPerDirectoryItem
    {
        int? ID { get; set; }
        string Countrys { get; set; }
        string Document { get; set; }
        int? StatusActive { get; set; }
        string DocumentRegistrationData { get; set; }
        string DocumentRegWho { get; set; }
        string Address { get; set; }
        string FIO { get; set; }
        string Reasons { get; set; }
        string UNP { get; set; }
        string DataBirth { get; set; }
        PitaDirectoryListType Type { get; set; }

    }
}
