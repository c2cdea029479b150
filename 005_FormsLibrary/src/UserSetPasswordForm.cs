using System;
using System.Drawing;
using System.Windows.Forms;
using DALDATIX.ResourceHandler;

namespace FormsLibrary
{
    /// <summary>
    /// Смена пароля текущего пользователя: пароль вводится дважды.
    /// </summary>
    public class UserSetPasswordForm : Form
    {
        private Label lblPassword;
        private Label lblConfirm;
        private TextBox txtPassword;
        private TextBox txtConfirm;
        private Button btnOk;
        private Button btnCancel;

        public UserSetPasswordForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Новый пароль
        /// </summary>
        public string GetFormData()
        {
            return txtPassword.Text;
        }

        private void BtnOkClick(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(txtPassword.Text) || txtPassword.Text != txtConfirm.Text)
            {
                MessageBox.Show("Пароли пусты или не совпадают", SimpleResourceManager.Current.GetString("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.lblPassword = new Label();
            this.lblConfirm = new Label();
            this.txtPassword = new TextBox();
            this.txtConfirm = new TextBox();
            this.btnOk = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.lblPassword.Location = new Point(12, 15);
            this.lblPassword.Size = new Size(120, 16);
            this.lblPassword.Text = "Новый пароль";
            this.txtPassword.Location = new Point(140, 12);
            this.txtPassword.Size = new Size(170, 20);
            this.txtPassword.UseSystemPasswordChar = true;
            this.lblConfirm.Location = new Point(12, 43);
            this.lblConfirm.Size = new Size(120, 16);
            this.lblConfirm.Text = "Повторите пароль";
            this.txtConfirm.Location = new Point(140, 40);
            this.txtConfirm.Size = new Size(170, 20);
            this.txtConfirm.UseSystemPasswordChar = true;
            this.btnOk.Location = new Point(154, 74);
            this.btnOk.Size = new Size(75, 23);
            this.btnOk.Text = "ОК";
            this.btnOk.Click += new EventHandler(this.BtnOkClick);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(235, 74);
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "Отмена";
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(322, 108);
            this.Controls.AddRange(new Control[] { this.lblPassword, this.txtPassword, this.lblConfirm, this.txtConfirm, this.btnOk, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UserSetPasswordForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Смена пароля";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
