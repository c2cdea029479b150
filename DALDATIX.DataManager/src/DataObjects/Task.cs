/*
 * Full task record as a plain data object: to the fields of TaskShortData it adds procedure names,
 * timing values with their interval-type codes, run and next-parameter dates and a binding-source
 * code.
 */
using System;
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace DALDATIX.DataManager.DataObjects
{
    /// <summary>
    /// Extends TaskShortData, so an instance serves both as that type and as ITask.
    /// </summary>
    internal class Task : TaskShortData, ITask
    {
        public string TaskType { get; set; }
        public string ReadProc { get; set; }
        public string WriteProc { get; set; }
        public int? GoodTimeWork { get; set; }
        public int? GoodTimeWorkIntervalType { get; set; }
        public int? ErrorResetTime { get; set; }
        public int? ResetErrorTimeIntervalType { get; set; }
        public int? RecalErrorTime { get; set; }
        public int? RecalErrorTimeIntervalType { get; set; }
        public DateTime? DateRunWork { get; set; }
        public int? NextParamID { get; set; }
        public DateTime? NextParamDate { get; set; }
        public DateTime? NextParamDateTime { get; set; }
        public int? BindingSourceType { get; set; }
        public string ReadProcNext { get; set; }
    }
}
