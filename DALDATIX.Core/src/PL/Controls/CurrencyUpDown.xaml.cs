/*
 * Limits text typed into a decimal up-down control to digits and a single decimal separator of the
 * current culture, marking other input handled so it is dropped.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Xceed.Wpf.Toolkit;

namespace DALDATIX.Core.PL.Controls
{
	/// <summary>
	/// Логика взаимодействия для CurrencyUpDown.xaml
	/// </summary>
	public partial class CurrencyUpDown : DecimalUpDown
	{
		public CurrencyUpDown()
		{
			InitializeComponent();
		}

		private void DecimalUpDown_PreviewTextInput(object sender, TextCompositionEventArgs e)
		{
			string sep = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
			if (e.Text.Contains(sep) && Text.Contains(sep))
			{
				e.Handled = true;
				return;
			}

			decimal dec;
			// AllowDecimalPoint admits no sign or group separator, so typing "-" is blocked; the
			// separator alone needs its own check because TryParse rejects it.
			if (e.Text != sep && !decimal.TryParse(e.Text, NumberStyles.AllowDecimalPoint, null, out dec))
				e.Handled = true;
		}

	}
}
