using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using DALDATIX.Common.Interfaces;

namespace DALDATIX.Common.Forms
{
    /// <summary>
    /// Progress window of the module updater and of document loading. Its setters and Dispose are
    /// called from worker threads, so they are marshalled to the thread that owns the window;
    /// disposing it ends a ShowDialog in progress.
    /// </summary>
    public partial class ProcessUpdateForm : Form, IProcessUpdateForm
    {
        private readonly Thread _ownerThread = Thread.CurrentThread;
        private readonly object _sync = new object();
        private readonly List<MethodInvoker> _pending = new List<MethodInvoker>();
        private bool _shown;

        public ProcessUpdateForm()
        {
            InitializeComponent();
        }

        public string Caption
        {
            set { InvokeIfRequired(() => Text = value); }
        }

        public string ProgressStatus
        {
            set { InvokeIfRequired(() => labelStatus.Text = value); }
        }

        public int ProgressMaxValue
        {
            set { InvokeIfRequired(() => progressBar.Maximum = value); }
        }

        public int ProgressValue
        {
            set { InvokeIfRequired(() => progressBar.Value = value); }
        }

        public void Increment()
        {
            InvokeIfRequired(() => progressBar.PerformStep());
        }

        public void FormUpdate()
        {
            InvokeIfRequired(Refresh);
        }

        /// <summary>
        /// Closes the window before disposing it: a ShowDialog in progress then ends as for a closed
        /// dialog, which enables again the windows it disabled (Mono's modal loop disables them all).
        /// </summary>
        void IProcessUpdateForm.Dispose()
        {
            InvokeIfRequired(() =>
            {
                Close();
                Dispose();
            });
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            MethodInvoker[] pending;
            lock (_sync)
            {
                _shown = true;
                pending = _pending.ToArray();
                _pending.Clear();
            }
            foreach (MethodInvoker action in pending)
                BeginInvoke(action);
        }

        /// <summary>
        /// Runs the action on the thread that owns the window. A call from another thread before
        /// ShowDialog has shown the window is kept until it is shown, so that no control gets its
        /// handle on a worker thread and a Dispose that comes early still ends ShowDialog.
        /// </summary>
        private void InvokeIfRequired(MethodInvoker action)
        {
            if (Thread.CurrentThread != _ownerThread)
            {
                lock (_sync)
                {
                    if (!_shown)
                    {
                        _pending.Add(action);
                        return;
                    }
                }
            }
            if (IsDisposed)
                return;
            if (InvokeRequired)
                BeginInvoke(action);
            else
                action();
        }
    }
}
