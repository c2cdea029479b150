using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using DALDATIX.Core.Common.BL.Models;

namespace DALDATIX.Core.PL.Utils.Converters
{
    /// <summary>
    /// Konwerter, który na podstawie wartości przekazanych w wiązaniu zwraca tylko te elementy słownika, które mają żądany parent_code.
    /// <para/>W wiązaniach te wartości to kolejno: wartości słownika (szereg znaczników) oraz wartość parent_code
    /// </summary>
    public class DirectoryValuesFilterConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {

            // With only the dictionary bound there is no parent code to filter by, so the list is
            // returned whole.
            if (values.Count() == 1)
            {
                return values[0];
            }

            // Returning null while the parent code is unbound gives an empty list instead of all
            // entries.
            if (DependencyProperty.UnsetValue.Equals(values[1]))
            {
                return null;
            }

            var parentCode = System.Convert.ToInt64(values[1]);

            // Every entry must be a HierarchicalDirectoryValue, or enumerating the cast throws.
            var hierarchicalDirectoryValues = ((List<DirectoryValue>)values[0]).Cast<HierarchicalDirectoryValue>();
            // Entries with no parent code never match, even when the requested code is 0.
            var result = hierarchicalDirectoryValues.Where(v => v.ParentCode.GetValueOrDefault() == parentCode && v.ParentCode.HasValue).ToList();

            return result;

        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
