/*
 * Describes the main window as an interface extending IPermissionsForm, so other code can drive it
 * without the concrete Form type. It exposes MDI child state, a window-list menu item, status
 * label and progress bar toggles, a shared Message, and events for menu clicks, child activation,
 * language changes and version display.
 */
using System;
using System.Windows.Forms;
using DALDATIX.DataManager.Common.Interfaces.Forms;
using DALDATIX.Messager.Common;
using DALDATIX.Common.Helper;

namespace DALDATIX.Common.Interfaces
{
    public interface IMainForm : IPermissionsForm
    {
        #region Methods
        void Show();
        event EventHandler Disposed;
        event FormClosedEventHandler FormClosed;
        Form[] MdiChildren
        {
            get;
        }
        ToolStripMenuItem WindowCollectionItems
        {
            get;
        }
        void ChangeStatusLabelVisibility(bool status);
        void ChangeStatusProgressBarVisibility(bool visibility);

        #endregion

        #region Properties

        DALDATIX.Messager.Common.Message Message
        {
            get;
            set;
        }
        bool IsMdiContainer { get; }
        Form ActiveMdiChild { get; }
        #endregion

        #region Events

        event ToolStripItemClickedEventHandler DropDownItemClicked;
        event EventHandler MdiChildActivate;
        event MainFormSettingsLanguageChangedEventHandler LanguageChanged;
        event System.EventHandler ShowVersion;

        #endregion
        /// <summary>
        /// Controls pairs with SuspendLayout and ResumeLayout, so callers can change many controls
        /// while layout is paused between the two calls.
        /// </summary>
        System.Windows.Forms.Control.ControlCollection Controls { get; }
        void SuspendLayout();
        void ResumeLayout();
    }
}
