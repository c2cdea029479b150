using System.Windows.Forms;

namespace DALDATIX.Common.Interfaces
{
    /// <summary>
    /// Contains the abstraction of process
    /// </summary>
    public interface IProcessUpdateForm
    {
        /// <summary>
        /// Sets the IProccessForm caption text
        /// </summary>
        string Caption { set; }
        /// <summary>
        /// Sets the IProccessForm progress status text
        /// </summary>
        string ProgressStatus { set; }

        /// <summary>
        /// Sets the IProccessForm progressbar max value
        /// </summary>
        int ProgressMaxValue { set; }

        /// <summary>
        /// Sets the IProccessForm progressbar value
        /// </summary>
        int ProgressValue { set; }

        /// <summary>
        /// Gets if IProccessForm is disposed
        /// </summary>
        bool IsDisposed { get; }

        /// <summary>
        /// This method is used to show IProccessForm
        /// </summary>
        void Show();

        /// <summary>
        /// Modal alternative to Show; the result reports how the dialog closed.
        /// </summary>
        DialogResult ShowDialog();
        /// <summary>
        /// This method is used to dispose IProccessForm
        /// </summary>
        void Dispose();

        /// <summary>
        /// Increments the control value
        /// </summary>
        void Increment();

        /// <summary>
        /// Matches Control.Update, which repaints invalidated areas at once.
        /// </summary>
        void Update();

		/// <summary>
		/// Implementation-defined refresh, separate from Control.Update.
		/// </summary>
		void FormUpdate();
    }
}
