namespace AdminARM.Forms
{
    #region Using Directives

    using System;
    using System.Windows.Forms;

    using AdminARM.Properties;
    using BalloonWindow;
    using ConfigurationHandler;
    using FormsLibrary;
    using FormsLibrary.FormsData;
    using DALDATIX.Common;
    using DALDATIX.Common.Helper;
    using DALDATIX.Common.Interfaces;
    using DALDATIX.Common.Logics;
    using DALDATIX.DataManager.Common.Enums;
    using DALDATIX.DataManager.Common.Interfaces.Forms;
    using DALDATIX.Messager.Common;
    using DALDATIX.ResourceHandler;

    #endregion

    /// <summary>
    /// Форма приложения
    /// </summary>
    public partial class MainForm : Form, IMainForm, IPermissionsForm
    {

        #region Properties

        /// <summary>
        /// Коллекция элементов меню окон всего приложения
        /// </summary>
        public ToolStripMenuItem WindowCollectionItems
        {
            // Exposes the Windows menu item so outside code can add or remove entries for open
            // child windows.
            get
            {
                return this.toolStripMenuItemWindows;
            }
        }

        #endregion

        /// <summary>
        /// Конструктор
        /// </summary>
        public MainForm()
        {
            this.InitializeComponent();

            // Setting Text to a value that matches a combo item changes the selection and raises
            // SelectedIndexChanged, which InitializeComponent already wired. During construction
            // nobody has subscribed to LanguageChanged yet, so only the setting is rewritten.
            this.UILanguageCombobox.Text = CustomSettings.Default.Language;
        }


        #region Methods

