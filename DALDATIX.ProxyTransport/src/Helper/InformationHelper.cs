/*
 * Manages one status window shared by callers on any thread: creating it on demand, showing it,
 * adding text or errors, and closing it directly or after a timer. Every public entry point takes
 * the same lock; because C# locks are reentrant, ShowError and the StatusText setter can call Show
 * while already holding it. Window work is marshalled to the UI thread with Invoke or BeginInvoke,
 * and Show, Close and StatusText swallow exceptions.
 */
using DALDATIX.ProxyTransport.Enums;
using DALDATIX.ProxyTransport.Forms;
using System;
using System.Windows.Forms;

namespace DALDATIX.ProxyTransport.Helper
{
    /// <summary>
    /// Helper class for the information window
    /// </summary>
    public class InformationHelper
    {
        private readonly object _locker = new object();

        /// <summary>
        /// Elapsed is raised on a thread-pool thread, which is why Close checks InvokeRequired
        /// before disposing.
        /// </summary>
        private System.Timers.Timer _timer = new System.Timers.Timer();

        private InformationForm InformationForm { get; set; }

        public Form InvokerForm { get; set; }

        /// <summary>
        /// Set by Show and cleared by Close; ShowError and the StatusText setter call Show again
        /// when it is false, even if the form still exists.
        /// </summary>
        private bool _isShowed;

        public void Show()
        {
            try
            {
                lock(_locker)
                {
                    if (!IsActive())
                    {
                        CreateForm();
                    }
                    _isShowed = true;
                    if (InvokerForm != null)
                    {
                        // With an invoking form set, showing runs on that form's UI thread;
                        // otherwise on the thread that owns the information form.
                        if(InvokerForm.InvokeRequired)
                            InvokerForm.Invoke(new MethodInvoker(ShowWindow));
                        else
                            ShowWindow();
                    }
                    else
                    {
                        if(InformationForm.InvokeRequired)
                            InformationForm.Invoke(new MethodInvoker(ShowWindow));
                        else
                            ShowWindow();
                    }
                }
            }
            catch (Exception)
            { }
        }

        private void CreateForm()
        {
            if (InvokerForm != null)
            {
                if (InvokerForm.InvokeRequired)
                {
                    // Construction is marshalled to the invoking form's UI thread so the new form
                    // belongs to that thread rather than to the caller's.
                    InvokerForm.Invoke(new MethodInvoker(() => InformationForm = new InformationForm()));
                }
                else
                {
                    InformationForm = new InformationForm();
                }
                InformationForm.StopCloseTimerEvent += InformationFormStopCloseTimer;
            }
            else
            {
                InformationForm = new InformationForm();
                InformationForm.StopCloseTimerEvent += InformationFormStopCloseTimer;
            }
        }

        private void InformationFormStopCloseTimer(object sender, EventArgs e)
        {
            // A double-click in the status box lands here and cancels a pending auto-close.
            if (_timer.Enabled)
                _timer.Enabled = false;
        }

        private void ShowWindow()
        {
                InformationForm.Show();
        }

        public void Close()
        {
            try
            {
                lock (_locker)
                {
                    if (InformationForm != null && !InformationForm.IsDisposed)
                    {
                        if (InformationForm.InvokeRequired)
                        {
                            // Off the UI thread, Close queues itself and returns at once; the
                            // queued call does the disposal and resets _isShowed later.
                            InformationForm.BeginInvoke(new MethodInvoker(Close));
                            return;
                        }
                        InformationForm.Dispose();
                    }
                    _isShowed = false;
                }
            }
            catch (Exception)
            { }
        }

        public void StartTimerCloseInformationWindow(int seconds = 0)
        {
            lock (_locker)
            {
                if (_timer.Enabled)
                {
                    _timer.Enabled = false;
                }
                
                // Positive seconds restart the countdown, e.g. 5 gives an Interval of 5000 ms;
                // zero or a negative value only stops a running timer.
                if (seconds > 0)
                {
                    _timer.Elapsed += OnTick;
                    _timer.Interval = seconds * 1000;
                }

                if (seconds > 0) _timer.Enabled = true;
            }
        }

        private void OnTick(object sender, EventArgs e)
        {
            // The handler detaches itself and stops the timer, so each start closes the window at
            // most once.
            _timer.Elapsed -= OnTick;
            _timer.Enabled = false;
            Close();
        }

        /// <summary>
        /// After Close disposes the form this is false, and the next Show builds a fresh form.
        /// </summary>
        private bool IsActive() => InformationForm != null && !InformationForm.IsDisposed;

        public void ShowError(string message)
        {
            lock(_locker)
            {
                if (!IsActive() || !_isShowed)
                    Show();
                if(IsActive())
                    InformationForm.AppendStatusText(message, TransportInformationType.Error);
            }
        }

        /// <summary>
        /// Text to display in the Status field
        /// </summary>
        public string StatusText
        {
            get {
                try
                {
                    lock (_locker)
                    {
                        if (IsActive())
                            return InformationForm.StatusText;
                    }
                }
                catch (Exception)
                { }
                // Returned when no live form exists or reading the text fails.
                return string.Empty;
            }
            set {
                try
                {
                    lock (_locker)
                    {
                        // Setting the property appends to the window text rather than replacing
                        // it, because InformationForm's setter calls AppendText.
                        if (!IsActive() || !_isShowed)
                            Show();
                        if (IsActive())
                            InformationForm.StatusText = value;
                    }
                }
                catch (Exception)
                { }
            }
        }
    }
}
