/*
 * Data holder for one logged action: a numeric id, a name, and start and end times that are each
 * null when not set.
 */
using System;
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace DALDATIX.DataManager.DataObjects
{
    internal class ActionLog : IActionLog
    {
        #region Implementation of IActionLog

        public long Id { get; set; }
        public string Name { get; set; }
        public DateTime? DateStart { get; set; }
        public DateTime? DateEnd { get; set; }

        #endregion
    }
}
