/*
 * MainForm is the MDI shell of the client module. Its menu items do no work themselves: they raise
 * events that the code creating the form subscribes to, after a check that caps how many child
 * windows may be open. Status-bar and balloon methods can be called from updater and transport
 * threads, and they marshal onto the form's thread through InvokeOnForm. SetPermissions enables
 * the transport log only for a role with the TransportUser flag. The explicit IMainForm and
 * IPermissionsForm members forward to the Form members of the same name.
 */
namespace ClientARM.Forms
{
    #region Using Directives

    using System;
    using System.Windows.Forms;

    using BalloonWindow;
    using ConfigurationHandler;
    using DALDATIX.Common.Helper;
    using DALDATIX.Common.Interfaces;
    using DALDATIX.DataManager.Common.Enums;
    using DALDATIX.DataManager.Common.Interfaces.Forms;
    using DALDATIX.ResourceHandler;

    #endregion

    /// <summary>
    /// Главная форма клиентского модуля
    /// </summary>
    public partial class MainForm : Form, IMainForm, IPermissionsForm
    {
        /// <summary>
        /// Конструктор
        /// </summary>
        public MainForm()
        {
            this.InitializeComponent();
            // Shows the language stored in CustomSettings; the selection handler below writes the
            // combo text back to that same setting.
            this.UILanguageCombobox.Text = CustomSettings.Default.Language;
        }

        #region Properties

        /// <summary>
        /// Коллекция элементов меню окон всего приложения
        /// </summary>
        public ToolStripMenuItem WindowCollectionItems
        {
            get
            {
                // Returned so other code can add and remove the entries that list open windows;
                // clicks on those entries come back through DropDownItemClicked.
                return this.toolStripMenuItemWindows;
            }
        }

        /// <summary>
        /// Сообщение мессагера, обрабатываемое сейчас (обновление по команде администратора)
        /// </summary>
        public DALDATIX.Messager.Common.Message Message { get; set; }

        #endregion

        #region Events

        /// <summary>
        /// Subscribers are wired by the code that creates the form; InvokeEvent skips an event with
        /// no subscriber without any message.
        /// </summary>
        public event EventHandler DocumentsFormShowRequest;
        public event EventHandler CheckUpdate;
        public event EventHandler CheckAcumulativeUpdate;
        public event EventHandler ShowSettingsForm;
        public event EventHandler ReportsFormShowRequest;
        public event EventHandler ShowChangePasswordForm;
        public event EventHandler ShowGuideListFrom;
        public event EventHandler ShowGuideKatoListFrom;
        public event EventHandler ShowTransportLogs;
        public event EventHandler ShowVersion;
        public event MainFormSettingsLanguageChangedEventHandler LanguageChanged;
        /// <summary>
        /// Raised with the sender and args of the Windows menu's own DropDownItemClicked event.
        /// </summary>
        public event ToolStripItemClickedEventHandler DropDownItemClicked;

        #endregion

        #region Methods

