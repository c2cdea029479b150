/*
 * Shows transport log records in a virtual list and keeps a status strip of counters, a
 * queued-document count and a receive progress bar in step with them. Fill loads a whole list and
 * recounts it, while Add appends one record and raises the counters. The counters live only in the
 * label texts, so Fill's recount and Add's increments both work on those texts. Each public member
 * checks InvokeRequired and, from another thread, re-runs itself on the UI thread through a
 * blocking Invoke. _lastPercent ties ReceiveProccesVisible to ChangeProgressBarValue: it keeps the
 * shown percentage from going down until the progress block is shown or hidden again.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DALDATIX.Common.Objects;
using DALDATIX.ResourceHandler;

namespace DALDATIX.Common.Forms
{
    public partial class TransportLogsForm : Form
    {
        private static readonly log4net.ILog logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Status codes used by the status column text, the red row colour and the counters. A
        /// record with any other status gets no status text and no colour, and in Add it raises
        /// only the total.
        /// </summary>
        private const int StatusReceived = 0;
        private const int StatusSended = 1;
        private const int StatusError = 2;

        public TransportLogsForm()
        {
            InitializeComponent();
            log4net.Config.XmlConfigurator.Configure();
            // Works out each row's status cell text. Received and Sended come from this form's own
            // resources, Error from the global ones, and any other code returns null.
            olvStatus.AspectGetter = delegate(Object row, Object col)
            {
                TransportIncomingLog log = (TransportIncomingLog) row;
                switch (log.Status)
                {
                    case StatusReceived: return GetMessage("Received");
                    case StatusSended: return GetMessage("Sended");
                    case StatusError: return GetGlobalMessage("Error");
                }
                return null;
            };
            // Only rows with the error status get a colour set here, which paints their text red.
            logs.RowFormatter = delegate(ObjectListViewComponent.OLVListItem olvi)
            {
                TransportIncomingLog log = (TransportIncomingLog) olvi.RowObject;
                if (log.Status == StatusError)
                {
                    olvi.ForeColor = System.Drawing.Color.Red;
                }
            };
        }

        private string GetMessage(string message)
        {
            return SimpleResourceManager.Current.GetString(this, message);
        }

        private static string GetGlobalMessage(string message)
        {
            return SimpleResourceManager.Current.GetString(message);
        }

        public void Fill(List<TransportIncomingLog> incominglogs)
        {
            if (this.InvokeRequired)
            {
                // Invoke waits until the UI thread has run the call, and the return stops the work
                // from running a second time on this thread.
                this.Invoke((MethodInvoker)(() => Fill(incominglogs)));
                return;
            }

            // Replaces the whole list rather than merging into it, and then counts every counter
            // again from the new list.
            logs.ClearObjects();
            logs.AddObjects(incominglogs);

            Recalc(incominglogs);
        }

        public void Add(TransportIncomingLog log)
        {
            logger.Info("Entering...");
            if (this.InvokeRequired)
            {
                logger.Info("InvokeRequired");
                this.Invoke((MethodInvoker)(() => Add(log)));
                return;
            }

            logs.AddObject(log);
            logger.Info("After logs.AddObject(log)");

            // Every added record raises the total, plus at most one status counter.
            IncToolStripValue(AllMessages);
            logger.Info("After IncToolStripValue(AllMessages)");

            switch (log.Status)
            {
                case StatusReceived:
                    IncToolStripValue(ReceivMessages);
                    logger.Info("After IncToolStripValue(ReceivMessages)");
                    break;
                case StatusSended:
                    IncToolStripValue(SendedMessages);
                    logger.Info("After IncToolStripValue(SendedMessages)");
                    break;
                case StatusError:
                    IncToolStripValue(stripErrorMessageCount);
                    logger.Info("After IncToolStripValue(stripErrorMessageCount)");
                    break;
            }
        }

        /// <summary>
        /// Parses the label text and adds one. Empty text counts as zero, so the first call shows
        /// "1", and "7" becomes "8". If the text is not an integer or the sum overflows, the
        /// exception is swallowed and the label keeps its text.
        /// </summary>
        private static void IncToolStripValue(ToolStripItem label)
        {
            try
            {
                var cur = label.Text; 
                var val = string.IsNullOrEmpty(cur) ? 1 : Convert.ToInt32(cur) + 1;
                label.Text = val.ToString();
            }
            catch
            {
                /*NOP*/
            }
        }

        private void Recalc(List<TransportIncomingLog> incominglogs)
        {
            // The total counts records of every status, so the three status counts can add up to
            // less than it.
            AllMessages.Text = incominglogs.Count.ToString();

            ReceivMessages.Text = incominglogs.FindAll(log => (log.Status == StatusReceived)).Count.ToString();
            SendedMessages.Text = incominglogs.FindAll(log => (log.Status == StatusSended)).Count.ToString();
            stripErrorMessageCount.Text = incominglogs.FindAll(log => (log.Status == StatusError)).Count.ToString();
        }

        public void CountInQuote(int value)
        {
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)(() => DocumentInQuote.Text = value.ToString()));
                return;
            }

            DocumentInQuote.Text = value.ToString();
        }

        /// <summary>
        /// Highest percentage shown since the progress block was last shown or hidden.
        /// </summary>
        int _lastPercent = 0;
        public bool ReceiveProccesVisible
        {
            set
            {
                if (this.InvokeRequired)
                {
                    this.Invoke((MethodInvoker)(() => ReceiveProccesVisible = value));
                    return;
                }

                LabelReceiveProcces.Visible = value;
                ProccesReceivePercent.Visible = value;
                ProgressBar.Visible = value;
                // Resets on every show or hide, so the next run starts from a blank label and 0%.
                _lastPercent = 0;
                ProccesReceivePercent.Text = string.Empty;
            }
        }

        public void SetProgressMaxValue(int value)
        {
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)(() => ProgressBar.Maximum = value));
                return;
            }
            ProgressBar.Maximum = value;
        }

        public void ChangeProgressBarValue(int value)
        {
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)(() => ChangeProgressBarValue(value)));
                return;
            }
            // Skips values above Maximum, and also skips when Maximum is 0, which would otherwise
            // divide by zero below.
            if (ProgressBar.Maximum < value || ProgressBar.Maximum == 0)
                return;
            ProgressBar.Value = value;
            // Integer percentage, for example 50 of 200 gives 25. The label shows "25% " only when
            // this is above the last shown value, so it never goes down.
            int pers = value * 100 / ProgressBar.Maximum;
            if (pers > _lastPercent)
            {
                ProccesReceivePercent.Text = pers + "% ";
                _lastPercent = pers;
            }
        }

        private void TransportLogsForm_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            RunHelp();
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            RunHelp();
        }

        private void RunHelp()
        {
            // The running product's name picks the help file and topic to open. Any other product
            // name opens no help.
            switch (Application.ProductName)
            {
                case (@"SFM.ClientARM"):
                    Help.ShowHelp(this, @"help\sfmclienthelp.chm", HelpNavigator.Topic, "0301_Work_with_program.htm");
                    break;
                case (@"OFM.ClientARM"):
                    Help.ShowHelp(this, @"help\kfmclienthelp.chm", HelpNavigator.Topic, "0308_00Work_with_documents.htm");
                    break;
            }
        }
    }
}