        /// <summary>
        /// Вызывает показывает подсказку
        /// </summary>
        /// <param name="balloon">Форма подсказки</param>
        public void InvokeBalloonMessage(BalloonForm balloon)
        {
            // Calls from another thread are marshalled to the UI thread, where the limit check
            // runs; on the UI thread the else branch shows the balloon directly.
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(
                    delegate
                    {
                        if (this.IsAccessOpenNewWindow())
                        {
                            balloon.BallonShow();
                        }
                    }));
            }
            else
            {
                balloon.BallonShow();
            }
        }

        /// <summary>
        /// Обработчик события вызывающий показ формы просмотра клиентской стороны числящихся за пользователем форм
        /// </summary>
        public void InvokeShowReportsListForm(System.Collections.Generic.List<ShowClientFormsFormData> data, ClientInfo clientInfo)
        {
            if (this.IsAccessOpenNewWindow())
            {
                // Invoke runs the delegate on the UI thread and blocks the caller until the child
                // is shown, so this method can be called from a worker thread. Invoke needs the
                // form's handle to exist.
                this.Invoke(new MethodInvoker(
                    delegate
                    {
                        // MdiParent must be set before Show so the window opens as a child of this
                        // container and counts toward the 50-window limit.
                        ShowClientFormsForm showClientFormsForm = new ShowClientFormsForm { Text = clientInfo.ModuleName, MdiParent = this };
                        showClientFormsForm.SetUserForms(data);
                        MdiWorkLogic.AddToWindowItemsMenu(showClientFormsForm);
                        showClientFormsForm.Show();
                    }));
            }
        }

        #endregion

        #region Interface Implementations

        #region IPermissionsForm

        /// <summary>
        /// Расставляет разрешения для пользователя, посредством блокирования элементов формы
        /// </summary>
        /// <param name="role">Роль</param>
        /// <param name="moduleName">Имя модуля</param>
        public void SetPermissions(ModuleRole role, string moduleName)
        {
        }
        #endregion

        #region IMainForm status strip

        /// <summary>
        /// Строка состояния этой формы не содержит надписи, показывать нечего
        /// </summary>
        public void ChangeStatusLabelVisibility(bool status)
        {
        }

        /// <summary>
        /// Строка состояния этой формы не содержит индикатора выполнения, показывать нечего
        /// </summary>
        public void ChangeStatusProgressBarVisibility(bool visibility)
        {
        }

        #endregion

        #region IMainForm

        /// <summary>
        /// Событие вызывающие отображение окна рассылки уведомлений
        /// </summary>
        public event EventHandler ShowMessagerAdminForm;


        /// <summary>
        /// Метод вызывающий событие отображения окна рассылки уведомлений
        /// </summary>
        /// <param name="e">Аргументы события</param>
        private void InvokeShowMessagerAdminForm(EventArgs e)
        {
            // The null check comes first, so with no subscriber the limit check never runs and no
            // warning box appears. Every Invoke* method below follows this same order.
            if (this.ShowMessagerAdminForm != null && this.IsAccessOpenNewWindow())
            {
                this.ShowMessagerAdminForm(this, e);
            }
        }

        /// <summary>
        /// Обработчик события вызывающий открытие формы рассылки сообщений
        /// </summary>
        /// <param name="sender">Объект инициатор</param>
        /// <param name="e">Аргументы события</param>
        private void toolStripMenuItemSendMessageToUser_Click(object sender, EventArgs e)
        {
            // Unlike the other menu handlers, this one passes on the click's own EventArgs.
            this.InvokeShowMessagerAdminForm(e);
        }

        /// <summary>
        /// Сообщение полученное от юзера
        /// </summary>
        public DALDATIX.Messager.Common.Message Message { get; set; }

        /// <summary>
        /// Событие вызывающее отображение окна управления документами по версиям
        /// </summary>
        public event EventHandler ShowDocumentsFrom;

        /// <summary>
        /// Вызывает событие - нажатие на кнопку открытия формы по работе с документами
        /// </summary>
        /// <param name="e">Аргументы события</param>
        private void InvokeShowDocumentsFrom(EventArgs e)
        {
            if (this.ShowDocumentsFrom != null && this.IsAccessOpenNewWindow())
            {
                this.ShowDocumentsFrom(this, e);
            }
        }

        /// <summary>
        /// Событие нажатие на кнопку открытия формы по работе с документами
        /// </summary>
        /// <param name="sender">Объект инициатор</param>
        /// <param name="e">Аргументы события</param>
        private void toolStripMenuItemDocumentsWork_Click(object sender, EventArgs e)
        {
            // EventArgs.Empty is passed instead of the click arguments, so subscribers cannot tell
            // which control triggered the request.
            this.InvokeShowDocumentsFrom(EventArgs.Empty);
        }

        /// <summary>
        /// Событие - Проверка и установка аккумулятивного обновления
        /// </summary>
        internal event EventHandler DownloadAcumulativeUpdate;

        /// <summary>
        /// Вызывает событие - нажатие на проверить не появилось ли новое обновление
        /// </summary>
        /// <param name="e">Аргументы события</param>
        private void InvokeCheckAcumulativeUpdate(EventArgs e)
        {
            if (this.DownloadAcumulativeUpdate != null && this.IsAccessOpenNewWindow())
            {
                this.DownloadAcumulativeUpdate(this, e);
            }
        }

        /// <summary>
        /// Обработчик события вызывающего проверку не появилось ли новое обновление
        /// </summary>
        /// <param name="sender">Объект инициатор</param>
        /// <param name="e">Аргументы события</param>
        private void установитьАккумулятивноеОбновлениеToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This menu item raises DownloadAcumulativeUpdate, which is separate from
            // MainFormCheckUpdate raised by the plain "get updates" item.
            this.InvokeCheckAcumulativeUpdate(EventArgs.Empty);
        }

        /// <summary>
        /// Событие - Отобразить форму Паспортных данных
        /// </summary>
        internal event EventHandler PassportDataFormShowRequest;

        /// <summary>
        /// Requests the organisation passport data form, subject to the same subscriber and
        /// window-limit checks as the other menu events.
        /// </summary>
        private void InvokePassportDataFormShowRequest()
        {
            if (this.PassportDataFormShowRequest != null && this.IsAccessOpenNewWindow())
            {
                this.PassportDataFormShowRequest(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Обработчик события вызывающего показ формы паспортных данных организации
        /// </summary>
        /// <param name="sender">Объект инициатор</param>
        /// <param name="e">Аргументы события</param>
        private void паспортныеДанныеОрганизацииToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.InvokePassportDataFormShowRequest();
        }

        /// <summary>
        /// Обработчик - закрытия программы
        /// </summary>
        /// <param name="sender">Объект инициатор</param>
        /// <param name="e">Аргументы события</param>
        private void toolStripMenuItemFileExit_Click(object sender, EventArgs e)
        {
            // Close raises FormClosed, which subscribers attached through IMainForm.FormClosed
            // also receive.
            this.Close();
        }

        /// <summary>
        /// Событие вызывающее показ формы изменения параметров настроек программы
        /// </summary>
        public event EventHandler ShowSettingsForm;

        /// <summary>
        /// Вызывает событие - нажатие на кнопку открытия формы параметров настроек
        /// </summary>
        /// <param name="e">Аргументы события</param>
        private void InvokeShowSettingsForm(EventArgs e)
        {
            if (this.ShowSettingsForm != null && this.IsAccessOpenNewWindow())
            {
                this.ShowSettingsForm(this, e);
            }
        }

        /// <summary>
        /// Обработчик события вызывающего открытии формы параметров настроек
        /// </summary>
        /// <param name="sender">Объект инициатор</param>
        /// <param name="e">Аргументы события</param>
        private void toolStripMenuItemOptionsSettings_Click(object sender, EventArgs e)
        {
            this.InvokeShowSettingsForm(EventArgs.Empty);
        }

        /// <summary>
        /// Событие изменения языка
        /// </summary>
        public event MainFormSettingsLanguageChangedEventHandler LanguageChanged;

        /// <summary>
        /// The selected text is stored in the settings first, and the event then carries that
        /// stored value, so subscribers and CustomSettings always agree on the language.
        /// </summary>
        private void toolStripComboBoxUILanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            CustomSettings.Default.Language = this.UILanguageCombobox.Text;

            this.InvokeLanguageChanged(new MainFormSettingsLanguageChangedEventArgs(CustomSettings.Default.Language));
        }

        /// <summary>
        /// Иннициализурет событие
        /// </summary>
        /// <param name="args">Аргументы события</param>
        private void InvokeLanguageChanged(MainFormSettingsLanguageChangedEventArgs args)
        {
            // When the window limit is reached the language setting is already saved but
            // subscribers are not notified, so the UI keeps the old language until something else
            // reads the setting.
            if (this.LanguageChanged != null && this.IsAccessOpenNewWindow())
            {
                this.LanguageChanged(this, args);
            }
        }

        /// <summary>
        /// Событие вызывающее обновления программы
        /// </summary>
        public event EventHandler MainFormCheckUpdate;

        /// <summary>
        /// Вызывает событие - нажатие на кнопку проверки обновления
        /// </summary>
        /// <param name="e">Аргументы события</param>
        private void InvokeMainFormCheckUpdate(EventArgs e)
        {
            if (this.MainFormCheckUpdate != null && this.IsAccessOpenNewWindow())
            {
                this.MainFormCheckUpdate(this, e);
            }
        }

        /// <summary>
        /// Обработчик события вызывающего обновления программы
        /// </summary>
        /// <param name="sender">Объект инициатор</param>
        /// <param name="e">Аргументы события</param>
        private void toolStripMenuItemGetUpdates_Click(object sender, EventArgs e)
        {
            this.InvokeMainFormCheckUpdate(EventArgs.Empty);
        }

        /// <summary>
        /// Событие нажатия на элемент меню окон
        /// </summary>
        private event ToolStripItemClickedEventHandler dropDownItemClicked;

        /// <summary>
        /// Событие нажатия на элемент меню окон
        /// </summary>
        public event ToolStripItemClickedEventHandler DropDownItemClicked
        {
            // These accessors forward to the private delegate so that subscribers attach to the
            // handler raised by the Windows menu's own DropDownItemClicked.
            add
            {
                this.dropDownItemClicked += value;
            }

            remove
            {
                this.dropDownItemClicked -= value;
            }
        }

        /// <summary>
        /// Обработчик нажатия на элемент меню окон
        /// </summary>
        /// <param name="sender">Объект инициатор</param>
        /// <param name="e">Аргументы события</param>
        private void toolStripMenuItemWindows_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // The original sender, the Windows menu item, is passed on instead of this form, so
            // handlers receive the clicked item through e.ClickedItem.
            if (this.dropDownItemClicked != null && this.IsAccessOpenNewWindow())
            {
                this.dropDownItemClicked(sender, e);
            }
        }

        /// <summary>
        /// Событие просмотра логов действий пользователей
        /// </summary>
        internal event EventHandler UserLogsShow;

        /// <summary>
        /// Иннициализурет событие просмотра логов действий пользователей
        /// </summary>
        private void InvokeUserLogsShow()
        {
            if (this.UserLogsShow != null && this.IsAccessOpenNewWindow())
            {
                this.UserLogsShow(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Обработчик события вызывающий показ логов действий пользователей
        /// </summary>
        private void просмотрДействийПользователейToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.InvokeUserLogsShow();
        }

        /// <summary>
        /// Событие показа информации о системы
        /// </summary>
        public event EventHandler ShowVersion;

        /// <summary>
        /// Обработчик события вызывающего показ формы окна информации о системе
        /// </summary>
        private void InvokeShowVersion()
        {
            if (this.ShowVersion != null && this.IsAccessOpenNewWindow())
            {
                this.ShowVersion(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Обработчик события вызывающего показ формы окна информации о системе
        /// </summary>
        private void версияToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.InvokeShowVersion();
        }

        /// <summary>
        /// Отображение списка учредителей организации
        /// </summary>
        internal event EventHandler ShowOrganisationFounderListForm;

        /// <summary>
        /// Отображение списка учредителей организации
        /// </summary>
        private void InvokeOrganisationFounderListFormShow()
        {
            if (this.ShowOrganisationFounderListForm != null && this.IsAccessOpenNewWindow())
            {
                this.ShowOrganisationFounderListForm(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Открыть форму учредителей
        /// </summary>
        private void toolStripMenuItemOrganisationFounders_Click(object sender, EventArgs e)
        {
            this.InvokeOrganisationFounderListFormShow();
        }

        /// <summary>
        /// Событие выъывающее показ формы управления пользователями
        /// </summary>
        public event EventHandler ShowUsersForm;

        /// <summary>
        /// Обработчик события вызывающего показ формы управления пользователями
        /// </summary>
        /// <param name="args">Аргументы события</param>
        private void InvokeShowUsersForm(EventArgs args)
        {
            if (this.ShowUsersForm != null && this.IsAccessOpenNewWindow())
            {
                this.ShowUsersForm(this, args);
            }
        }

        /// <summary>
        /// Обработчик события вызывающего показ формы управления пользователями
        /// </summary>
        /// <param name="sender">Объект инициатор</param>
        /// <param name="e">Аргументы события</param>
        private void toolStripMenuItemUsersWork_Click(object sender, EventArgs e)
        {
            this.InvokeShowUsersForm(EventArgs.Empty);
        }

        /// <summary>
        /// Событие вызова Помощи
        /// </summary>
        private void MainForm_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // The F1 help request and the help button open the same "MainForm" help topic.
            RunHelp();
        }

        /// <summary>
        /// Событие вызова Помощи
        /// </summary>
        private void buttonHelp_Click(object sender, EventArgs e)
        {
            RunHelp();
        }

        /// <summary>
        /// Запуск Помощи
        /// </summary>
        private void RunHelp()
        {
            // "MainForm" is the help topic key, and it must match the key used by the help system.
            ShowHelpInfo.GetHelp(this, "MainForm");
        }

        #region Guide list menu item event

        /// <summary>
        /// Событие отображения формы просмотра списка справочников
        /// </summary>
        public event EventHandler ShowGuideListFrom;

        /// <summary>
        /// Обработчик события отображения формы просмотра списка справочников
        /// </summary>
        /// <param name="e">Аргументы события</param>
        private void InvokeShowGuideListFrom(EventArgs e)
        {
            if (this.ShowGuideListFrom != null && this.IsAccessOpenNewWindow())
            {
                this.ShowGuideListFrom(this, e);
            }
        }

        /// <summary>
        /// Обработчик события нажатие на кнопку - "Справочники"
        /// </summary>
        /// <param name="sender">Инициатор события</param>
        /// <param name="e">Аргументы события</param>
        private void toolStripMenuItemGuidesWork_Click(object sender, EventArgs e)
        {
            this.InvokeShowGuideListFrom(new EventArgs());
        }

        #endregion

        #region GuideKatoFrom menu item event

        /// <summary>
        /// Событие отображения формы просмотра справочника КАТО
        /// </summary>
        public event EventHandler ShowGuideKatoListFrom;

        /// <summary>
        /// Обработчик события отображения формы просмотра справочника КАТО
        /// </summary>
        /// <param name="e">Аргументы события</param>
        private void InvokeShowGuideKatoListFrom(EventArgs e)
        {
            if (this.ShowGuideKatoListFrom != null && this.IsAccessOpenNewWindow())
            {
                this.ShowGuideKatoListFrom(this, e);
            }
        }

        /// <summary>
        /// Обработчик события нажатие на кнопку справочника КАТО
        /// </summary>
        /// <param name="sender">Инициатор события</param>
        /// <param name="e">Аргументы события</param>
        private void toolStripMenuItemGuidesKatoWork_Click(object sender, EventArgs e)
        {
            this.InvokeShowGuideKatoListFrom(new EventArgs());
        }

        #endregion

        /// <summary>
        /// Получает или задает интерфейс IMainForm.Show
        /// </summary>
        void IMainForm.Show()
        {
            // The explicit IMainForm members forward to the Form members of the same name, so code
            // holding only the interface drives this form directly.
            Show();
        }

        /// <summary>
        /// Получает интерфейс IMainForm.SuspendLayout 
        /// </summary>
        void IMainForm.SuspendLayout()
        {
            SuspendLayout();
        }

        /// <summary>
        /// Получает интерфейс IMainForm.ResumeLayout
        /// </summary>
        void IMainForm.ResumeLayout()
        {
            ResumeLayout();
        }

        /// <summary>
        /// Событие FormClosed IMainForm
        /// </summary>
        event FormClosedEventHandler IMainForm.FormClosed
        {
            // Subscriptions go straight to Form.FormClosed, so removing a handler through the
            // interface detaches it from the form as well.
            add
            {
                this.FormClosed += value;
            }
            remove
            {
                this.FormClosed -= value;
            }
        }

        /// <summary>
        /// Событие MdiChildActivate IMainForm
        /// </summary>
        event EventHandler IMainForm.MdiChildActivate
        {
            add
            {
                this.MdiChildActivate += value;
            }
            remove
            {
                this.MdiChildActivate -= value;
            }
        }

        /// <summary>
        /// Получает интелрфейс IMainForm.MdiChildren 
        /// </summary>
        Form[] IMainForm.MdiChildren
        {
            // This returns the live MdiChildren array, the same source the window limit counts.
            get
            {
                return this.MdiChildren;
            }
        }

        /// <summary>
        /// Получает интерфейс IMainForm.IsMdiContainer
        /// </summary>
        bool IMainForm.IsMdiContainer
        {
            get
            {
                return IsMdiContainer;
            }
        }

        /// <summary>
        /// Получает интерфейс IMainForm.ActiveMdiChild
        /// </summary>
        Form IMainForm.ActiveMdiChild
        {
            get
            {
                return ActiveMdiChild;
            }
        }

        /// <summary>
        /// Получает интерфейс IMainForm.Controls
        /// </summary>
        Control.ControlCollection IMainForm.Controls
        {
            get
            {
                return Controls;
            }
        }

        #endregion
        #endregion

        /// <summary>
        /// This reports the real disposal state, so permission code can avoid touching the form
        /// after it has been disposed.
        /// </summary>
        bool IPermissionsForm.IsDisposed
        {
            get
            {
                return this.IsDisposed;
            }
        }

        /// <summary>
        /// Single gate for every window-opening path on this form. It returns true while at most 50
        /// MDI children are open, so a request made with exactly 50 open still goes ahead. When it
        /// refuses, it shows a localized warning box itself, so callers only skip their work and
        /// must not show a message of their own.
        /// </summary>
        private bool IsAccessOpenNewWindow()
        {
            // The count comes from live MdiChildren, so closed children free a slot at once; with
            // no children open the length is 0 and access is granted.
            if (this.MdiChildren.Length <= 50)
            {
                return true;
            }

            // Both texts come from SimpleResourceManager, so they follow the current UI language
            // rather than the designer resources.
            MessageBox.Show(SimpleResourceManager.Current.GetString("WindowLimitReached"), SimpleResourceManager.Current.GetString("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            return false;
        }
    }
}
