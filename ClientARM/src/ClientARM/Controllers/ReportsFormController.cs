/*
 * Opens the reports list as an MDI child of the main window and fills it with every report from
 * the reports manager. When the form asks to view a report, the report is loaded and its content
 * is shown in a print-preview form, which is another MDI child. Authorization and data-manager
 * failures are shown through the information manager. Loading or viewing with no report selected
 * shows a notice instead.
 */
using System.Collections.Generic;
using System.Text;
using DALDATIX.Common.Interfaces;
using DALDATIX.Common.Logics;
using FormsLibrary;
using FormsLibrary.Helper;
using DALDATIX.DataManager.Common.Exceptions;
using DALDATIX.DataManager.Common.Interfaces.Builders;
using FormsLibrary.Interfaces;
using DALDATIX.ResourceHandler;

namespace ClientARM.Controllers
{
	public class ReportsFormController
	{
		#region private readonly ...
		private readonly IManagerBuilder _builder;
		private readonly IInformationManager _messageInformation;
		#endregion

		public ReportsFormController(IManagerBuilder builder, IInformationManager messageInformation)
		{
			_builder = builder;
			_messageInformation = messageInformation;
		}

		private static string GetMessage(string message)
		{
			return SimpleResourceManager.Current.GetString(message);
		}

		public void Show()
		{
			// The form is made a child of the main window and added to its Window menu before the
			// data is loaded, so it appears even if loading fails.
			IReportsListForm form = new ReportsListForm
			                        	{
			                        		MdiParent = (System.Windows.Forms.Form)MdiWorkLogic.MainForm
			                        	};
			MdiWorkLogic.AddToWindowItemsMenu((System.Windows.Forms.Form)form);
			form.ShowReportViewFormRequest += ReportsListFormShowReportViewFormRequest;
			List<global::DALDATIX.DataManager.Common.Interfaces.Objects.IReport> allReports;
			// If loading fails, the error is shown and an empty list is used, so the form still
			// opens with no reports in it.
			try
			{
				allReports = _builder.SfmReportsManager.GetAll();
			}
			catch (AuthorizationException ex)
			{
				_messageInformation.ShowAuthorizationException(ex);
				allReports = new List<global::DALDATIX.DataManager.Common.Interfaces.Objects.IReport>();
			}
			catch (DataManagerException ex)
			{
				_messageInformation.ShowError(ex);
				allReports = new List<global::DALDATIX.DataManager.Common.Interfaces.Objects.IReport>();
			}
			form.FillReportsList(allReports);
			form.Show();
		}

		private void ReportsListFormShowReportViewFormRequest(object sender, ShowReportViewFormRequestEventArgs args)
		{
			if (args.Report != null)
			{
				try
				{
					// Content is read only after Load returns. Either caught exception returns
					// before any print form is created.
					_builder.SfmReportsManager.Load(args.Report);
				}
				catch (AuthorizationException ex)
				{
					_messageInformation.ShowAuthorizationException(ex);
					return;
				}
				catch (DataManagerException ex)
				{
					_messageInformation.ShowError(ex);
					return;
				}

				DocumentPrintForm form = new DocumentPrintForm(false)
				                          	{
				                          		MdiParent = (System.Windows.Forms.Form)MdiWorkLogic.MainForm,
				                          		Content = args.Report.Content
				                          	};
				MdiWorkLogic.AddToWindowItemsMenu(form);
				((System.Windows.Forms.Control) form).Show();
			}
			else
			{
				// With no report selected, nothing opens and the user gets a notice instead.
				_messageInformation.ShowInformation(GetMessage("Edit.List.Operation.View"), GetMessage("Title.Operation.Cancel"));
			}
		}
	}
}
