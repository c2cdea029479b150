using System.Windows.Forms;

namespace DALDATIX.Common.Forms
{
	partial class LoginForm
	{
		private System.ComponentModel.IContainer components = null;

		private Label labelLogin;
		private Label labelPassword;
		private TextBox textBoxLogin;
		private TextBox textBoxPassword;
		private Button buttonOk;
		private Button buttonCancel;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			labelLogin = new Label();
			labelPassword = new Label();
			textBoxLogin = new TextBox();
			textBoxPassword = new TextBox();
			buttonOk = new Button();
			buttonCancel = new Button();
			this.SuspendLayout();
			// 
			// labelLogin
			// 
			labelLogin.AutoSize = true;
			labelLogin.Location = new System.Drawing.Point(12, 15);
			labelLogin.Name = "labelLogin";
			labelLogin.Text = "Логин:";
			// 
			// labelPassword
			// 
			labelPassword.AutoSize = true;
			labelPassword.Location = new System.Drawing.Point(12, 41);
			labelPassword.Name = "labelPassword";
			labelPassword.Text = "Пароль:";
			// 
			// textBoxLogin
			// 
			textBoxLogin.Location = new System.Drawing.Point(80, 12);
			textBoxLogin.Name = "textBoxLogin";
			textBoxLogin.Size = new System.Drawing.Size(180, 20);
			textBoxLogin.TabIndex = 0;
			// 
			// textBoxPassword
			// 
			textBoxPassword.Location = new System.Drawing.Point(80, 38);
			textBoxPassword.Name = "textBoxPassword";
			textBoxPassword.Size = new System.Drawing.Size(180, 20);
			textBoxPassword.TabIndex = 1;
			textBoxPassword.UseSystemPasswordChar = true;
			// 
			// buttonOk
			// 
			buttonOk.DialogResult = DialogResult.OK;
			buttonOk.Location = new System.Drawing.Point(104, 70);
			buttonOk.Name = "buttonOk";
			buttonOk.Size = new System.Drawing.Size(75, 23);
			buttonOk.TabIndex = 2;
			buttonOk.Text = "Войти";
			// 
			// buttonCancel
			// 
			buttonCancel.DialogResult = DialogResult.Cancel;
			buttonCancel.Location = new System.Drawing.Point(185, 70);
			buttonCancel.Name = "buttonCancel";
			buttonCancel.Size = new System.Drawing.Size(75, 23);
			buttonCancel.TabIndex = 3;
			buttonCancel.Text = "Отмена";
			// 
			// LoginForm
			// 
			this.AcceptButton = buttonOk;
			this.CancelButton = buttonCancel;
			this.ClientSize = new System.Drawing.Size(272, 105);
			this.Controls.Add(labelLogin);
			this.Controls.Add(labelPassword);
			this.Controls.Add(textBoxLogin);
			this.Controls.Add(textBoxPassword);
			this.Controls.Add(buttonOk);
			this.Controls.Add(buttonCancel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "LoginForm";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Вход в систему";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
