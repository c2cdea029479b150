using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace DALDATIX.FormWorkerInterfaces.Helper
{
    /// <summary>
    /// Maps a document to the document it is linked to for additional information.
    /// </summary>
    public delegate IDocument RequestAdditionalInfoDocumentGetter(IDocument document);

    /// <summary>
    /// Represents request additional info event handler
    /// </summary>
    public delegate void RequestAdditionalInfoEventHandler(object sender, RequestAdditionalInfoEventArgs args);

}
