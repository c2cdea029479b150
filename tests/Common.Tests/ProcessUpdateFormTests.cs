using System.Threading;
using System.Windows.Forms;
using DALDATIX.Common.Forms;
using DALDATIX.Common.Interfaces;
using Xunit;

namespace Common.Tests
{
    public class ProcessUpdateFormTests
    {
        // Core.InitializeUpdater blocks in ShowDialog until the updater's worker thread disposes the form.
        [Fact]
        public void DisposingFromTheUpdaterThreadEndsShowDialog()
        {
            IProcessUpdateForm form = new ProcessUpdateForm();
            new Thread(() =>
            {
                Thread.Sleep(300);
                form.ProgressMaxValue = 2;
                form.ProgressValue = 1;
                form.ProgressStatus = "Копирование";
                form.Dispose();
            }) { IsBackground = true }.Start();

            form.ShowDialog();

            Assert.True(form.IsDisposed);
        }
    }
}
