/*
 * Combines several ISDFOTransport instances behind one IProxyTransport: it routes outgoing
 * messages to the transport whose TransportType matches, runs incoming checks on each transport in
 * turn, and re-raises every transport event as its own. Status and QueueMessages are the shared
 * state. While Status is not Wait, batch sends are parked in the queue and are sent one by one
 * once a transport reports CheckIncomingProcessComplete. The expected order is CollectionAdd for
 * each transport, then Init, which initializes them and, when automatic checking is on, starts a
 * System.Timers timer that drives CheckIncoming in the background.
 */
using System;
using System.Collections.Generic;
using System.Timers;
using System.Threading;
using FtpFastiWrapper.Enums;
using DALDATIX.ProxyTransport.Events;
using DALDATIX.ProxyTransport.Exceptions;
using DALDATIX.ProxyTransport.Enums;
using DALDATIX.ProxyTransport.Helper;
using DALDATIX.ProxyTransport.Interfaces;
using System.Windows.Forms;
using Timer = System.Timers.Timer;
using ConfigurationHandler;
using System.Linq;

namespace DALDATIX.ProxyTransport.Base
{
    /// <summary>
    /// Transports are held in insertion order, and a message goes to the first one whose
    /// TransportType equals its own.
    /// </summary>
    internal class BaseProxyTransport : IProxyTransport
    {
        /// <summary>
        /// Becomes true only after Init has walked every transport and started the timer setup;
        /// CheckIncomingInterval reads it to decide whether to restart the timer.
        /// </summary>
        private bool _isInit;
        /// <summary>
        /// Fixed at construction, whereas IsCheckIncomingAuto can be changed later; Init and its
        /// timer setup use this fixed value.
        /// </summary>
        private readonly bool _checkIncomingAuto;

        /// <summary>
        /// Guards add and remove on every explicitly implemented interface event below.
        /// </summary>
        protected readonly object Locker = new object();
        protected readonly Timer _timer = new Timer();

        public event BadDocumentSaveEventHandler BadDocumentSave;
        public ProxyTransportStatus Status { get; set; }

        /// <summary>
        /// Holds messages deferred while Status is not Wait; each enqueue site checks Contains
        /// first so a message is queued once.
        /// </summary>
        public TransportQueue QueueMessages = new TransportQueue();
        private readonly List<ISDFOTransport> _transports = new List<ISDFOTransport>();

        private Form _invokerForm;
        /// <summary>
        /// Stored in milliseconds; the CheckIncomingInterval setter converts from minutes.
        /// </summary>
        protected double _checkIncomingInterval;

        internal BaseProxyTransport(bool checkIncomingAuto)
        {
            Status = ProxyTransportStatus.Wait;
            _checkIncomingAuto = checkIncomingAuto;
            IsCheckIncomingAuto = checkIncomingAuto;
        }


        ~BaseProxyTransport()
        {
            Dispose();
        }

        #region IDisposable Members

        
        /// <summary>
        /// Stops and releases the timer so no further Elapsed callbacks start; the finalizer
        /// reaches the same path.
        /// </summary>
        public void Dispose()
        {
            _timer.Stop();
            _timer.Dispose();
            GC.SuppressFinalize(this);
        }
        #endregion

        
        /// <summary>
        /// True as soon as any one transport reports a connection.
        /// </summary>
        public bool IsConnect()
        {
            foreach (ISDFOTransport daldatixTransport in _transports)
            {
                if (daldatixTransport.IsConnect())
                    return true;
            }
            return false;
        }

        
        public void Disconnect()
        {
            foreach (ISDFOTransport daldatixTransport in _transports)
            {
                if (daldatixTransport.IsConnect())
                    daldatixTransport.Disconect();
            }
        }

