/*
 * Keeps transport log records, the queued-document count and receive progress in a
 * TransportLoggerHelper and mirrors them into one TransportLogsForm MDI child while it is open.
 * The helper's events are forwarded to the form, and progress settings are stored in the helper so
 * that a form created later by Show starts from them. Every form update first checks that the form
 * exists and is not disposed, since the user can close it at any time.
 */
using System.Reflection;
using System.Windows.Forms;
using log4net;
using log4net.Config;
using DALDATIX.Common.Forms;
using DALDATIX.Common.Helper;
using DALDATIX.Common.Objects;

namespace DALDATIX.Common.Logics
{
    public class TransportLoggerLogic
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        private TransportLogsForm _logsForm;

        private readonly TransportLoggerHelper _transportLoggerHelper = new TransportLoggerHelper();

        public TransportLoggerLogic()
        {
            _transportLoggerHelper.IncomingLog += TransportLoggerHelperIncomingLog;
            _transportLoggerHelper.DocumentCountInQuotedChanged += TransportLoggerHelperDocumentCountInQuotedChanged;
            // Loads log4net settings from the application configuration so the static logger
            // writes according to them.
            XmlConfigurator.Configure();
        }

        void TransportLoggerHelperDocumentCountInQuotedChanged(object sender, TransportQuotedChangedEventArgs args)
        {
            if (_logsForm != null && !_logsForm.IsDisposed)
            {
                _logsForm.CountInQuote(args.CountInQuoted);
            }
        }

        void TransportLoggerHelperIncomingLog(object sender, TransportLoggerChangedEventArgs args)
        {
            log.Info("Entering...");
            if (_logsForm != null &&  !_logsForm.IsDisposed)
            { 
                _logsForm.Add(args.Reccord); 
            }
        }

        

        public void Show()
        {
            if (_logsForm == null || _logsForm.IsDisposed)
            {
                _logsForm = new TransportLogsForm();
                // The main form set through MdiWorkLogic.Init must be a Form; the new window also
                // gets an entry in its window menu.
                _logsForm.MdiParent = (Form)MdiWorkLogic.MainForm;
                MdiWorkLogic.AddToWindowItemsMenu(_logsForm);
                // A new form is filled from the records and counters already held by the helper.
                _logsForm.Fill(_transportLoggerHelper.Get());
                _logsForm.CountInQuote(_transportLoggerHelper.DocumentCountInQuoted);
                _logsForm.ReceiveProccesVisible = _transportLoggerHelper.IsProccesVisible;
                _logsForm.SetProgressMaxValue(_transportLoggerHelper.MaxProccesValue);
            }
            // An existing open form is only shown and brought to the front.
            _logsForm.Show();
            _logsForm.Activate();
        }

        public void ReceiveDataAllCount(int maxValue) 
        {
            // Stored in the helper as well, so a form opened later shows the bar with this
            // maximum.
            _transportLoggerHelper.MaxProccesValue = maxValue;
            _transportLoggerHelper.IsProccesVisible = true;
            if (_logsForm != null && !_logsForm.IsDisposed)
            {
                _logsForm.ReceiveProccesVisible = true;
                _logsForm.SetProgressMaxValue(maxValue); 
            }
        }

        public void ReceiveDataProcessComplete() 
        {
            // Resets stored and displayed progress: hidden, value 0, maximum 0.
            _transportLoggerHelper.MaxProccesValue = 0;
            _transportLoggerHelper.IsProccesVisible = false;
            if (_logsForm != null && !_logsForm.IsDisposed)
            {
                _logsForm.ReceiveProccesVisible = false;
                _logsForm.ChangeProgressBarValue(0);
                _logsForm.SetProgressMaxValue(0);
            }
        }

        public void ProcessChange(int value)
        {
            if (_logsForm != null && !_logsForm.IsDisposed)
            {
                // The current value is not stored in the helper, so a form opened later does not
                // receive it.
                _logsForm.ChangeProgressBarValue(value);
            }
        }

        public void AddLog(TransportIncomingLog log)
        {
            _transportLoggerHelper.Add(log);
        }

        public void QuoteIncrement()
        {
            _transportLoggerHelper.DocumentCountInQuoted += 1;
        }

        public void QuoteDeIncrement()
        {
            _transportLoggerHelper.DocumentCountInQuoted -= 1;
        } 
    }
}
