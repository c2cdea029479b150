/*
 * Both attached properties share OnChanged, which runs when either one is set. It acts only when
 * the target is a FrameworkElement, both properties are present and the designer is running, as
 * reported by ViewModelBase.IsInDesignModeStatic. It then reads, by reflection, the public
 * property named ViewModelName from the locator and assigns its value to DataContext. Because the
 * callback rechecks both values, the two properties can be set in either order.
 */
using System.Windows;
using GalaSoft.MvvmLight;

namespace DALDATIX.Core.PL.Extensions
{
	/// <summary>
	/// Attached properties that give a control its design-time DataContext: the property named
	/// ViewModelName of the ViewModelLocator. At run time the view builder sets the DataContext.
	/// </summary>
	public static class ViewModelLocatorProperty
	{
		public static readonly DependencyProperty LocatorProperty =
			DependencyProperty.RegisterAttached("ViewModelLocator", typeof(object), typeof(ViewModelLocatorProperty), new PropertyMetadata(null, OnChanged));

		public static readonly DependencyProperty ViewModelNameProperty =
			DependencyProperty.RegisterAttached("ViewModelName", typeof(string), typeof(ViewModelLocatorProperty), new PropertyMetadata(null, OnChanged));

		public static object GetViewModelLocator(DependencyObject obj)
		{
			return obj.GetValue(LocatorProperty);
		}

		public static void SetViewModelLocator(DependencyObject obj, object value)
		{
			obj.SetValue(LocatorProperty, value);
		}

		public static string GetViewModelName(DependencyObject obj)
		{
			return (string)obj.GetValue(ViewModelNameProperty);
		}

		public static void SetViewModelName(DependencyObject obj, string value)
		{
			obj.SetValue(ViewModelNameProperty, value);
		}

		private static void OnChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			var element = d as FrameworkElement;
			var locator = GetViewModelLocator(d);
			var name = GetViewModelName(d);
			if (element == null || locator == null || name == null || !ViewModelBase.IsInDesignModeStatic)
				return;
			// GetProperty matches names case-sensitively, so "main" does not find a property named
			// Main; an unknown name leaves DataContext unchanged.
			var property = locator.GetType().GetProperty(name);
			if (property != null)
				element.DataContext = property.GetValue(locator, null);
		}
	}
}
