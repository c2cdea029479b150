using System;
using DALDATIX.DataManager.Common.Exceptions;

namespace DALDATIX.Common.Interfaces
{
    /// <summary>
    /// Central point for user-facing messages so commands do not show dialogs directly.
    /// </summary>
    public interface IInformationManager
    {
        /// <summary>
        /// Show Information Message
        /// </summary>
        void ShowInformation(string message);
        void ShowInformation(string message, string title);

        /// <summary>
        /// Show Warning Message
        /// </summary>
        void ShowWarning(string message, string title);

        /// <summary>
        /// Show Error Message
        /// </summary>
        void ShowError(string message);
        void ShowError(string message, string title);
        void ShowError(DataManagerException ex);
        /// <summary>
        /// Shows the error and also returns the displayed text through errorMessage, for logging.
        /// </summary>
        void ShowError(Exception ex, out string errorMessage);

        /// <summary>
        /// Show Authorization Message
        /// </summary>
        void ShowAuthorizationException(AuthorizationException ex);
        /// <summary>
        /// Same as the single-argument form, but also hands back the shown text.
        /// </summary>
        void ShowAuthorizationException(AuthorizationException ex, out string errorMessage);
    }
}
