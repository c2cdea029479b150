using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace DALDATIX.FormWorkerInterfaces.Helper
{
    /// <summary>
    /// Represents the document getter delegate
    /// </summary>
    public delegate IDocument BaseFormCBNViewDocumentGetter(IDocumentInfo originalDocument);
}
