using System;
using System.Globalization;
using System.Windows.Data;

namespace DALDATIX.Core.PL.Utils.Converters
{
    /// <summary>
    /// Converte valori null in false mentre i valori diversi da null in true
    /// </summary>
    [ValueConversion(typeof(object), typeof(bool))]
    class NullOrEmptyToBoolConverter : BaseConverter<NullOrEmptyToBoolConverter>
    {
        #region IValueConverter Members

        /// <summary>
        /// Converte valori null in false mentre i valori diversi da null in true
        /// </summary>
        /// <param name="value">Valore da convertire</param>
        /// <param name="targetType">Destinazione della conversione (bool)</param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only null is tested, so an empty string or empty collection still gives true.
            bool result;

            // Null maps to false so bindings such as IsEnabled switch off when there is no value.
            if (value == null)
            {
                result = false;
            }
            else
            {
                result = true;
            }

            return result;
        }

        #endregion
    }
}
