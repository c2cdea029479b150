using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Markup;

namespace DALDATIX.Core.PL.Utils.Converters
{
	/// <summary>
	/// Base of the value converters: used in XAML as a markup extension, it hands out one shared
	/// instance of T.
	/// </summary>
	public abstract class BaseConverter<T> : MarkupExtension, IValueConverter where T : class, new()
	{
		private static T _converter;

		public override object ProvideValue(IServiceProvider serviceProvider)
		{
			return _converter ?? (_converter = new T());
		}

		public abstract object Convert(object value, Type targetType, object parameter, CultureInfo culture);

		public virtual object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			throw new NotSupportedException();
		}
	}
}
