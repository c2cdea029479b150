/*
 * Pairs a documents form with its filter options. Unlike most payloads here, it does not derive
 * from EventArgs, and both values are fixed once built.
 */
using FormsLibrary.Interfaces;
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace FormsLibrary.Helper
{
    public class DocumentFilterFormEventArgs
    {
        public DocumentFilterFormEventArgs(IDocumentsForm documentsForm, IFilterOptions filterOptions)
        {
            DocumentsForm = documentsForm;
            FilterOptions = filterOptions;
        }

        public IDocumentsForm DocumentsForm { get; private set; }

        public IFilterOptions FilterOptions { get; private set; }
    }
}
