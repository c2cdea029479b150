/*
 * Contract for posting a string message at information, error or warning level.
 */
namespace FormsLibrary.Balloon
{
    public interface IBalloonWindowNotiefier
    {
        void InformationMessage(string message);
        void ErrorMessage(string message);
        void WarningMessage(string message);
    }
}
