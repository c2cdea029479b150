using DALDATIX.Core.Common.DAL;

namespace FormsLibrary
{
    /// <summary>
    /// Список документов рабочего места администратора.
    /// </summary>
    public class SfmAdminDocumentsForm : DocumentsForm
    {
        public SfmAdminDocumentsForm(IDirectoryService directoryService)
            : base(directoryService)
        {
        }
    }
}
