/*
 * Shows an element only when the bound ReceiptType equals the ReceiptType given as the converter
 * parameter. A null value or a null parameter collapses the element.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using DALDATIX.Core.Common.BL.Models;

namespace DALDATIX.Core.PL.Utils.Converters
{
    [ValueConversion(typeof(ReceiptType), typeof(Visibility), ParameterType = typeof(ReceiptType))]
    public class CheckReceiptTypeToVisibilityConverter : BaseConverter<CheckReceiptTypeToVisibilityConverter>
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null || parameter == null)
            {
                return Visibility.Collapsed;
            }
            // Both values are unboxed as ReceiptType, so the parameter must be a typed enum value.
            // A plain string from markup fails this cast.
            var receiptType = (ReceiptType)value;
            var parameterReceiptType = (ReceiptType)parameter;
            return receiptType == parameterReceiptType
                ? Visibility.Visible
                : Visibility.Collapsed;
        }
    }
}
