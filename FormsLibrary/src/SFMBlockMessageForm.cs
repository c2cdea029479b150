/*
 * A modal dialog that collects a free-text reason. The caller shows it, checks whether the result
 * is OK or Cancel, and then reads Reason. Reason returns the text box contents as typed, or an
 * empty string if nothing was entered.
 */
using System.Windows.Forms;

namespace FormsLibrary
{
    /// <summary>
    /// Запрашивает причину блокировки или разблокировки субъекта.
    /// </summary>
    public class SFMBlockMessageForm : Form
    {
        private readonly TextBox textBoxReason;

        public SFMBlockMessageForm()
        {
            var label = new Label { Text = "Причина:", Left = 10, Top = 10, AutoSize = true };
            // The box is multiline but does not set AcceptsReturn, so pressing Enter in it presses
            // the OK button instead of starting a new line.
            textBoxReason = new TextBox { Left = 10, Top = 30, Width = 360, Height = 80, Multiline = true };
            var buttonOK = new Button { Text = "ОК", Left = 214, Top = 120, DialogResult = DialogResult.OK };
            var buttonCancel = new Button { Text = "Отмена", Left = 295, Top = 120, DialogResult = DialogResult.Cancel };
            Text = "Причина";
            ClientSize = new System.Drawing.Size(380, 155);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            Controls.AddRange(new Control[] { label, textBoxReason, buttonOK, buttonCancel });
        }

        /// <summary>
        /// Введённая причина.
        /// </summary>
        public string Reason
        {
            // The text is still readable after ShowDialog returns, because closing a modal dialog
            // does not dispose it.
            get { return textBoxReason.Text; }
        }
    }
}
