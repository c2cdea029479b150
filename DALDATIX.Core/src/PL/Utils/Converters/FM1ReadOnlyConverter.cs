/*
 * Used for its side effect: given a message status and a container control, it makes the
 * container's descendant input controls editable or locked, depending on the status. The returned
 * value is Visibility.Collapsed whatever the input.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using CommonServiceLocator;
using DALDATIX.Core.BL.Models;
using Xceed.Wpf.Toolkit;

namespace DALDATIX.Core.PL.Utils.Converters
{
    public class FM1ReadOnlyConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {

            // With fewer than two values, or either binding still unset, no control is touched.
            if (values.Length < 2 || values[0] == DependencyProperty.UnsetValue || values[1] == DependencyProperty.UnsetValue)
            {
                return Visibility.Collapsed;
            }

            var status = (Common.BL.Models.MessageStatus)values[0];
            var control = (DependencyObject)values[1];
            // Only SFM_Create_Editing and SFM_Create_Rework leave controls editable; any other
            // status locks them.
            bool readOnly = status != FM1Message.Statuses.SFM_Create_Editing && status != FM1Message.Statuses.SFM_Create_Rework;

            // TextBoxes whose attached ElementExtension.IsReadOnly is true are skipped, so they
            // stay as they are under every status.
            control
                .Descendants<TextBox>()
                .Where(t => (bool)t.GetValue(ElementExtension.IsReadOnly) == false)
                .ToList()
                .ForEach(t => t.IsReadOnly = readOnly);

            // Pickers, combo boxes and check boxes are switched through IsEnabled instead, and
            // only those whose attached ElementExtension.IsEnabled is true are changed.
            control
                .Descendants<DatePicker>()
                .Where(t => (bool)t.GetValue(ElementExtension.IsEnabled) == true)
                .ToList()
                .ForEach(p => p.IsEnabled = !readOnly);

            control
                .Descendants<DecimalUpDown>()
                .Where(t => (bool)t.GetValue(ElementExtension.IsReadOnly) == false)
                .ToList()
                .ForEach(u => u.IsReadOnly = readOnly);

            control
                .Descendants<ComboBox>()
                .Where(t => (bool)t.GetValue(ElementExtension.IsEnabled) == true)
                .ToList()
                .ForEach(p => p.IsEnabled = !readOnly);

            control
                .Descendants<CheckBox>()
                .Where(t => (bool)t.GetValue(ElementExtension.IsEnabled) == true)
                .ToList()
                .ForEach(p => p.IsEnabled = !readOnly);

            control
                .Descendants<DateTimePicker>()
                .Where(t => (bool)t.GetValue(ElementExtension.IsEnabled) == true)
                .ToList()
                .ForEach(p => p.IsEnabled = !readOnly);

            // CheckBox derives from ToggleButton, so check boxes are set a second time here, with
            // the same value.
            control
                .Descendants<System.Windows.Controls.Primitives.ToggleButton>()
                .Where(t => (bool)t.GetValue(ElementExtension.IsEnabled) == true)
                .ToList().ForEach(p => p.IsEnabled = !readOnly);

            return Visibility.Collapsed;
            
        }

        /// <summary>
        /// One-way only; calling it throws NotImplementedException.
        /// </summary>
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
