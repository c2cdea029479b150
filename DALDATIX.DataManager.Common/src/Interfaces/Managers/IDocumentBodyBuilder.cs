/*
 * Factory for a new IDocument, inherited as Create by IDocumentManager.
 */
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace DALDATIX.DataManager.Common.Interfaces.Managers
{
    public interface IDocumentBodyBuilder
    {
        IDocument Create();
    }
}
