/*
 * Carries an IReport for a report view request. The parameterless constructor leaves Report null
 * until it is assigned.
 */
using System;
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace FormsLibrary.Helper
{
    public class ShowReportViewFormRequestEventArgs : EventArgs
    {
        public IReport Report { get; set; }

        public ShowReportViewFormRequestEventArgs()
        {
            
        }

        public ShowReportViewFormRequestEventArgs(IReport report)
        {
            Report = report;
        }
    }
}
