using System.Windows;

namespace DALDATIX.Core.PL.Views.SLCRulesEditor
{
	/// <summary>
	/// Interaction logic for AssignValueRuleControl.xaml
	/// </summary>
	public partial class AssignValueRuleControl
	{
		/// <summary>
		/// Code-behind only; the DataContext is the AssignValueRuleViewModel given to GetView.
		/// </summary>
		public AssignValueRuleControl()
		{
			InitializeComponent();
		}
	}
}