        /// <summary>
        /// A null transport is ignored. The transport takes the current IsCheckIncomingAuto and has
        /// its events wired to the forwarding handlers below, so the proxy's subscribers see them
        /// raised with the proxy as sender. Set InvokerForm after all transports are added, because
        /// its setter only pushes the form to transports already in the list.
        /// </summary>
        public void CollectionAdd(ISDFOTransport transport)
        {
            if (transport != null)
            {
                _transports.Add(transport);
                transport.IsCheckIncomingAuto = IsCheckIncomingAuto;
                transport.DocumentIsSent += new DocumentIsSentEventHandler(TransportDocumentSended);
                transport.DocumentsNotFound +=
                    new DocumentsNotFoundEventHandler(TransportDocumentsNotFound);
                transport.ReceiveMessage += TransportReceiveMessage;
                transport.QuoteMessagesChanged += TransportQuoteMessagesChanged;
                transport.CheckIncomingStatusChanged += TransportCheckIncomingStatusChanged;
                transport.ReceiveDataAllCount += TransportReceiveDataAllCount;
                transport.ReceiveDataProcessChanged += TransportReceiveDataProcessChanged;
                transport.ReceiveDataProcessComplete += TransportReceiveDataProcessComplete;
                transport.CheckIncomingProcessComplete += TransportCheckIncomingProcessComplete;
                transport.DocumentIsNotSent += TransportDocumentNotSended;
                transport.BadDocumentSave += TransportBadDocumentSave;
            }
        }

        private void TransportBadDocumentSave(object sender, BadDocumentSaveEventArgs args)
        {
            InvokeBadDocumentSave(args);
        }
        private void TransportDocumentNotSended(object sender, DocumentIsNotSentEventArgs args)
        {
            InvokeDocumentNotSended(args);
        }

        /// <summary>
        /// Drains the deferred queue once a transport finishes its incoming check. Count is
        /// captured first so the loop dequeues exactly the items present now; each one is announced
        /// as removed and sent directly with isboosterlogic false, so it goes out even if Status is
        /// still busy instead of being queued again.
        /// </summary>
        private void TransportCheckIncomingProcessComplete(object sender, EventArgs e)
        {
            if (QueueMessages.Count > 0)
            {
                int count = QueueMessages.Count;
                for (int i = 0; i < count; i++)
                {
                    TransportMessage tr = QueueMessages.Dequeue();
                    InvokeQuoteMessagesChanged(new QuoteMessagesChangedEventArgs(tr, false));
                    Send(tr,false);
                }
            }
        }

        /// <summary>
        /// Resets the proxy to Wait before re-raising, so that a handler calling Send sends
        /// immediately instead of queueing.
        /// </summary>
        private void TransportReceiveDataProcessComplete(object sender, EventArgs e)
        {
            if (Status != ProxyTransportStatus.Wait)
                Status = ProxyTransportStatus.Wait;
            InvokeReceiveDataProcessComplete();
        }

        private void TransportReceiveDataProcessChanged(object sender, ReceiveDataProcessChangedEventArgs args)
        {
            InvokeReceiveDataProcessChanged(args);
        }

        private void TransportReceiveDataAllCount(object sender, ReceiveDataAllCountEventArgs args)
        {
            InvokeReceiveDataAllCount(args);
        }

        /// <summary>
        /// The proxy status always follows the transport, but subscribers are notified only while
        /// automatic checking is enabled.
        /// </summary>
        private void TransportCheckIncomingStatusChanged(object sender, TransportCheckIncomingStatusChangedEventArgs args)
        {
            Status = args.Status;
            if (IsCheckIncomingAuto)
                InvokeCheckIncomingStatusChanged(args);
        }

        /// <summary>
        /// Additions are de-duplicated against the local queue and only forwarded when actually
        /// new; removal notices are forwarded without touching QueueMessages.
        /// </summary>
        private void TransportQuoteMessagesChanged(object sender, QuoteMessagesChangedEventArgs args)
        {
            if (args.IsAdd)
            {
                if (!QueueMessages.Contains(args.Message))
                {
                    QueueMessages.Enqueue(args.Message);
                    InvokeQuoteMessagesChanged(args);
                }
            }
            else
            {
                InvokeQuoteMessagesChanged(args);
            }
        }

        private void TransportReceiveMessage(object sender, ReceiveDataEventHadlerArgs args)
        {
            InvokeReceiveMessage(args);
        }

        private void TransportDocumentsNotFound(object sender, DocumentsNotFoundEventArgs e)
        {
            InvokeDocumentsNotFound(e);
        }

        private void TransportDocumentSended(object sender, DocumentIsSentEventHandlerArgs args)
        {
            InvokeDocumentSended(args);
        }



