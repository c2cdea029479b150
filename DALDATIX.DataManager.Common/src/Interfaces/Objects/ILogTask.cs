/*
 * Run record for a task keyed by a long TaskID. It holds start and end times, an optional error
 * code with description, the next ID, date and date-time parameters, and a RowCount.
 */
using System;

namespace DALDATIX.DataManager.Common.Interfaces.Objects
{
    public interface ILogTask
    {
        long TaskID { get; set; }
        DateTime? DateRunWork { get; set; }
        DateTime? DateEndWork { get; set; }
        int? ErrorCode { get; set; }
        string ErrorDescription { get; set; }
        int? NextParamID { get; set; }
        DateTime? NextParamDate { get; set; }
        DateTime? NextParamDateTime { get; set; }
        int RowCount { get; set; }
    }
}
