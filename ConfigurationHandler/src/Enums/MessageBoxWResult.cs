namespace ConfigurationHandler.Enums
{
    /// <summary>
    ///   Result values for the underlying API `MessageBoxW`.
    /// </summary>
    public enum MessageBoxWResult : uint
    {
        /// <summary>
        ///   OK button was selected.
        /// </summary>
        Ok = 1,
        /// <summary>
        ///   Cancel button was selected.
        /// </summary>
        Cancel = 2,
        /// <summary>
        ///   Abort button was selected.
        /// </summary>
        Abort = 3,
        /// <summary>
        ///   Retry button was selected.
        /// </summary>
        Retry = 4,
        /// <summary>
        ///   Ignore button was selected.
        /// </summary>
        Ignore = 5,
        /// <summary>
        ///   Yes button was selected.
        /// </summary>
        Yes = 6,
        /// <summary>
        ///   No button was selected.
        /// </summary>
        No = 7,
        /// <summary>
        ///   <b> Windows 2000/XP: </b> Close button was selected. If the message box has no Close button, this return value is not used.
        /// </summary>
        Close = 8,
        /// <summary>
        ///   <b> Windows 2000/XP: </b> Help button was selected. If the message box has no Help button, this return value is not used.
        /// </summary>
        Help = 9,
        /// <summary>
        ///   <b> Windows 2000/XP: </b> Try Again button was selected.
        /// </summary>
        TryAgain = 10,
        /// <summary>
        ///   <b> Windows 2000:</b> Continue button was selected.
        /// </summary>
        Continue = 11,
        /// <summary>
        ///   <b> Windows 2000: </b> Timeout on message box.
        /// </summary>
        Timeout = 32000
    }
}
