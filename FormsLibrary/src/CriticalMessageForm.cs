/*
 * Builds a borderless, slightly transparent balloon in code with a title, a close label, read-only
 * text and an optional confirm button. Only the confirm button sets _confirmed, so closing with
 * the x reports false. When the form was created from a Message, closing it raises
 * CriticalMessageClosed with that message and the flag.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Message = DALDATIX.Messager.Common.Message;
using FormsLibrary.Helper;

namespace FormsLibrary
{
    /// <summary>
    /// Всплывающее важное сообщение. Сообщение администратора закрывается кнопкой «Прочитано»,
    /// и отправителю уходит, прочитано ли оно.
    /// </summary>
    public class CriticalMessageForm : BalloonWindow.BalloonForm
    {
        private readonly Message _message;
        private bool _confirmed;

        /// <summary>
        /// Always shows the confirm button; message content that is not a string gives null text.
        /// </summary>
        public CriticalMessageForm(Message message)
            : this(message.MessageContent as string, true)
        {
            _message = message;
        }

        /// <param name="text">Текст сообщения.</param>
        /// <param name="needConfirmation">Показывать ли кнопку «Прочитано».</param>
        public CriticalMessageForm(string text, bool needConfirmation)
        {
            var labelTitle = new Label { Text = "Важное сообщение", Left = 8, Top = 6, AutoSize = true, ForeColor = Color.DarkRed, Font = new Font(Font, FontStyle.Bold) };
            var labelClose = new Label { Text = "x", Left = 282, Top = 4, AutoSize = true, Cursor = Cursors.Hand };
            // With a button the text box is 90 high and ends at 118, above the button's top of
            // 122. Without one it is 120 high and ends at 148 in the 155-high client area.
            var textMessage = new TextBox { Text = text, Left = 8, Top = 28, Width = 284, Height = needConfirmation ? 90 : 120, Multiline = true, ReadOnly = true, BorderStyle = BorderStyle.None, BackColor = Color.MistyRose, ScrollBars = ScrollBars.Vertical };
            labelClose.Click += (s, e) => FadeClose();
            Controls.AddRange(new Control[] { labelTitle, labelClose, textMessage });
            if (needConfirmation)
            {
                var buttonConfirm = new Button { Text = "Прочитано", Left = 192, Top = 122, Width = 100 };
                buttonConfirm.Click += (s, e) => { _confirmed = true; FadeClose(); };
                Controls.Add(buttonConfirm);
            }
            BackColor = Color.MistyRose;
            FormBorderStyle = FormBorderStyle.None;
            ClientSize = new Size(300, 155);
            Opacity = 0.9;
        }

        /// <summary>
        /// Окно сообщения администратора закрыто.
        /// </summary>
        public event CriticalMessageFormClosedEventHandler CriticalMessageClosed;

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            // A form built from plain text has no _message and never raises the event; the base
            // handlers run first.
            if (_message != null && CriticalMessageClosed != null)
            {
                CriticalMessageClosed(this, new CriticalMessageFormClosedEventArgs(_message, _confirmed));
            }
        }
    }
}
