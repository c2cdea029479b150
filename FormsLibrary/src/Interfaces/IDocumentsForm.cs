/*
 * Documents list form contract built on IPermissionsForm. It receives data through settable
 * callback properties (documents by status, tickets, child trees, document types, counters,
 * reasons and organisation types) and reports user actions as events. Callers drive it with
 * UpdateData, RefreshDocumentsType, ApplyFilter, SetDocumentCounters and SetEnableSendedButton,
 * and can show it as an MDI child through MdiParent.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using DALDATIX.DataManager.Common.Interfaces.Forms;
using DALDATIX.DataManager.Common.Interfaces.Objects;
using FormsLibrary.Helper;
using DALDATIX.DataManager.Common.Objects;

namespace FormsLibrary.Interfaces
{
   public interface IDocumentsForm : IPermissionsForm
   {
   	event DocumentsFormGetDocumentsEventHandler GetDocuments;
      DocumentsFormGetter DocumentGetter { get; set; }

		event DocumentsFormSelectedDocumentValueEventHandler SelectedDocumentValue;

      event DocumentsFormALLSelectedDocumentValueEventHandler ALLSelectedDocumentValue;

      event DocumentsFormReceiveDocumentsEventHandler ReceiveDocuments;
      /// <summary>
      /// Uses the same handler type as ReceiveDocuments, so its handlers get plain EventArgs with
      /// no payload.
      /// </summary>
      event DocumentsFormReceiveDocumentsEventHandler RequestCounterReport;

      event DocumentsFormChildViewEventHandler ChildView;

      event DocumentsFormFilterFormShowEventHandler FilterFormShow;

      DocumentsFormGetTicketsDelegate TicketsGetter { get; set; }

      DocumentsFormChildsGetter ChildsGetter { get; set; }

      DocumentsFormChildsGetterByID ChildsGetterByID { get; set; }

      DocumentsFormDocumetsTypeGetter DocumentsTypeGetter { get; set; }

      DocumentsCountGetter DocumentsCountGetter { get; set; }

      MessreasonListGetter MessreasonGetter { get; set; }

      /// <summary>
      /// Both count getters return int?, so callers can receive null instead of a count.
      /// </summary>
      DocumentRegCountGetter DocumentRegCountGetter { get; set; }

      DocumentErrorCountGetter DocumentErrorCountGetter { get; set; }

      Form MdiParent { get; set; }

      void Show();

   	void UpdateData();
      void RefreshDocumentsType();
		void ApplyFilter(IEnumerable<IDocumentInfo> list);
      void SetDocumentCounters(IEnumerable<DocumentInfoCounter> counters);

      void SetEnableSendedButton(bool value);

      OrganisationFormTypesGetter OrganisationFormTypesGetter { get; set; }
      OrganizationsTypesGetter OrganizationsTypesGetter { get; set; }

      event DocumentsFormChildResendEventHandler ChildResend;

      /// <summary>
      /// LockRefresh and UnlockRefresh are declared as a pair, with no arguments or return values.
      /// </summary>
      void LockRefresh();
      void UnlockRefresh();
   }
}
