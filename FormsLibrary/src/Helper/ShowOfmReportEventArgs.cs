/*
 * Wraps one IOfmReport, which cannot be replaced after construction.
 */
using System;
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace FormsLibrary.Helper
{
    public class ShowOfmReportEventArgs : EventArgs
    {
        public ShowOfmReportEventArgs(IOfmReport report)
        {
            Report = report;
        }

        public IOfmReport Report { get; private set; }
    }
}
