/*
 * Shared OK and Cancel handlers for rule editors. OK closes the form with OK only when the
 * RuleViewModel in DataContext is valid, and Cancel always closes it.
 */
using DALDATIX.Core.PL.ViewModels.SLCRulesEditor;
using System.Windows;
using System.Windows.Forms;

namespace DALDATIX.Core.PL.Views.SLCRulesEditor
{
	public class RuleControl : BaseControl
	{
		protected void OKButton_OnClick(object sender, RoutedEventArgs e)
		{
			if (((RuleViewModel)DataContext).IsValid())
			{
				Form.DialogResult = DialogResult.OK;
				Form.Close();
			}
		}

		protected void CancelButton_OnClick(object sender, RoutedEventArgs e)
		{
			Form.DialogResult = DialogResult.Cancel;
			Form.Close();
		}
	}

}
