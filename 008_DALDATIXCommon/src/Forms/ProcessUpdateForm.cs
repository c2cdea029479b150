using System;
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
        private bool _disposeOnShown;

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

        void IProcessUpdateForm.Dispose()
        {
            // A worker may finish before ShowDialog has created the window; it is then closed as
            // soon as it is shown.
            if (InvokeRequired)
                BeginInvoke((MethodInvoker)Dispose);
            else if (!IsHandleCreated && Thread.CurrentThread != _ownerThread)
                _disposeOnShown = true;
            else
                Dispose();
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            if (_disposeOnShown)
                BeginInvoke((MethodInvoker)Dispose);
        }

        private void InvokeIfRequired(MethodInvoker action)
        {
            if (IsDisposed)
                return;
            if (InvokeRequired)
                Invoke(action);
            else
                action();
        }
    }
}
