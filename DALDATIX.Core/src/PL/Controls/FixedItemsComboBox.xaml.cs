#region using

using System.Data;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System;
using System.Linq;

#endregion

namespace DALDATIX.Core.PL.Controls
{
    public partial class FixedItemsComboBox : ComboBox
    {
        public FixedItemsComboBox()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Pushes the current SelectedValue to the bound source explicitly, so a value picked by
        /// keyboard or drop-down is not lost when the text is re-applied after validation.
        /// </summary>
        private void UpdateDataSource()
        {
            // Перед вызовом происходит валидация и набираемый текст эмититруется как значение. После этого TextProperty выполняет
            // Select SelectProperty и игнорирует введенное значение. Явное обновление DataSource позволяет не потерять
            // установленное значение
            var be = GetBindingExpression(SelectedValueProperty);
            if (be != null)
            {
                be.UpdateSource();
            }
        }

        /// <summary>
        /// Enter commits the value here, not in KeyDown, as the existing comment there explains.
        /// </summary>
        private void ComboBox_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return || e.Key == Key.Enter)
            {
                UpdateDataSource();
                return;
            }

            if (string.IsNullOrEmpty(Text))
            {
                return;
            }

            // Each item's DisplayMemberPath property is read by reflection; a missing property or
            // a null value throws, and so does a null ItemsSource.
            var textPath = DisplayMemberPath;
            var items = ItemsSource.Cast<object>();
            // Typing is allowed only while some item's display text starts with the typed text
            // (case-sensitive, culture-aware StartsWith).
            if (items.Any(i => i.GetType().GetProperty(textPath).GetValue(i, null).ToString().StartsWith(Text)))
            {
                return;
            }

            // No match, so the last character is dropped and the caret moved back one, e.g. "Abx"
            // with no item starting that way becomes "Ab".
            TextBox tb = this.Template.FindName("PART_EditableTextBox", this) as TextBox;
            int caretIndex = tb.CaretIndex - 1;
            tb.Text = tb.Text.Remove(tb.Text.Length - 1);
            tb.CaretIndex = caretIndex;
            e.Handled = true;
        }

        private void ComboBox_KeyDown(object sender, KeyEventArgs e)
        {
            // обработка нажатия enter перенесена в keyUp, т.к. в этом событии ButtonHelper уже получил event и выполняет
            // обработку окна с ошибкой до того, как мы успеем установить обновление элемента
        }

        /// <summary>
        /// On leaving the box, text with no selection is cleared, so free text not in the list is
        /// never kept.
        /// </summary>
        private void ComboBox_LostFocus(object sender, RoutedEventArgs e)
        {
            if (SelectedIndex == -1)
            {
                Text = "";
                return;
            }

            var textPath = DisplayMemberPath;
            var items = ItemsSource.Cast<object>();
            var first = new[] { SelectedItem }.Concat(items).FirstOrDefault(i => i.GetType().GetProperty(textPath).GetValue(i, null).ToString().StartsWith(Text));
            if (first == null)
            {
                Text = "";
                return;
            }

            // Text is replaced by the full display text of the selected item if it matches the prefix,
            // otherwise of the first item matching the prefix.
            Text = first.GetType().GetProperty(textPath).GetValue(first, null).ToString();
        }

        private void ComboBox_DropDownClosed(object sender, EventArgs e)
        {
            UpdateDataSource();
        }
    }
}
