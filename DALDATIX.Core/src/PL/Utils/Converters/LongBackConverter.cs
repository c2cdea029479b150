/*
 * Passes values to the view unchanged. On the way back it fills a long or a nullable long source.
 */
using System;
using System.Globalization;
using System.Windows;

namespace DALDATIX.Core.PL.Utils.Converters
{
    public class LongBackConverter : BaseConverter<LongBackConverter>
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }
        public override object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (targetType == typeof(long))
            {
                // A cleared input writes 0 into a non-nullable long, while a nullable target keeps
                // null. Any other target type gets UnsetValue, so the source is left alone.
                return value == null ? 0 : value;
            }
            if (targetType == typeof(long?))
            {
                return value;
            }
            return DependencyProperty.UnsetValue;
        }
    }
}
