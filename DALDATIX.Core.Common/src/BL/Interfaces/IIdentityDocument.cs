/*
 * Contract for an identity document: an optional issue date, series, number and issuer, and a
 * document name ID whose name is read-only.
 */
using System;

namespace DALDATIX.Core.Common.BL.Interfaces
{
    public interface IIdentityDocument
    {
        DateTime? Date { get; set; }
        long DocumentNameID { get; set; }
        string DocumentName { get; }
        string IssuedBy { get; set; }
        string Number { get; set; }
        string Series { get; set; }
    }
}
