/*
 * Adds to IDocumentsForm a PaperFormShow event, which reuses the selected-document handler, and
 * SendToArchive, which passes only an XDocument.
 */
using FormsLibrary.Helper;
using DALDATIX.DataManager.Common.Interfaces.Forms;
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace FormsLibrary.Interfaces
{
    public interface IKFMDocumentsForm : IDocumentsForm, IPermissionsForm
    {
        event DocumentsFormSelectedDocumentValueEventHandler PaperFormShow;

        event DocumentsFormSendToArchiveEventHandler SendToArchive;
    }
}
