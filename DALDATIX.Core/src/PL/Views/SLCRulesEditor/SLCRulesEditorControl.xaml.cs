/*
 * Code-behind for the rule editor, which loads the XAML layout and handles two of its events.
 * Selecting a version in the message-type tree stores it on the view model and closes the
 * drop-down that holds the tree, while selecting a message-type node leaves the event unhandled.
 * Clicking the add-rule button closes that button's drop-down.
 */
using System.Windows;
using System.Windows.Controls;

namespace DALDATIX.Core.PL.Views.SLCRulesEditor
{
    using ViewModels.SLCRulesEditor;
    using Xceed.Wpf.Toolkit;

    public partial class SLCRulesEditorControl
    {
        public SLCRulesEditorControl()
        {
            this.InitializeComponent();
        }

        private void TreeViewMessageTypeVersion_OnSelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            if (e.NewValue == null)
            {
                return;
            }

            if (e.NewValue is SLCRulesEditorViewModel.TreeViewMessageType)
            {
                // For a message-type node the drop-down is not closed; only selecting a version
                // closes it.
                e.Handled = false;

                return;
            }

            if (e.NewValue is SLCRulesEditorViewModel.TreeViewVersion)
            {
                var viewModel = (SLCRulesEditorViewModel)DataContext;
                viewModel.MessageTypeVersionSelected = (SLCRulesEditorViewModel.TreeViewItem)e.NewValue;
                e.Handled = true;

                var dropDownButton = (DropDownButton)FindName("MessageTypeVersionDropDown");
                dropDownButton.IsOpen = false;
            }
        }

        private void AddRuleDropDownButton_OnClick(object sender, RoutedEventArgs e)
        {
            var dropDownButton = (DropDownButton)FindName("AddRuleDropDownButton");
            dropDownButton.IsOpen = false;
        }
    }
}
