/*
 * Code-behind for a bordered collapsible user control. It exposes Header, IsExpanded and
 * IsContentEnabled as dependency properties so that its markup and its callers can bind to them.
 */
using System.Windows;
using System.Windows.Controls;

namespace DALDATIX.Core.PL.Controls
{
    public partial class Expander : UserControl
    {
        public Expander()
        {
            this.InitializeComponent();

            // Set after InitializeComponent, so this value replaces any border thickness the
            // markup assigned to the control itself.
            this.BorderThickness = new Thickness(2);
        }

        public static readonly DependencyProperty HeaderProperty =
            DependencyProperty.Register("Header", typeof(string), typeof(Expander));

        public string Header
        {
            get { return (string)GetValue(HeaderProperty); }
            set { SetValue(HeaderProperty, value); }
        }

        /// <summary>
        /// Defaults to true, so a new expander starts open. IsContentEnabled likewise starts
        /// enabled.
        /// </summary>
        public static readonly DependencyProperty IsExpandedProperty = 
            DependencyProperty.Register("IsExpanded", typeof(bool), typeof(Expander), new PropertyMetadata(true));

        public bool IsExpanded
        {
            get { return (bool)GetValue(IsExpandedProperty); }
            set { SetValue(IsExpandedProperty, value); }
        }

        public static readonly DependencyProperty IsContentEnabledProperty =
            DependencyProperty.Register("IsContentEnabled", typeof(bool), typeof(Expander), new PropertyMetadata(true));

        public bool IsContentEnabled
        {
            get { return (bool)GetValue(IsContentEnabledProperty); }
            set { SetValue(IsContentEnabledProperty, value); }
        }
    }
}
