/*
 * Extends IReport's id, name and content with a parameter string, an optional StartDate–EndDate
 * range, visible-parameter text and an SfmName. It also has nullable operation status and message
 * stage values.
 */
using System;

namespace DALDATIX.DataManager.Common.Interfaces.Objects
{
    public interface IOfmReport : IReport
    {
        string Param { get; set; }
        DateTime? StartDate { get; set; }
        DateTime? EndDate { get; set; }
        string ParamsVisible { get; set; }
        string SfmName { get; set; }

        Int32? OperationStatus { get; set; }
        Int32? MessageStage { get; set; }
    }

}
