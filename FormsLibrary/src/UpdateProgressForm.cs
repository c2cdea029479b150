/*
 * A progress window for a background job, with a status line and two bars for total and current
 * progress. Each one is changed by its own method, which hands the assignment to InvokeIfRequired
 * instead of touching the control directly. The window has no control box, so the title bar offers
 * no close button. Disposal through IDisposable is sent back to the form's own thread.
 */
using System.Windows.Forms;
using FormsLibrary.Extensions;
using FormsLibrary.Interfaces;

namespace FormsLibrary
{
    /// <summary>
    /// Ход подготовки обновлений: общий и текущий индикаторы и строка состояния.
    /// Методы можно вызывать из рабочего потока.
    /// </summary>
    public class UpdateProgressForm : Form, IUpdateProgressForm
    {
        private readonly ProgressBar progressTotal;
        private readonly ProgressBar progressCurrent;
        private readonly Label labelStatus;

        public UpdateProgressForm()
        {
            labelStatus = new Label { Left = 10, Top = 10, Width = 380, Text = "Подготовка обновлений..." };
            progressTotal = new ProgressBar { Left = 10, Top = 35, Width = 380, Height = 20 };
            progressCurrent = new ProgressBar { Left = 10, Top = 65, Width = 380, Height = 20 };
            Text = "Подготовка обновлений";
            ClientSize = new System.Drawing.Size(400, 95);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterScreen;
            ControlBox = false;
            Controls.AddRange(new Control[] { labelStatus, progressTotal, progressCurrent });
        }

        /// <summary>
        /// ProgressBar.Value must stay between Minimum (0) and Maximum (100 by default), or
        /// ArgumentOutOfRangeException is thrown. For a job of 250 steps, set the maximum to 250
        /// before sending any value above 100.
        /// </summary>
        public void ChangeTotalProgressValue(int value)
        {
            this.InvokeIfRequired(new MethodInvoker(() => progressTotal.Value = value));
        }

        public void ChangeTotalProgressMaxValue(int maxValue)
        {
            this.InvokeIfRequired(new MethodInvoker(() => progressTotal.Maximum = maxValue));
        }

        public void ChangeCurrentProgressrValue(int value)
        {
            this.InvokeIfRequired(new MethodInvoker(() => progressCurrent.Value = value));
        }

        public void ChangeCurrentProgressMaxValue(int maxValue)
        {
            this.InvokeIfRequired(new MethodInvoker(() => progressCurrent.Maximum = maxValue));
        }

        public void ChangeStatusLabelText(string text)
        {
            this.InvokeIfRequired(new MethodInvoker(() => labelStatus.Text = text));
        }

        /// <summary>
        /// The update helper disposes the form from its own thread: the window is closed on the
        /// thread that owns it.
        /// </summary>
        void System.IDisposable.Dispose()
        {
            // Inside the class, the simple name Dispose means the public Component.Dispose and not
            // this explicit method, so there is no recursion. BeginInvoke only queues the call and
            // returns without waiting for the form to close.
            if (InvokeRequired)
                BeginInvoke(new MethodInvoker(Dispose));
            else
                Dispose();
        }
    }
}
