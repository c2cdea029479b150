/*
 * Receives only an XDocument and no sender; IKFMDocumentsForm.SendToArchive uses this type.
 */
using System.Xml.Linq;

namespace FormsLibrary.Helper
{
    public delegate void DocumentsFormSendToArchiveEventHandler(XDocument xDoc);
}
