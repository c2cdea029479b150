/*
 * Gives a combo box type-ahead completion from a KeyPress handler. It computes the text the key
 * would produce and looks for the first item starting with it using FindString. On a match it
 * selects that item and highlights the completed tail. Example: with "Ap" typed and no selection,
 * 'p' gives "App", which selects "Apple" with "le" highlighted.
 */
using System;
using System.Windows.Forms;

namespace DALDATIX.UpdateWorker.Helper
{
    /// <summary>
    /// Устанавливает автозавершение для стандартного комбобокса Windows-приложения.
    /// </summary>
    public static class ComboboxAutoCompleteHelper
    {
        public static void AutoComplete(ComboBox cb, KeyPressEventArgs e)
        {
            AutoComplete(cb, e, false);
        }


        public static void AutoComplete(ComboBox cb, KeyPressEventArgs e, Boolean blnLimitToList)
        {
            String strFindStr = "";
            // For backspace, a caret at or before position 1 clears the box.
            if (e.KeyChar == 8)
            {
                if (cb.SelectionStart <= 1)
                {
                    cb.Text = "";
                    return;
                }

                if (cb.SelectionLength == 0)
                    strFindStr = cb.Text.Substring(0, cb.Text.Length - 1);
                else
                    strFindStr = cb.Text.Substring(0, cb.SelectionStart - 1);
            }
            else
            {
                if (cb.SelectionLength == 0)
                    strFindStr = cb.Text + e.KeyChar;
                else
                    strFindStr = cb.Text.Substring(0, cb.SelectionStart) + e.KeyChar;
            }

            Int32 intIdx = -1;

            intIdx = cb.FindString(strFindStr);
            if (intIdx != -1)
            {
                cb.SelectedText = "";
                cb.SelectedIndex = intIdx;
                cb.SelectionStart = strFindStr.Length;
                cb.SelectionLength = cb.Text.Length;
                e.Handled = true;
            }
            else
                e.Handled = blnLimitToList;
        }
    }
}
