/*
 * User log query values: a login, a long action value and an optional start-to-end date range.
 */
using System;

namespace DALDATIX.DataManager.Common.Interfaces.Objects
{
    public interface ISearchUserLog
    {
        string UserLogin { get; set; }
        long ActionValue { get; set; }
        DateTime? DateStart { get; set; }
        DateTime? DateEnd { get; set; }
    }
}
