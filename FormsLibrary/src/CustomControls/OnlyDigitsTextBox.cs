/*
 * Marks as handled, and so drops, every typed character that is neither a char.IsDigit digit,
 * which includes non-Latin decimal digits, nor a control character such as Backspace.
 */
using System.Windows.Forms;

namespace DALDATIX.CustomControls
{
    /// <summary>
    /// Поле ввода, принимающее только цифры.
    /// </summary>
    public class OnlyDigitsTextBox : TextBox
    {
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
            base.OnKeyPress(e);
        }
    }
}
