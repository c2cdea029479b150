/*
 * Collects a message kind and text for a fixed list of recipients and passes them to
 * SelectedSendMessage subscribers. The recipients are given at construction, and the form shows
 * only how many there are. The send button raises the event with the kind, the content and that
 * same list, then closes the dialog with OK. Cancel closes without raising anything, so
 * DialogResult keeps its default.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DALDATIX.Messager.Common;
using DALDATIX.Messager.Common.Enums;
using FormsLibrary.Helper;
using FormsLibrary.Interfaces;

namespace FormsLibrary
{
    /// <summary>
    /// Сообщение выбранным рабочим местам: вид сообщения и текст.
    /// </summary>
    public class MessageForm : Form, IMessageForm
    {
        /// <summary>
        /// Pairs each kind with its caption. The array is the combo box DataSource, with Key as the
        /// value and Value as the text, so the array order is the drop-down order.
        /// </summary>
        private static readonly KeyValuePair<MessagerType, string>[] Types =
        {
            new KeyValuePair<MessagerType, string>(MessagerType.NormalMessage, "Обычное сообщение"),
            new KeyValuePair<MessagerType, string>(MessagerType.CriticalMessage, "Важное сообщение"),
            new KeyValuePair<MessagerType, string>(MessagerType.UpdateMessage, "Проверить обновления"),
            new KeyValuePair<MessagerType, string>(MessagerType.RequestAllForms, "Запросить открытые окна")
        };

        private readonly List<ClientInfo> _clients;
        private readonly ComboBox comboBoxType;
        private readonly TextBox textBoxMessage;

        public MessageForm(List<ClientInfo> clients)
        {
            // A null list becomes an empty one, so the label reads 0 and the event still receives
            // a non-null list.
            _clients = clients ?? new List<ClientInfo>();
            var labelClients = new Label { Text = "Получателей: " + _clients.Count, Left = 10, Top = 10, AutoSize = true };
            comboBoxType = new ComboBox { Left = 10, Top = 35, Width = 380, DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "Value", ValueMember = "Key", DataSource = Types };
            textBoxMessage = new TextBox { Left = 10, Top = 65, Width = 380, Height = 150, Multiline = true, ScrollBars = ScrollBars.Vertical };
            var buttonSend = new Button { Text = "Отправить", Left = 209, Top = 225 };
            var buttonCancel = new Button { Text = "Отмена", Left = 315, Top = 225 };
            buttonSend.Click += ButtonSendClick;
            buttonCancel.Click += (s, e) => Close();
            Controls.AddRange(new Control[] { labelClients, comboBoxType, textBoxMessage, buttonSend, buttonCancel });
            Text = "Сообщение";
            ClientSize = new System.Drawing.Size(400, 260);
        }

        public event SelectedSendMessageEventHandler SelectedSendMessage;

        public MessagerType MessagerType
        {
            // Reads the Key of the selected pair through ValueMember and unboxes it to the enum.
            get { return (MessagerType) comboBoxType.SelectedValue; }
        }

        /// <summary>
        /// Текст для обычного и важного сообщения; для остальных видов содержимого нет.
        /// </summary>
        public object MessageContent
        {
            get
            {
                // For example, choosing UpdateMessage or RequestAllForms yields null even if text
                // was typed in the box.
                return MessagerType == MessagerType.NormalMessage || MessagerType == MessagerType.CriticalMessage
                    ? textBoxMessage.Text
                    : null;
            }
        }

        private void ButtonSendClick(object sender, EventArgs e)
        {
            // The event is raised before DialogResult is set and the form closes, so handlers run
            // while the controls are still open. With no subscriber the event is skipped, but the
            // dialog still closes with OK.
            SelectedSendMessage?.Invoke(this, new SelectedSendMessageEventArgs(MessagerType, MessageContent, _clients));
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
