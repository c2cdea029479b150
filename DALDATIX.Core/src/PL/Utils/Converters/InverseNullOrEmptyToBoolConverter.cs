using System;
using System.Globalization;
using System.Windows.Data;

namespace DALDATIX.Core.PL.Utils.Converters
{
    /// <summary>
    /// Converte valori null in true mentre i valori diversi da null in false
    /// </summary>
    [ValueConversion(typeof(object), typeof(bool))]
    public class InverseNullOrEmptyToBoolConverter : BaseConverter<InverseNullOrEmptyToBoolConverter>
    {
        /// <summary>
        /// Converte valori null in true mentre i valori diversi da null in false
        /// </summary>
        /// <param name="value">Valore da convertire</param>
        /// <param name="targetType">Destinazione della conversione (bool)</param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only null yields true; empty strings and empty collections yield false despite the
            // class name.
            return value == null;
        }
    }
}
