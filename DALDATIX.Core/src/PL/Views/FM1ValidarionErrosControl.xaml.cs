/*
 * Window that lists validation errors. The given dictionary becomes its DataContext, so markup
 * bindings read its key and value pairs.
 */
using System.Collections.Generic;
using System.Windows;

namespace DALDATIX.Core.PL.Views
{
	/// <summary>
	/// Interaction logic for FM1ValidationErrosControl.xaml
	/// </summary>
	public partial class FM1ValidationErrosControl : Window
	{
		public      FM1ValidationErrosControl(Dictionary<string, string> errors)
		{
            InitializeComponent();
            DataContext = errors;
		}
	}
}
