/*
 * Start and End are both nullable, so either bound may be left unset.
 */
using System;

namespace DALDATIX.DataManager.Common.Objects
{
    public class BlockedPeriod
    {
        public Nullable<DateTime> Start { get; set; }
        public Nullable<DateTime> End { get; set; }
    }
}
