/*
 * Receipt view that resets Language to the current culture after loading its markup, so any value
 * set in the markup is replaced.
 */
using System.Windows.Controls;
using System.Windows;
using System.Windows.Markup;
using System.Globalization;

namespace DALDATIX.Core.PL.Views
{
	/// <summary>
	/// Interaction logic for ReceiptControl.xaml
	/// </summary>
	public partial class ReceiptControl : BaseControl
	{
		public ReceiptControl()
		{
			InitializeComponent();
			Language = XmlLanguage.GetLanguage(CultureInfo.CurrentCulture.IetfLanguageTag);
		}
    }

}