        /// <summary>
        /// Runs one automatic check. Every exception is swallowed so a failing pass cannot end the
        /// worker thread or stop later timer cycles.
        /// </summary>
        protected void TimerDoWork()
        {
            try
            {
                CheckIncoming(false, out _);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Only arms the timer when the proxy is idle. The handler is detached before and
        /// re-attached after the restart, so it is attached once no matter how often this runs.
        /// Timer.Interval must be greater than zero, so CheckIncomingInterval has to be set before
        /// Init when automatic checking is enabled.
        /// </summary>
        protected void SetupTimer(bool isCheckIncomingAuto)
        {
            if (isCheckIncomingAuto)
            {
                if (Status != ProxyTransportStatus.Wait)
                    return;

                _timer.Elapsed -= TimerElapsed;
                _timer.Stop();
                _timer.Interval = CheckIncomingInterval;
                _timer.Start();
                _timer.Elapsed += TimerElapsed;
            }
        }

        /// <summary>
        /// Ticks that arrive while Status is not Wait are ignored. Otherwise the timer is stopped
        /// and detached, the check runs on a background thread, and Join blocks this timer thread
        /// until the check ends; only then is the timer restarted. As a result, two checks never
        /// overlap, and the next interval counts from the end of the previous check.
        /// </summary>
        protected virtual void TimerElapsed(object sender, ElapsedEventArgs e)
        {
            if (Status == ProxyTransportStatus.Wait)
            {
                _timer.Elapsed -= TimerElapsed;
                _timer.Stop();
                Thread thread = new Thread(TimerDoWork);
                thread.IsBackground = true;
                thread.Start();
                thread.Join();
                _timer.Elapsed += TimerElapsed;
                _timer.Start();
            }
        }

        /// <summary>
        /// The public list overload enables queueing, so a batch sent while the proxy is busy is
        /// deferred rather than sent.
        /// </summary>
        public virtual void Send(List<TransportMessage> messages)
        {
            Send(messages, true);
        }

        
        /// <summary>
        /// With isboosterlogic true and Status not Wait, only new messages are queued and
        /// announced, then the method returns. Otherwise, messages with no matching transport are
        /// removed from the caller's list itself and reported together at the end. Each remaining
        /// group is sent over a Transfer connection that is opened and then closed. Example:
        /// messages of types A, A, C with transports A and B; C is removed and reported, A receives
        /// two messages, and B is never connected because its group is empty.
        /// </summary>
        protected void Send(List<TransportMessage> messages, bool isboosterlogic)
        {
            if (_transports.Count == 0)
                throw new NotSetupTransport("Не определенны используемые транспорты. Укажите в настройках те транспорты с которыми Вы хотите работать");

            if (messages == null || messages.Count == 0)
                return;


            if (Status != ProxyTransportStatus.Wait)
            {
                if(isboosterlogic)
                {
                    foreach (TransportMessage tm in messages)
                    {
                        if (!QueueMessages.Contains(tm))
                        {
                            QueueMessages.Enqueue(tm);
                            InvokeQuoteMessagesChanged(new QuoteMessagesChangedEventArgs(tm, true));
                        }
                    }
                    return;
                }
            }

            var messagesNotFoundTransport = new List<TransportMessage>();
            foreach (var tm in messages)
            {
                TransportMessage tempMessage = tm;
                ISDFOTransport tr = _transports.Find(x => x.TransportType == tempMessage.TransportType);
                if (tr == null)
                    messagesNotFoundTransport.Add(tm);
            }

            foreach (var tm in messagesNotFoundTransport)
            {
                if (messages.Contains(tm))
                    messages.Remove(tm);
            }

            foreach (ISDFOTransport daldatixTransport in _transports)
            {
                ISDFOTransport tempTransport = daldatixTransport;
                List<TransportMessage> tms =
                    messages.FindAll(tm => tm.TransportType == tempTransport.TransportType);

                if (tms.Count > 0)
                {

                    // If the connection fails, this group is not sent and nothing is raised here.
                    if (daldatixTransport.Connect(ConnectionType.Transfer))
                    {
                        daldatixTransport.Send(tms);
                        daldatixTransport.Disconect();
                    }

                }
            }

            if (messagesNotFoundTransport.Count > 0)
                InvokeDocumentsNotFoundTransprot(messagesNotFoundTransport);

            CloseInformationWindows();

        }

        /// <summary>
        /// If the setting does not parse, TryParse leaves interval at 0 and that value is passed to
        /// each transport.
        /// </summary>
        private void CloseInformationWindows()
        {
            foreach (ISDFOTransport daldatixTransport in _transports)
            {
                int interval = 0;
                int.TryParse(CustomSettings.Default.InformationWindowInterval, out interval);
                daldatixTransport.CloseInformationWindows(interval);
            }
        }

        /// <summary>
        /// Unlike the list overload, the single-message overload defaults to sending immediately
        /// even while the proxy is busy.
        /// </summary>
        public void Send(TransportMessage transportMessage)
        {
            Send(transportMessage, false);
        }

        /// <summary>
        /// With isboosterlogic true and a busy proxy, the message is queued once and the method
        /// returns. With no matching transport, it is reported through DocumentsNotFoundTransprot
        /// as a one-item list. Otherwise the matching transport sends it, receiving the same flag.
        /// </summary>
        public void Send(TransportMessage transportMessage, bool isboosterlogic)
        {
            if (Status != ProxyTransportStatus.Wait)
            {
                if (isboosterlogic)
                {
                    if (!QueueMessages.Contains(transportMessage))
                    {
                        QueueMessages.Enqueue(transportMessage);
                        InvokeQuoteMessagesChanged(new QuoteMessagesChangedEventArgs(transportMessage, true));
                    }
                    return;
                }
            }

            ISDFOTransport transport = _transports.Find(x => x.TransportType == transportMessage.TransportType);
            if (transport == null)
            {
                List<TransportMessage> tr = new List<TransportMessage>{transportMessage};
                InvokeDocumentsNotFoundTransprot(tr);
                return;
            }

            transport.Send(transportMessage,isboosterlogic);

            CloseInformationWindows();
        }

        /// <summary>
        /// Transports already initialized are skipped, so calling Init again only initializes newly
        /// added ones. Each transport receives the constructor's auto flag rather than the current
        /// IsCheckIncomingAuto property. The timer starts only if the proxy is idle at this point.
        /// </summary>
        public void Init()
        {
            _isInit = false;
            foreach (ISDFOTransport tr in _transports)
            {
                if (tr.IsInit) continue;
                tr.IsCheckIncomingAuto = _checkIncomingAuto;
                tr.Init();
            }
            _isInit = true;
            SetupTimer(_checkIncomingAuto);
        }

        public bool IsInit
        {
            get { return _isInit; }
        }

        public bool IsCheckIncomingAuto { get; set; }

        /// <summary>
        /// The form is pushed to every current transport only when it differs from the stored one;
        /// assigning the same form again does nothing.
        /// </summary>
        public Form InvokerForm
        {
            set
            {
                if (_invokerForm != value)
                {
                    foreach (ISDFOTransport transport in _transports)
                    {
                        transport.InvokerForm = value;
                    }
                    _invokerForm = value;
                }
            }
            get
            {
                return _invokerForm;
            }
        }

        public double CheckIncomingInterval
        {

            // The value is in minutes and is stored in milliseconds, so 5 becomes 5 * 1000 * 60 =
            // 300000. The running timer is re-armed only after Init, when automatic checking is
            // on, and when the value actually changed; before Init the value is only stored for
            // SetupTimer to use.
            set
            {
                _checkIncomingInterval = value * 1000 * 60;
                if (IsCheckIncomingAuto && IsInit)
                {
                    if (_timer.Interval != _checkIncomingInterval)
                    {
                        _timer.Stop();
                        _timer.Elapsed -= TimerElapsed;
                        _timer.Interval = _checkIncomingInterval;
                        _timer.Elapsed += TimerElapsed;
                        _timer.Start();
                    }
                }
            }
            get
            {
                return _checkIncomingInterval;
            }
        }

        

        /// <summary>
        /// isboosterlogic true marks a manual check, which is refused while automatic checking is
        /// on; false marks the timer's automatic pass. Transports are handled one at a time, and an
        /// exception in one is swallowed so the rest still run. The counts each transport returns
        /// are added position by position into a two-element array, for example [1,0] and [2,3]
        /// give [3,3].
        /// </summary>
        protected void CheckIncoming(bool isboosterlogic, out int[] reasonsCount)
        {
            reasonsCount = new int[2];

            if (_transports.Count == 0)
                throw new CheckIncomingException("Не определенны используемые транспорты. Укажите в настройках те транспорты с которыми Вы хотите работать");

            if (isboosterlogic && IsCheckIncomingAuto)
                throw new CheckIncomingException("Нельзя использовать ручную проверку новых документов при использовании автоматической проверки");

            foreach (ISDFOTransport daldatixTransport in _transports)
            {
                try
                {
                    // Automatic passes mark the transport as working before connecting, so its
                    // status shows the check in progress.
                    if (!isboosterlogic) daldatixTransport.Status = ProxyTransportStatus.WorkAutomatic;
                    
                    bool isConnect = daldatixTransport.Connect(ConnectionType.Receive);
                    
                    if (isConnect)
                    {
                        //Если подключение успешно, меняем статус на "Ожидание"
                        
                        if (!isboosterlogic && daldatixTransport.Status != ProxyTransportStatus.Wait) 
                            daldatixTransport.Status = ProxyTransportStatus.Wait;
                        
                        // Counts are taken only from transports that connected; a transport that
                        // fails to connect adds nothing.
                        var countArr = daldatixTransport.CheckIncoming(isboosterlogic);
                        for (int i = 0; i < countArr.Length; i++)
                        {
                            reasonsCount[i] += countArr[i];
                        }
                        daldatixTransport.Disconect();
                    }
                    else
                    {
                        //Если подключение не успешно, вызываем эвент для синхронизации статуса
                        if (daldatixTransport.Status != ProxyTransportStatus.Wait)
                        {
                            // After a failed connection, the transport and the proxy are both
                            // forced back to Wait and subscribers are told, so the proxy does not
                            // stay in a busy state that would make Send keep queueing and timer
                            // ticks keep skipping.
                            daldatixTransport.Status = ProxyTransportStatus.Wait;
                            Status = ProxyTransportStatus.Wait;

                            InvokeCheckIncomingStatusChanged(
                                new TransportCheckIncomingStatusChangedEventArgs(Status));
                        }
                    }
                }
                catch (Exception)
                {
                }

            }

            // Runs after all transports, including ones whose check threw an exception.
            CloseInformationWindows();

        }

        /// <summary>
        /// Public entry point for a manual check; it throws CheckIncomingException when there are
        /// no transports or when automatic checking is enabled.
        /// </summary>
        public int[] CheckIncoming()
        {
            CheckIncoming(true, out int[] reasonsCount1);
            return reasonsCount1;
        }

        #region Events

        #region CheckIncomingStatusChangedHandler

        private event TransportCheckIncomingStatusChangedEventHandler checkIncomingStatusChanged;

        /// <summary>
        /// The delegate is copied to a local first, so a handler removed on another thread between
        /// the null check and the call cannot cause a null invocation.
        /// </summary>
        private void InvokeCheckIncomingStatusChanged(TransportCheckIncomingStatusChangedEventArgs args)
        {
            var handler = checkIncomingStatusChanged;
            if (handler != null) handler(this, args);
        }

        /// <summary>
        /// Implemented explicitly, so callers subscribe through IProxyTransport; add and remove are
        /// serialized on Locker because transports can raise events from worker threads while the
        /// UI subscribes.
        /// </summary>
        event TransportCheckIncomingStatusChangedEventHandler IProxyTransport.CheckIncomingStatusChanged
        {
            add { lock (Locker) checkIncomingStatusChanged += value; }
            remove { lock (Locker) checkIncomingStatusChanged -= value; }
        }

        #endregion

        #region ReceiveDataAllCountEvent

        private event ReceiveDataAllCountEventHadler _receiveDataAllCount;

        event ReceiveDataAllCountEventHadler IProxyTransport.ReceiveDataAllCount
        {
            add { lock (Locker) _receiveDataAllCount += value; }
            remove { lock (Locker) _receiveDataAllCount -= value; }
        }

        protected void InvokeReceiveDataAllCount(ReceiveDataAllCountEventArgs args)
        {
            var handler = _receiveDataAllCount;
            if (handler != null) handler(this, args);
        }
        #endregion

        #region ReceiveDataProcessChangedEvent

        private event ReceiveDataProcessChangedEventHandler _receiveDataProcessChanged;

        event ReceiveDataProcessChangedEventHandler IProxyTransport.ReceiveDataProcessChanged
        {
            add { lock (Locker) _receiveDataProcessChanged += value; }
            remove { lock (Locker) _receiveDataProcessChanged -= value; }
        }

        protected void InvokeReceiveDataProcessChanged(ReceiveDataProcessChangedEventArgs args)
        {
            var handler = _receiveDataProcessChanged;
            if (handler != null) handler(this, args);
        }
        #endregion

        #region BadDocumentSaveEvent
        private event BadDocumentSaveEventHandler _badDocumentSave;

        event BadDocumentSaveEventHandler IProxyTransport.BadDocumentSave
        {
            add { lock (Locker) _badDocumentSave += value; }
            remove { lock (Locker) _badDocumentSave -= value; }
        }

        protected void InvokeBadDocumentSave(BadDocumentSaveEventArgs args)
        {
            var handler = _badDocumentSave;
            if (handler != null) handler(this, args);
        }
        #endregion

        #region ReceiveDataProcessCompleteEvent

        /// <summary>
        /// A plain delegate field behind the explicit event, raised with EventArgs.Empty because
        /// the completion notice carries no data.
        /// </summary>
        private EventHandler _receiveDataProcessComplete;

        event EventHandler IProxyTransport.ReceiveDataProcessComplete
        {
            add { lock (Locker) _receiveDataProcessComplete += value; }
            remove { lock (Locker) _receiveDataProcessComplete -= value; }
        }

        protected void InvokeReceiveDataProcessComplete()
        {
            var handler = _receiveDataProcessComplete;
            if (handler != null) handler(this, EventArgs.Empty);
        }
        #endregion

        #region DocumentsNotFoundEvent

        private event DocumentsNotFoundEventHandler DocumentsNotFound;

        private void InvokeDocumentsNotFound(DocumentsNotFoundEventArgs e)
        {
            DocumentsNotFoundEventHandler handler = DocumentsNotFound;
            if (handler != null) handler(this, e);
        }

        event DocumentsNotFoundEventHandler IProxyTransport.DocumentsNotFound
        {
            add { lock (Locker) DocumentsNotFound += value; }
            remove { lock (Locker) DocumentsNotFound -= value; }
        }
        #endregion

        #region ReceiveMessageEvent

        private event ReceiveDataEventHadler ReceiveMessage;

        internal void InvokeReceiveMessage(ReceiveDataEventHadlerArgs args)
        {
            if (ReceiveMessage != null)
                ReceiveMessage(this, args);
        }
        event ReceiveDataEventHadler IProxyTransport.ReceiveMessage
        {
            add { lock (Locker) ReceiveMessage += value; }
            remove { lock (Locker) ReceiveMessage -= value; }
        }
        #endregion

        #region DocumentSendedEvent

        /// <summary>
        /// Declared as a public field-like event, not through Locker like the others, so
        /// subscribers can attach on the class directly.
        /// </summary>
        public event DocumentIsNotSentEventHandler DocumentIsNotSent;

        protected virtual void InvokeDocumentNotSended(DocumentIsNotSentEventArgs args)
        {
            var handler = DocumentIsNotSent;
            if (handler != null) handler(this, args);
        }
        #endregion

        #region QuoteMessagesChangedEvent

        private event QuoteMessagesChangedEventHandler QuoteMessagesChanged;

        internal void InvokeQuoteMessagesChanged(QuoteMessagesChangedEventArgs args)
        {
            var handler = QuoteMessagesChanged;
            if (handler != null) handler(this, args);
        }
        event QuoteMessagesChangedEventHandler IProxyTransport.QuoteMessagesChanged
        {
            add { lock (Locker) QuoteMessagesChanged += value; }
            remove { lock (Locker) QuoteMessagesChanged -= value; }
        }
        #endregion

        #region DocumentSendedEvent

        private event DocumentIsSentEventHandler DocumentIsSent;

        internal void InvokeDocumentSended(DocumentIsSentEventHandlerArgs args)
        {
            var handler = DocumentIsSent;
            if (handler != null) handler(this, args);
        }
        event DocumentIsSentEventHandler IProxyTransport.DocumentIsSent
        {
            add { lock (Locker) DocumentIsSent += value; }
            remove { lock (Locker) DocumentIsSent -= value; }
        }
        #endregion

        #region DocumentsNotFoundTransprotEvent

        private event DocumentsNotFoundTransprotEventHandler DocumentsNotFoundTransprot;

        /// <summary>
        /// Wraps the list of messages that no transport matched into the event arguments; Send
        /// calls it once per batch or once for a single message.
        /// </summary>
        internal void InvokeDocumentsNotFoundTransprot(List<TransportMessage> messages)
        {
            DocumentsNotFoundTransprotEventHandler handler = DocumentsNotFoundTransprot;
            if (handler != null) handler(this, new DocumentsNotFoundTransprotEventArgs(messages));
        }

        event DocumentsNotFoundTransprotEventHandler IProxyTransport.DocumentsNotFoundTransprot
        {
            add { lock (Locker) DocumentsNotFoundTransprot += value; }
            remove { lock (Locker) DocumentsNotFoundTransprot -= value; }
        }
        #endregion

        #endregion

    }





}
