/*
 * A dialog with two masked boxes for a new password. Every edit in either box reruns the same
 * check, which switches the OK button on or off. The caller reads the password through GetFormData
 * once the dialog has closed.
 */
using System;
using System.Windows.Forms;

namespace FormsLibrary
{
    /// <summary>
    /// Ввод нового пароля с подтверждением; ОК доступна, когда оба поля заполнены и совпадают.
    /// </summary>
    public class UserSetPasswordForm : Form
    {
        private readonly TextBox textBoxPassword;
        private readonly TextBox textBoxPasswordConfirm;
        private readonly Button buttonOK;

        public UserSetPasswordForm()
        {
            var labelPassword = new Label { Text = "Новый пароль:", Left = 10, Top = 15, AutoSize = true };
            var labelConfirm = new Label { Text = "Подтверждение:", Left = 10, Top = 45, AutoSize = true };
            textBoxPassword = new TextBox { Left = 130, Top = 12, Width = 200, UseSystemPasswordChar = true };
            textBoxPasswordConfirm = new TextBox { Left = 130, Top = 42, Width = 200, UseSystemPasswordChar = true };
            // The button starts disabled because both boxes start empty, and only PasswordChanged
            // can enable it.
            buttonOK = new Button { Text = "ОК", Left = 174, Top = 80, DialogResult = DialogResult.OK, Enabled = false };
            var buttonCancel = new Button { Text = "Отмена", Left = 255, Top = 80, DialogResult = DialogResult.Cancel };
            textBoxPassword.TextChanged += PasswordChanged;
            textBoxPasswordConfirm.TextChanged += PasswordChanged;
            Text = "Смена пароля";
            ClientSize = new System.Drawing.Size(345, 115);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            Controls.AddRange(new Control[] { labelPassword, textBoxPassword, labelConfirm, textBoxPasswordConfirm, buttonOK, buttonCancel });
        }

        private void PasswordChanged(object sender, EventArgs e)
        {
            // Checking one length is enough, because equality forces the other box to match.
            // "abc"/"abc" enables OK, while "abc"/"ab" and ""/"" leave it off. The comparison is
            // ordinal and case-sensitive, so "Abc" and "abc" do not match.
            buttonOK.Enabled = textBoxPassword.Text.Length > 0 && textBoxPassword.Text == textBoxPasswordConfirm.Text;
        }

        /// <summary>
        /// Введённый пароль.
        /// </summary>
        public string GetFormData()
        {
            // The raw text is returned with no trimming. Cancel leaves whatever was typed, so read
            // it only when the dialog result is OK.
            return textBoxPassword.Text;
        }
    }
}
