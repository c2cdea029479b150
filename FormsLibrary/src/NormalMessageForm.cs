/*
 * Builds a borderless, semi-transparent popup that shows the text of one message, with an x label
 * that closes it.
 */
using System.Drawing;
using System.Windows.Forms;
using Message = DALDATIX.Messager.Common.Message;

namespace FormsLibrary
{
    /// <summary>
    /// Всплывающее сообщение администратора; закрывается само через полминуты.
    /// </summary>
    public class NormalMessageForm : BalloonWindow.BalloonForm
    {
        public NormalMessageForm(Message message)
        {
            var labelTitle = new Label { Text = "Сообщение", Left = 8, Top = 6, AutoSize = true };
            var labelClose = new Label { Text = "x", Left = 282, Top = 4, AutoSize = true, Cursor = Cursors.Hand };
            // MessageContent is read with as, so content that is not a string shows as an empty
            // box instead of throwing.
            var textMessage = new TextBox { Text = message.MessageContent as string, Left = 8, Top = 28, Width = 284, Height = 90, Multiline = true, ReadOnly = true, BorderStyle = BorderStyle.None, BackColor = Color.LightCyan };
            // The x label calls FadeClose rather than Close.
            labelClose.Click += (s, e) => FadeClose();
            Controls.AddRange(new Control[] { labelTitle, labelClose, textMessage });
            BackColor = Color.LightCyan;
            FormBorderStyle = FormBorderStyle.None;
            ClientSize = new Size(300, 125);
            Opacity = 0.85;
            // 30000 is the value behind the half-minute in the class summary.
            StayMills = 30000;
        }
    }
}
