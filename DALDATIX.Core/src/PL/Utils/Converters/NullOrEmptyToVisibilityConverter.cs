using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Data;
using System.Windows;

namespace DALDATIX.Core.PL.Utils.Converters
{
    /// <summary>
    /// Converte un valore null in Visibility.Collapsed e un valore Not null in Visibility.Visible
    /// </summary>
    [ValueConversion(typeof(object), typeof(Visibility))]
    public class NullOrEmptyToVisibilityConverter : BaseConverter<NullOrEmptyToVisibilityConverter>
    {
        /// <summary>
        /// Converte un valore null in Visibility.Collapsed e un valore Not null in Visibility.Visible
        /// </summary>
        /// <param name="value">Valore da convertire</param>
        /// <param name="targetType">Destinazione della conversione (Visibility)</param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        public override object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Collapsed rather than Hidden, so the element takes no layout space.
            if (value == null)
                return Visibility.Collapsed;

            //Controllo se value è una collection
            if (value is ICollection)
            {
                ICollection collection = value as ICollection;
                // An empty collection hides the element like null; Count is read on every
                // conversion.
                return (collection.Count > 0) ? Visibility.Visible : Visibility.Collapsed;
            }

            return Visibility.Visible;
        }
    }
}
