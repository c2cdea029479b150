/*
 * Organisation entry of a directory: nullable ID and active status, name, registration data and
 * issuer, address, FIO, reasons, UNP and an optional date. A PitaDirectoryOrgStatus Type
 * classifies the entry.
 */
using System;
using DALDATIX.DataManager.Common.Enums;

namespace DALDATIX.DataManager.Common.Interfaces.Objects
{
    public interface IPitaOrgDirectoryItem
    {
        int? ID { get; set; }
        string Name { get; set; }
        int? StatusActive { get; set; }
        string RegistrationData { get; set; }
        string RegWho { get; set; }
        string Address { get; set; }
        string FIO { get; set; }
        string Reasons { get; set; }
        string UNP { get; set; }
        DateTime? Date { get; set; }
        PitaDirectoryOrgStatus Type { get; set; }
    }
}
