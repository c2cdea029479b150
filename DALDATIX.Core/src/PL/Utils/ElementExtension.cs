/*
 * Attached properties that can only restrict an element. Setting IsEnabled to false disables the
 * element, and setting IsReadOnly to true makes it read-only. Each does this by writing the
 * element's own property from a change callback.
 */
using System.Windows;
using System.Windows.Controls.Primitives;

namespace DALDATIX.Core.PL.Utils
{
    public static class ElementExtension
    {
        public static readonly DependencyProperty IsEnabled = DependencyProperty.RegisterAttached("IsEnabled", typeof(bool),
            typeof(ElementExtension), new PropertyMetadata(true, OnIsEnabledChanged));
        public static bool GetIsEnabled(DependencyObject obj)
        {
            return (bool)obj.GetValue(IsEnabled);
        }
        public static void SetIsEnabled(DependencyObject obj, bool value)
        {
            obj.SetValue(IsEnabled, value);
        }
        private static void OnIsEnabledChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Only the change to false has an effect. Setting it back to true does not re-enable
            // the element, so enabling has to come from elsewhere.
            if ((bool)e.NewValue == false)
                d.SetValue(UIElement.IsEnabledProperty, false);
        }

        public static readonly DependencyProperty IsReadOnly = DependencyProperty.RegisterAttached("IsReadOnly", typeof(bool),
            typeof(ElementExtension), new PropertyMetadata(false, OnIsReadOnlyChanged));
        public static bool GetIsReadOnly(DependencyObject obj)
        {
            return (bool)obj.GetValue(IsReadOnly);
        }
        public static void SetIsReadOnly(DependencyObject obj, bool value)
        {
            obj.SetValue(IsReadOnly, value);
        }
        private static void OnIsReadOnlyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Same one-way rule: true writes TextBoxBase.IsReadOnly, and false leaves it as it is.
            // On an element that is not a text box, the value is stored but nothing reads it.
            if ((bool)e.NewValue == true)
                d.SetValue(TextBoxBase.IsReadOnlyProperty, true);
        }
    }
}
