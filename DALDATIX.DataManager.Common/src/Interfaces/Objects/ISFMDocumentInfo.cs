/*
 * Combines IDocumentInfo and IUpdateInfo, adding only a DocumentNumberStr string.
 */
namespace DALDATIX.DataManager.Common.Interfaces.Objects
{
    public interface ISFMDocumentInfo : IDocumentInfo, IUpdateInfo
    {
        string DocumentNumberStr { get; set; }
    }
}
