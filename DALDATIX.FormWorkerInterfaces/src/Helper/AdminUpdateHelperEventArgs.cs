/*
 * Event payloads raised by AdminUpdateHelper: per-module and final completion, progress values
 * tagged with a stage index, and an error message text.
 */
using System;

namespace DALDATIX.FormWorkerInterfaces.Helper
{
    public class AdminUpdateHelperSuccessfullyUpdateEventArgs : EventArgs
    {
        public AdminUpdateHelperSuccessfullyUpdateEventArgs(bool isComplete, string moduleName, DateTime? dateRelease, string version)
        {
            IsComplete = isComplete;
            ModuleName = moduleName;
            DateRelease = dateRelease;
            Version = version;
        }

        /// <summary>
        /// Used for the closing notification of a run, so ModuleName, DateRelease and Version stay
        /// null.
        /// </summary>
        public AdminUpdateHelperSuccessfullyUpdateEventArgs(bool isComplete)
        {
            IsComplete = isComplete;
        }

        public bool IsComplete { get; set; }
        public string ModuleName { get; set; }
        public DateTime? DateRelease { get; set; }
        public string Version { get; set; }
    }

    public class AdminUpdateHelperProcessEventArgs : EventArgs
    {
        public AdminUpdateHelperProcessEventArgs(int value)
        {
            Value = value;
        }

        /// <summary>
        /// AdminUpdateHelper passes stage 1 for module-level progress and stage 2 for file copying
        /// within one module. The one-argument constructor leaves ProcessIndex at 0.
        /// </summary>
        public AdminUpdateHelperProcessEventArgs(int value, int processIndex)
        {
            Value = value;
            ProcessIndex = processIndex;
        }

        /// <summary>
        /// Holds either a maximum or a current position, depending on which event carries it.
        /// </summary>
        public int Value { get; set; }

        public int ProcessIndex { get; set; }
    }

    public class AdminUpdateShitExceptionEventArgs : EventArgs
    {
        public AdminUpdateShitExceptionEventArgs(string errormessage)
        {
            ErrorMessage = errormessage;
        }

        public string ErrorMessage { get; set; }
    }
}
