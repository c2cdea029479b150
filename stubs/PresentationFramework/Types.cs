// Stand-in for WPF's PresentationFramework under Mono (see the project file): type names only, for type loading.
using System.Globalization;

namespace System.Windows
{
    public class FrameworkElement { }

    public class Window : Controls.ContentControl { }
}

namespace System.Windows.Controls
{
    public class Control : FrameworkElement { }

    public class ContentControl : Control { }

    public class UserControl : ContentControl { }

    public class ItemsControl : Control { }

    public class ComboBox : ItemsControl { }
}

namespace System.Windows.Controls.Primitives
{
    public class Popup : FrameworkElement { }
}

namespace System.Windows.Data
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class ValueConversionAttribute : Attribute
    {
        public ValueConversionAttribute(Type sourceType, Type targetType) { }
    }

    public interface IValueConverter
    {
        object Convert(object value, Type targetType, object parameter, CultureInfo culture);
        object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture);
    }

    public interface IMultiValueConverter
    {
        object Convert(object[] values, Type targetType, object parameter, CultureInfo culture);
        object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture);
    }
}

namespace System.Windows.Markup
{
    public interface IStyleConnector
    {
        void Connect(int connectionId, object target);
    }
}

namespace MS.Win32
{
    /// <summary>The theme state that ClientARM's start sets through reflection.</summary>
    internal static class UxThemeWrapper
    {
        private static bool _isActive;
        private static string _themeColor;
        private static string _themeName;
    }
}
