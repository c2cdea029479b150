/*
 * Gives a ComboBox type-ahead. For each key press it builds the text the user would end up with,
 * finds the first item that starts with it, selects that item and highlights the untyped
 * remainder.
 */
using System.Windows.Forms;

namespace FormsLibrary.Helper
{
    public static class ComboboxAutoCompleteHelper
    {
        public static void AutoComplete(ComboBox cb, KeyPressEventArgs e)
        {
            AutoComplete(cb, e, false);
        }

        public static void AutoComplete(ComboBox cb, KeyPressEventArgs e, bool blnLimitToList)
        {
            string sFindStr = "";
            //backspace presssed
            if (e.KeyChar == 8)
            {
                if (cb.SelectionStart <= 1)
                {
                    cb.Text = "";
                    return;
                }
                if (cb.SelectionLength == 0)
                {
                    sFindStr = cb.Text.Substring(0, cb.Text.Length - 1);
                }
                else
                {
                    sFindStr = cb.Text.Substring(0, cb.SelectionStart - 1);
                }
            }
            else if (cb.SelectionLength == 0)
            {
                sFindStr = cb.Text + e.KeyChar;
            }
            else
            {
                sFindStr = cb.Text.Substring(0, cb.SelectionStart) + e.KeyChar;
            }

            int index = -1;
            index = cb.FindString(sFindStr);
            if (index != -1)
            {
                cb.SelectedText = "";
                cb.SelectedIndex = index;
                // Example: with items Apple and Apricot, text Ap and key r, the search text is
                // Apr. FindString picks Apricot, and selecting from 3 to the end highlights icot.
                cb.SelectionStart = sFindStr.Length;
                cb.SelectionLength = cb.Text.Length;
                // Marking the key handled stops the control from inserting the character again
                // over the text just set.
                e.Handled = true;
            }
            else
            {
                e.Handled = blnLimitToList;
            }
        }
    }
}
