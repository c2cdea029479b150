/*
 * Maps a bool to Visibility, with a bool parameter of true inverting the result.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

using DALDATIX.Core.PL.Utils.Converters;

namespace DALDATIX.Core.PL.Utils.Converters
{
	[ValueConversion(typeof(bool), typeof(Visibility))]
	public class BoolToVisibilityConverter<T>: BaseConverter<T> where T : class, new()
	{
		public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
            // A null parameter means no inversion, and a null value counts as false. For example,
            // value true with parameter true gives Collapsed.
            bool flag = (bool)(parameter ?? false);
            bool val = (bool)(value ?? false);
			bool result = flag ? !val : val;		// invert logic
			return result ? Visibility.Visible : Visibility.Collapsed;
		}
	}

    [ValueConversion(typeof(bool), typeof(Visibility))]
	public class BoolToVisibilityConverter : BoolToVisibilityConverter<BoolToVisibilityConverter>
	{ }
}
