/*
 * Modal filter dialog contract: callers set FilterOptions, the directory-items callback and Owner,
 * it offers Fill and ShowDialog, and it signals FilterAplayed.
 */
using System.Windows.Forms;
using FormsLibrary.Helper;
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace FormsLibrary.Interfaces
{
   public interface IDocumentFilterForm
   {
      IFilterOptions FilterOptions {get; set;}

		DocumentFilterFormDirectoryItemsGetter DirectoryItemsGetter { get; set; }

      event DocumentFilterFormEventHandler FilterAplayed;

   	Form Owner {get; set;}

      DialogResult ShowDialog();
   	void Fill();
   }
}
