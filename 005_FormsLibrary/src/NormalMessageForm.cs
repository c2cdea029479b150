using System;
using System.Drawing;
using System.Windows.Forms;
using Message = DALDATIX.Messager.Common.Message;

namespace FormsLibrary
{
    /// <summary>
    /// Всплывающее сообщение администратора, полученное через мессагер.
    /// </summary>
    public class NormalMessageForm : BalloonWindow.BalloonForm
    {
        private Label lblCaption;
        private Label lblClose;
        private TextBox txtMessage;

        public NormalMessageForm(Message message)
        {
            InitializeComponent();
            txtMessage.Text = Convert.ToString(message.MessageContent);
        }

        private void LblCloseClick(object sender, EventArgs e)
        {
            FadeClose();
        }

        private void InitializeComponent()
        {
            this.lblCaption = new Label();
            this.lblClose = new Label();
            this.txtMessage = new TextBox();
            this.SuspendLayout();
            this.lblCaption.Location = new Point(8, 6);
            this.lblCaption.Size = new Size(240, 16);
            this.lblCaption.Font = new Font(this.Font, FontStyle.Bold);
            this.lblCaption.Text = "Сообщение администратора";
            this.lblClose.Location = new Point(256, 4);
            this.lblClose.Size = new Size(20, 18);
            this.lblClose.Text = "X";
            this.lblClose.Click += new EventHandler(this.LblCloseClick);
            this.txtMessage.BackColor = Color.LightCyan;
            this.txtMessage.BorderStyle = BorderStyle.None;
            this.txtMessage.Location = new Point(8, 28);
            this.txtMessage.Multiline = true;
            this.txtMessage.ReadOnly = true;
            this.txtMessage.Size = new Size(268, 112);
            this.BackColor = Color.LightCyan;
            this.ClientSize = new Size(284, 148);
            this.Controls.Add(this.txtMessage);
            this.Controls.Add(this.lblClose);
            this.Controls.Add(this.lblCaption);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "NormalMessageForm";
            this.Opacity = 0.85;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
