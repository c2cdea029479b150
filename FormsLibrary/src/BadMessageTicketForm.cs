/*
 * Implements the ticket view as a WinForms dialog. On load it binds the four text boxes to the
 * ticket: the message-id box goes through this form's MessageId property, which converts between
 * text and Guid, and the other three bind straight to ticket properties. On each box's Validated
 * event it sets or clears an error-provider message. The buttons only raise SendTicketRequested or
 * FormClosingRequested, so the event handlers decide what sending or closing does.
 * BadMessageTicket must be assigned before the form loads, since the bindings, MessageId and
 * HasErrors all read it directly.
 */
using System;
using System.Linq.Expressions;
using System.Resources;
using System.Windows.Forms;
using FormsLibrary.Extensions;
using FormsLibrary.Interfaces;
using ObjectListViewComponent;
using DALDATIX.BadMessages.ValueObjects;
using DALDATIX.ResourceHandler;

namespace FormsLibrary
{
    public partial class BadMessageTicketForm : Form, IBadMessageTicketView
    {
        public BadMessageTicketForm()
        {
            this.InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            // Binding happens in OnLoad rather than the constructor, so a BadMessageTicket
            // assigned after construction is the object that gets bound.
            InitializeBinding();
            base.OnLoad(e);
        }

        public IBadMessageTicket BadMessageTicket { get; set; }
        public IBadMessage BadMessage { get; set; }

        public event EventHandler SendTicketRequested;
        public event EventHandler FormClosingRequested;

        /// <summary>
        /// False only when sender, receiver and description are all non-empty and the Guid is not
        /// Guid.Empty; any one missing makes it true. It checks the ticket itself, not the error
        /// provider's state.
        /// </summary>
        public Boolean HasErrors
        {
            get
            {
                if (
                    !String.IsNullOrEmpty(BadMessageTicket.Sender)
                    && !String.IsNullOrEmpty(BadMessageTicket.Receiver)
                    && (!Guid.Empty.Equals(BadMessageTicket.Guid))
                    && (!String.IsNullOrEmpty(BadMessageTicket.Description))
                    )
                {
                    return false;
                }
                
                return true;
            }
        }

        public String MessageId
        {
            get
            {
                // An empty Guid shows as a blank box rather than as a string of zeros.
                if (Guid.Empty.Equals(BadMessageTicket.Guid))
                {
                    return String.Empty;
                }

                return BadMessageTicket.Guid.ToString();
            }
            set
            {
                Guid guid;

                // Any text the Guid constructor rejects, such as "abc" or an empty box, is stored
                // as Guid.Empty, which then makes HasErrors true.
                try
                {
                    guid = new Guid(value);
                }
                catch (Exception)
                {
                    guid = Guid.Empty;
                }

                BadMessageTicket.Guid = guid;
            }
        }

        private void InitializeBinding()
        {
            this.textBoxMessageId.AddBinding(textBox => textBox.Text, this, form => form.MessageId);
            this.textBoxReceiver.AddBinding(textBox => textBox.Text, this.BadMessageTicket, ticket => ticket.Receiver);
            this.textBoxSender.AddBinding(textBox => textBox.Text, this.BadMessageTicket, ticket => ticket.Sender);
            this.textBoxDescription.AddBinding(textBox => textBox.Text, this.BadMessageTicket, ticket => ticket.Description);
        }

        public String GetMessage(string name)
        {
            return SimpleResourceManager.Current.GetString(name);
        }

        private void FormTextBoxValidated(object sender, EventArgs e)
        {
            // Only TextBox senders are handled; anything else returns without touching the error
            // provider.
            var senderTextbox = sender as TextBox;

            if (senderTextbox == null)
            {
                return;
            }

            if(String.IsNullOrEmpty(senderTextbox.Text))
            {
                this.errorProvider.SetError(senderTextbox, GetMessage("AddEmpty.Operation.Cancel"));
            }
            else
            {
                // Setting an empty error string clears the error icon for that box.
                this.errorProvider.SetError(senderTextbox, String.Empty);
            }
        }

        private void SendTicketClicked(object sender, EventArgs e)
        {
            this.SendTicketRequested.RaiseEvent(this);
        }

        private void CloseFormClicked(object sender, EventArgs e)
        {
            this.FormClosingRequested.RaiseEvent(this);
        }

        /// <summary>
        /// Explicit interface members let the view interface call the Form's own ShowDialog and
        /// Close.
        /// </summary>
        DialogResult IBadMessageTicketView.ShowDialog()
        {
            return this.ShowDialog();
        }

        void IBadMessageTicketView.Close()
        {
            this.Close();
        }
    }
}
