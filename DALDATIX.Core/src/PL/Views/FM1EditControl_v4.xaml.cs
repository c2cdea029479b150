/*
 * Code-behind that only loads this control's XAML markup.
 */
using System.Windows;

namespace DALDATIX.Core.PL.Views
{
	public partial class FM1EditControl_v4
	{
		public FM1EditControl_v4()
		{
			InitializeComponent();
		}
	}
}
