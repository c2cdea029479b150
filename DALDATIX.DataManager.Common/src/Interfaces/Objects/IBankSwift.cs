/*
 * Data shape of one bank SWIFT record returned by ISwiftManager lookups; IdCountry may be null.
 */
using System;

namespace DALDATIX.DataManager.Common.Interfaces.Objects
{
    public interface IBankSwift
    {
        int ID { get; set; }

        String Description { get; set; }

        String Name { get; set; }

        Int32? IdCountry { get; set; }

        String TownName { get; set; }
    }
}
