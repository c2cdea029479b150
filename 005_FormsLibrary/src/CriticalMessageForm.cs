using System;
using System.Drawing;
using System.Windows.Forms;
using Message = DALDATIX.Messager.Common.Message;
using FormsLibrary.Helper;

namespace FormsLibrary
{
    /// <summary>
    /// Всплывающее важное сообщение. Сообщение мессагера требует подтверждения, и при закрытии
    /// окна отправитель узнаёт, подтверждено ли оно.
    /// </summary>
    public class CriticalMessageForm : BalloonWindow.BalloonForm
    {
        private readonly Message _message;
        private bool _confirmed;
        private Label lblCaption;
        private Label lblClose;
        private TextBox txtMessage;
        private Button btnConfirm;

        public event CriticalMessageFormClosedEventHandler CriticalMessageClosed;

        public CriticalMessageForm(Message message) : this(Convert.ToString(message.MessageContent), true)
        {
            _message = message;
        }

        public CriticalMessageForm(string text, bool isConfirmRequired)
        {
            InitializeComponent();
            txtMessage.Text = text;
            btnConfirm.Visible = isConfirmRequired;
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);

            var handler = CriticalMessageClosed;
            if (handler != null && _message != null)
            {
                handler(this, new CriticalMessageFormClosedEventArgs(_message, _confirmed));
            }
        }

        private void BtnConfirmClick(object sender, EventArgs e)
        {
            _confirmed = true;
            Close();
        }

        private void LblCloseClick(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.lblCaption = new Label();
            this.lblClose = new Label();
            this.txtMessage = new TextBox();
            this.btnConfirm = new Button();
            this.SuspendLayout();
            this.lblCaption.Location = new Point(8, 6);
            this.lblCaption.Size = new Size(240, 16);
            this.lblCaption.Font = new Font(this.Font, FontStyle.Bold);
            this.lblCaption.ForeColor = Color.DarkRed;
            this.lblCaption.Text = "Важное сообщение";
            this.lblClose.Location = new Point(256, 4);
            this.lblClose.Size = new Size(20, 18);
            this.lblClose.Text = "X";
            this.lblClose.Click += new EventHandler(this.LblCloseClick);
            this.txtMessage.BackColor = Color.MistyRose;
            this.txtMessage.BorderStyle = BorderStyle.None;
            this.txtMessage.Location = new Point(8, 28);
            this.txtMessage.Multiline = true;
            this.txtMessage.ReadOnly = true;
            this.txtMessage.Size = new Size(268, 92);
            this.btnConfirm.Location = new Point(176, 124);
            this.btnConfirm.Size = new Size(100, 22);
            this.btnConfirm.Text = "Ознакомлен";
            this.btnConfirm.Click += new EventHandler(this.BtnConfirmClick);
            this.BackColor = Color.MistyRose;
            this.ClientSize = new Size(284, 152);
            this.Controls.Add(this.btnConfirm);
            this.Controls.Add(this.txtMessage);
            this.Controls.Add(this.lblClose);
            this.Controls.Add(this.lblCaption);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "CriticalMessageForm";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
