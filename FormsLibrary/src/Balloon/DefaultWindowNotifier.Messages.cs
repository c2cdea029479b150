namespace FormsLibrary.Balloon
{
    public partial class DefaultWindowNotifier
    {
        /// <summary>
        /// Shown the same way as an information message.
        /// </summary>
        public void ErrorMessage(string message)
        {
            InformationMessage(message);
        }

        /// <summary>
        /// Shown the same way as an information message.
        /// </summary>
        public void WarningMessage(string message)
        {
            InformationMessage(message);
        }
    }
}
