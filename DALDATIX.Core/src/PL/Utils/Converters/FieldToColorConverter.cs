/*
 * Picks the foreground brush for a document field in bindings: the virtual field types are drawn
 * gray, and every other type uses the system control text colour.
 */
using DALDATIX.Core.BL.SLC;
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;

namespace DALDATIX.Core.PL.Utils.Converters
{
    [ValueConversion(typeof(DocumentField), typeof(Brush))]
    public class FieldToColorConverter : BaseConverter<FieldToColorConverter>
    {
        /// <summary>
        /// Array.IndexOf matches these by exact value, so a combined flag value is not treated as
        /// virtual.
        /// </summary>
        private static DataType[] VirtualTypes = new DataType[]
        {
                DataType.V_NOTEMPTY,DataType.V_COUNT, DataType.V_NUMBER
        };

        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var field = (DocumentField)value;

            if (Array.IndexOf(VirtualTypes, field.DataType) < 0)
            {
              return  SystemColors.ControlTextBrush ;
            }

            return Brushes.Gray;
        }
    }
}
