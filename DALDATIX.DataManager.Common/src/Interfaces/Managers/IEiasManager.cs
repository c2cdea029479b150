/*
 * Single operation, Send, taking a document's IDocumentInfo and returning nothing.
 */
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace DALDATIX.DataManager.Common.Interfaces.Managers
{
    public interface IEiasManager
    {
        void Send(IDocumentInfo documentInfo);
    }
}