        /// <summary>
        /// Показывает всплывающее сообщение в потоке формы
        /// </summary>
        public void InvokeBalloonMessage(BalloonForm balloon)
        {
            // Balloons can be raised from messager and updater threads, so the show call is
            // marshalled to the form's thread; Invoke blocks the caller until BallonShow returns.
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(balloon.BallonShow));
            }
            else
            {
                balloon.BallonShow();
            }
        }

        /// <summary>
        /// Each status method goes through InvokeOnForm, so any thread may call it; the lambda
        /// captures the argument, so the value applied is the one the caller passed.
        /// </summary>
        public void ChangeStatusLabelVisibility(bool status)
        {
            this.InvokeOnForm(() => this.toolStripStatusLabel.Visible = status);
        }

        public void ChangeStatusProgressBarVisibility(bool visibility)
        {
            this.InvokeOnForm(() => this.toolStripProgressBar.Visible = visibility);
        }

        public void ChangeStatusLabelText(string text)
        {
            this.InvokeOnForm(() => this.toolStripStatusLabel.Text = text);
        }

        public void ChangeProgressBarMaxValue(int value)
        {
            this.InvokeOnForm(() => this.toolStripProgressBar.Maximum = value);
        }

        public void ChangeProgressBarValue(int value)
        {
            // The value is clamped to the current Maximum because setting Value above Maximum
            // throws; for example, with Maximum 20 a value of 25 is shown as 20.
            this.InvokeOnForm(() => this.toolStripProgressBar.Value = Math.Min(value, this.toolStripProgressBar.Maximum));
        }

        /// <summary>
        /// Показывает состояние транспорта в строке состояния
        /// </summary>
        public void SetTransportStatus(string status)
        {
            this.InvokeOnForm(() => this.toolStripTransportStatus.Text = status);
        }

        /// <summary>
        /// The updater and the transport call these from their own threads.
        /// </summary>
        private void InvokeOnForm(Action action)
        {
            // Invoke is synchronous, so a worker thread waits here until the UI thread has run the
            // action; on the UI thread the action runs directly.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => action()));
            }
            else
            {
                action();
            }
        }

        /// <summary>
        /// Вызывает событие, если можно открыть ещё одно окно
        /// </summary>
        private void InvokeEvent(EventHandler handler)
        {
            // Both conditions must hold: with no subscriber nothing happens, and when the window
            // limit is reached the warning box is shown and the event is not raised. Exit and
            // language selection do not pass through this check.
            if (handler != null && this.IsAccessOpenNewWindow())
            {
                handler(this, EventArgs.Empty);
            }
        }

        private void toolStripMenuItemDocumentsWork_Click(object sender, EventArgs e)
        {
            this.InvokeEvent(this.DocumentsFormShowRequest);
        }

        private void toolStripMenuItemReports_Click(object sender, EventArgs e)
        {
            this.InvokeEvent(this.ReportsFormShowRequest);
        }

        private void toolStripMenuItemTransportLogs_Click(object sender, EventArgs e)
        {
            this.InvokeEvent(this.ShowTransportLogs);
        }

        private void toolStripMenuItemChangePassword_Click(object sender, EventArgs e)
        {
            this.InvokeEvent(this.ShowChangePasswordForm);
        }

        private void toolStripMenuItemGuidesWork_Click(object sender, EventArgs e)
        {
            this.InvokeEvent(this.ShowGuideListFrom);
        }

        private void toolStripMenuItemGuidesKatoWork_Click(object sender, EventArgs e)
        {
            this.InvokeEvent(this.ShowGuideKatoListFrom);
        }

        private void toolStripMenuItemUpdatesGet_Click(object sender, EventArgs e)
        {
            this.InvokeEvent(this.CheckUpdate);
        }

        private void toolStripMenuItemUpdatesAcumulative_Click(object sender, EventArgs e)
        {
            this.InvokeEvent(this.CheckAcumulativeUpdate);
        }

        private void toolStripMenuItemOptionsSettings_Click(object sender, EventArgs e)
        {
            this.InvokeEvent(this.ShowSettingsForm);
        }

        private void toolStripMenuItemVersion_Click(object sender, EventArgs e)
        {
            this.InvokeEvent(this.ShowVersion);
        }

        private void toolStripMenuItemFileExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void toolStripComboBoxUILanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The setting is updated before the event is raised, and the same value is passed in
            // the event args.
            CustomSettings.Default.Language = this.UILanguageCombobox.Text;

            if (this.LanguageChanged != null)
            {
                this.LanguageChanged(this, new MainFormSettingsLanguageChangedEventArgs(CustomSettings.Default.Language));
            }
        }

        private void toolStripMenuItemWindows_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (this.DropDownItemClicked != null)
            {
                // The original sender, the Windows menu, is passed on rather than the form, and
                // the clicked item travels in e.ClickedItem.
                this.DropDownItemClicked(sender, e);
            }
        }

        /// <summary>
        /// Не более 50 дочерних окон; при превышении показывает предупреждение
        /// </summary>
        private bool IsAccessOpenNewWindow()
        {
            // The count is of windows already open: with 50 children open the request is still
            // allowed, and with 51 it is refused with the warning.
            if (this.MdiChildren.Length <= 50)
            {
                return true;
            }

            MessageBox.Show(SimpleResourceManager.Current.GetString("WindowLimitReached"), SimpleResourceManager.Current.GetString("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return false;
        }

        #endregion

        #region IPermissionsForm

        /// <summary>
        /// Расставляет разрешения: без роли пользователя транспорта журнал транспорта недоступен
        /// </summary>
        public void SetPermissions(ModuleRole role, string moduleName)
        {
            // The role is tested as flags: any value containing the TransportUser bit enables the
            // transport log item; any other value disables it.
            this.toolStripMenuItemTransportLogs.Enabled = (role & UserRole.TransportUser) != 0;
        }

        /// <summary>
        /// Forwards Form.IsDisposed through the interface.
        /// </summary>
        bool IPermissionsForm.IsDisposed
        {
            get
            {
                return this.IsDisposed;
            }
        }

        #endregion

        #region IMainForm

        /// <summary>
        /// These explicit implementations forward to the Form members, so code holding only
        /// IMainForm can show the form, suspend and resume its layout, and read its MDI state and
        /// controls.
        /// </summary>
        void IMainForm.Show()
        {
            Show();
        }

        void IMainForm.SuspendLayout()
        {
            SuspendLayout();
        }

        void IMainForm.ResumeLayout()
        {
            ResumeLayout();
        }

        Form[] IMainForm.MdiChildren
        {
            get
            {
                return this.MdiChildren;
            }
        }

        bool IMainForm.IsMdiContainer
        {
            get
            {
                return IsMdiContainer;
            }
        }

        Form IMainForm.ActiveMdiChild
        {
            get
            {
                return ActiveMdiChild;
            }
        }

        Control.ControlCollection IMainForm.Controls
        {
            get
            {
                return Controls;
            }
        }

        #endregion
    }
}
