using System;
using System.Drawing;
using System.Windows.Forms;
using DALDATIX.ProxyTransport.Enums;

namespace DALDATIX.ProxyTransport.Forms
{
    /// <summary>
    /// Information window form
    /// </summary>
    public partial class InformationForm : Form
    {
        /// <summary>
        /// Text to display in the Status field
        /// </summary>
        public string StatusText
        {
            get { return Status.Text; }
            // Despite the property name, the setter appends the value to the existing text instead
            // of replacing it.
            set
            {
                if (!IsDisposed)
                {
                    // Controls may only be touched on the thread that created them, so calls from
                    // other threads are marshalled with Invoke.
                    if(this.InvokeRequired)
                    {
                        this.Invoke(new MethodInvoker(() => SetStatusText(value)));
                    }
                    else
                    {
                        SetStatusText(value);
                    }
                }
            }
        }

        /// <summary>
        /// Событие отмены таймера.
        /// </summary>
        public event EventHandler StopCloseTimerEvent;

        /// <summary>
        /// Constructor
        /// </summary>
        public InformationForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Add a status to the current status
        /// </summary>
        /// <param name="statusText">Status text</param>
        public void AppendStatusText(string statusText)
        {
            AppendStatusText(statusText, TransportInformationType.Normal);
        }

        /// <summary>
        /// Add a status to the current status
        /// </summary>
        /// <param name="statusText">Status text</param>
        /// <param name="informationType">Information type</param>
        public void AppendStatusText(string statusText, TransportInformationType informationType)
        {
            // Any value not listed, including new enum members, falls back to black.
            Color color;
            switch (informationType)
            {
                case TransportInformationType.Error:
                    color = Color.Red;
                    break;
                case TransportInformationType.Normal:
                    color = Color.Black;
                    break;
                case TransportInformationType.Success:
                    color = Color.Green;
                    break;
                    default:
                    color = Color.Black;
                    break;
            }
            if (!this.IsDisposed)
            {
                if(this.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(() => SetStatusText(statusText, color)));
                }
                else
                {
                    SetStatusText(statusText, color);
                }
                
            }
        }

        /// <summary>
        /// Set the status
        /// </summary>
        /// <param name="status">Status</param>
        /// <param name="color">Text color</param>
        private void SetStatusText(string status, Color color)
        {
            if (!IsDisposed)
            {
                // The user's current selection is saved so that colouring the new text does not
                // move the caret or lose what they had selected.
                var currentStart = Status.SelectionStart;
                var currentLength = Status.SelectionLength;
                Status.AppendText(status);
                // The appended text is the last status.Length characters, e.g. 10 existing plus 4
                // new gives a selection from 10 of length 4.
                Status.SelectionStart = Status.Text.Length - status.Length;
                Status.SelectionLength = status.Length;
                Status.SelectionColor = color;
                // The selection must be restored after SelectionColor, otherwise later typing or
                // appends would inherit the colour.
                Status.SelectionStart = currentStart;
                Status.SelectionLength = currentLength;
            }
        }

        /// <summary>
        /// Set the status
        /// </summary>
        /// <param name="status">Status</param>
        private void SetStatusText(string status)
        {
            if (!IsDisposed)
            {
                Status.AppendText(status);
            }
        }

        /// <summary>
        /// Status double-click handler
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event data</param>
        private void Status_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Double-clicking the text lets the user keep the window open by cancelling a pending
            // auto-close.
            if (StopCloseTimerEvent != null)
            {
                StopCloseTimerEvent(this, null);
            }
        }
    }
}
