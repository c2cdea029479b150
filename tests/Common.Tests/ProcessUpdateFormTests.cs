/*
 * A background thread sets the caption, progress range, value and status through
 * IProcessUpdateForm and then disposes the form, while the test thread is blocked in ShowDialog.
 * FormClosing records the window's visible text and bar state, so the assertion shows that every
 * update arrived before the dispose ended the dialog.
 */
using System.Threading;
using System.Windows.Forms;
using DALDATIX.Common.Forms;
using DALDATIX.Common.Interfaces;
using Xunit;

namespace Common.Tests
{
    public class ProcessUpdateFormTests
    {
        // Core.InitializeUpdater blocks in ShowDialog while the updater's worker thread reports its progress and then
        // disposes the form.
        [Fact]
        public void UpdaterThreadsProgressReachesTheWindowBeforeItsDisposeEndsShowDialog()
        {
            var window = new ProcessUpdateForm();
            IProcessUpdateForm form = window;
            string shown = null;
            window.FormClosing += (s, e) =>
            {
                // Passing false to Find searches only the form's direct children.
                var bar = (ProgressBar)window.Controls.Find("progressBar", false)[0];
                shown = window.Text + "|" + window.Controls.Find("labelStatus", false)[0].Text + "|" + bar.Value + "/" + bar.Maximum;
            };
            // IsBackground stops a stuck thread from keeping the test process alive.
            new Thread(() =>
            {
                form.Caption = "Обновление";
                form.ProgressMaxValue = 2;
                form.ProgressValue = 1;
                form.ProgressStatus = "Копирование";
                form.Dispose();
            }) { IsBackground = true }.Start();

            window.ShowDialog();

            Assert.Equal("Обновление|Копирование|1/2", shown);
        }
    }
}
