/*
 * Full task definition built on ITaskShortData. It adds the task type, read and write procedure
 * names, timing values, binding source type and the next-parameter state.
 */
using System;

namespace DALDATIX.DataManager.Common.Interfaces.Objects
{
    public interface ITask : ITaskShortData
    {
        string TaskType { get; set; }
        string ReadProc { get; set; }
        string WriteProc { get; set; }
        /// <summary>
        /// Each of the three time values, GoodTimeWork, ErrorResetTime and RecalErrorTime, has its
        /// own nullable interval type member beside it.
        /// </summary>
        int? GoodTimeWork { get; set; }
        int? GoodTimeWorkIntervalType { get; set; }
        int? ErrorResetTime { get; set; }
        int? ResetErrorTimeIntervalType { get; set; }
        int? RecalErrorTime { get; set; }
        int? RecalErrorTimeIntervalType { get; set; }
        DateTime? DateRunWork { get; set; }
        int? NextParamID { get; set; }
        DateTime? NextParamDate { get; set; }
        DateTime? NextParamDateTime { get; set; }
        int? BindingSourceType { get; set; }
        string ReadProcNext { get; set; }
    }
}
