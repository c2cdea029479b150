using System.Windows.Controls;
using System.Windows;

namespace DALDATIX.Core.PL.Views
{
	/// <summary>
	/// Interaction logic for FM1AdditionalInfoRequestControl.xaml
	/// </summary>
	public partial class FM1AdditionalInfoRequestControl
	{
		/// <summary>
		/// Code-behind only; all content is defined in the XAML.
		/// </summary>
		public FM1AdditionalInfoRequestControl()
		{
			InitializeComponent();
		}
	}
}
