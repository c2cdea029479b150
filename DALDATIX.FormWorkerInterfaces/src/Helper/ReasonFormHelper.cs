using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace DALDATIX.FormWorkerInterfaces.Helper
{
    /// <summary>
    /// Maps a document to the related document the reason form needs.
    /// </summary>
    public delegate IDocument ReasonFormDocumentGetter(IDocument document);

    /// <summary>
    /// Represents reason form event handler
    /// </summary>
    public delegate void ReasonFormEventHandler(object sender, ReasonFormEventArgs args);

}
