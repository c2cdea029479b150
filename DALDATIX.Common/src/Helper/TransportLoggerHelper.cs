/*
 * Keeps an in-memory list of transport log records and raises IncomingLog for each added record.
 * It also holds a queued-document count that never goes below zero and raises
 * DocumentCountInQuotedChanged when that count changes. Handlers run synchronously on the thread
 * that adds the record or sets the count.
 */
using System;
using System.Collections.Generic;
using DALDATIX.Common.Objects;
using DALDATIX.ResourceHandler;

namespace DALDATIX.Common.Helper
{
    public class MainFormSettingsLanguageChangedEventArgs : EventArgs
    {
        public MainFormSettingsLanguageChangedEventArgs(string language)
        {
            Language = language;
        }

        public string Language { get; private set; }
    }

    public class TransportLoggerChangedEventArgs : EventArgs
    {
        public TransportLoggerChangedEventArgs(TransportIncomingLog reccord)
        {
            Reccord = reccord;
        }

        public TransportIncomingLog Reccord { get; private set; }
    }

    public class TransportQuotedChangedEventArgs : EventArgs
    {
        public TransportQuotedChangedEventArgs(int countInQuoted)
        {
            CountInQuoted = countInQuoted;
        }

        public int CountInQuoted { get; set; }
    }

    public class TransportLoggerHelper
    {
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public TransportLoggerHelper()
        {
            log4net.Config.XmlConfigurator.Configure();
        }

        readonly List<TransportIncomingLog> _logs = new List<TransportIncomingLog>();
        public void Add(TransportIncomingLog record)
        {
            log.Info("Entering...");
            _logs.Add(record);
            log.Info("After _logs.Add(record)");
            InvokeIncomingLog(new TransportLoggerChangedEventArgs(record));
            log.Info("After InvokeIncomingLog(new TransportLoggerChangedEventArgs(record))");
        }

        /// <summary>
        /// Returns the internal list itself, so callers see later additions and their changes reach
        /// this list.
        /// </summary>
        public List<TransportIncomingLog> Get()
        {
            return _logs;
        }

        public event TransportLoggerChangedEventHandler IncomingLog;

        private void InvokeIncomingLog(TransportLoggerChangedEventArgs args)
        {
            // Copying the delegate first means an unsubscribe between the null check and the call
            // cannot leave a null delegate to invoke.
            var handler = IncomingLog;
            if (handler != null) handler(this, args);
        }

        public event TransportQuotedChangedEventHandler DocumentCountInQuotedChanged;
        private void InvokeDocumentCountInQuotedChanged(TransportQuotedChangedEventArgs args)
        {
            var handler = DocumentCountInQuotedChanged;
            if (handler != null) handler(this, args);
        }

        private int _documentCountInQuoted;

        public int DocumentCountInQuoted
        {
            get { return _documentCountInQuoted; }
            set
            {
                // A negative value is stored as 0 and always raises the event, even when the count
                // was already 0. For example, setting -2 while the count is 3 raises the event
                // with 0. A non-negative value raises the event only when it differs from the
                // current count.
                if (value < 0)
                {
                    _documentCountInQuoted = 0;
                    InvokeDocumentCountInQuotedChanged(new TransportQuotedChangedEventArgs(_documentCountInQuoted));
                    return;
                }

                if (value != _documentCountInQuoted)
                {
                    _documentCountInQuoted = value;
                    InvokeDocumentCountInQuotedChanged(new TransportQuotedChangedEventArgs(_documentCountInQuoted));
                }
            }
        }

        public bool IsProccesVisible { get; set; }

        public int MaxProccesValue { get; set; }
    }
}
