/*
 * Kinds of message a Message carries; the values skip 2 and 3, so keep explicit numbers when
 * adding members.
 */
namespace DALDATIX.Messager.Common.Enums
{
    public enum MessagerType
    {
        CriticalMessage = 0, 
        NormalMessage = 1, 
        UpdateMessage = 4, 
        RequestAllForms = 5, 
        ConnectionRequest = 6, 
        DisconnectionRequest = 7,
        RequestUpdateSettings = 8,
        SetUpdateSettings = 9,
        UpdateException = 10,
        UpdateComplete = 11
    }

}
