/*
 * Code-behind that only loads the control's XAML markup.
 */
using System.Windows;

namespace DALDATIX.Core.PL.Views
{
	public partial class FM1EditControl
	{
		public FM1EditControl()
		{
			InitializeComponent();
		}
	}
}
