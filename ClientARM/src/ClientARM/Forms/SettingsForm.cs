/*
 * Builds a modal settings dialog with five tabs. Each tab holds a two-column table of label and
 * field rows, and every field is bound directly to CustomSettings.Default. InitializeComponent
 * creates the empty tabs through NewTab, then the constructor calls AddRow once per setting;
 * AddRow picks a check box or a text box from the bound property's type. The bindings write on
 * every change, so the settings object is already edited while the dialog is open, and the OK and
 * Cancel buttons only set DialogResult. SetPermissions decides which tabs can be used.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ConfigurationHandler;
using DALDATIX.DataManager.Common.Enums;
using DALDATIX.DataManager.Common.Interfaces.Forms;

namespace ClientARM.Forms
{
    /// <summary>
    /// Форма настроек клиентского модуля. Поля привязаны к CustomSettings.Default: ОК сохраняет
    /// настройки, Отмена перечитывает их (BaseLogic.ShowSettingsForm).
    /// </summary>
    public class SettingsForm : Form, IPermissionsForm
    {
        /// <summary>
        /// Each tab is made by NewTab and holds one TableLayoutPanel as its first control, which
        /// AddRow fills with rows.
        /// </summary>
        private TabControl SettingsTab;
        private TabPage GeneralTab;
        private TabPage TransportTab;
        private TabPage FastiTab;
        private TabPage VistaTab;
        private TabPage CryptoTab;
        /// <summary>
        /// The buttons have no click handlers; each only closes the dialog with its DialogResult,
        /// and Enter and Esc press them through AcceptButton and CancelButton.
        /// </summary>
        private Button buttonOK;
        private Button buttonCancel;

        public SettingsForm()
        {
            // Must run before any AddRow call, because AddRow looks up the table inside tabs that
            // InitializeComponent creates.
            InitializeComponent();

            // Rows appear in the order of these calls, and every third argument must exactly match
            // the name of a public property of CustomSettings.Default.
            AddRow(GeneralTab, "Сервер Oracle", "OracleServer");
            AddRow(GeneralTab, "Путь к обновлениям", "UpdatePath");
            AddRow(GeneralTab, "Проверять обновления при запуске", "IsRunUpdate");
            AddRow(GeneralTab, "Адрес сервера сообщений", "MessagerIpAddress");
            AddRow(GeneralTab, "Порт сервера сообщений", "MessagerConnectionPort");
            AddRow(GeneralTab, "Папка ошибочных сообщений", "ErrorMessagesPath");

            AddRow(TransportTab, "Тип транспорта (1 - FASTI, 2 - Vista, 5 - файловая система)", "TransportType");
            AddRow(TransportTab, "Папка входящих документов", "PathImportDocuments");
            AddRow(TransportTab, "Папка исходящих документов", "PathExportDocuments");
            AddRow(TransportTab, "Проверять входящие автоматически", "IsCheckIncomingAuto");
            AddRow(TransportTab, "Интервал проверки входящих", "CheckIncomingInterval");
            AddRow(TransportTab, "Транспорт FASTI", "IsUseFastiTransport");
            AddRow(TransportTab, "Транспорт Vista", "IsUseVistaTransport");
            AddRow(TransportTab, "Транспорт файловой системы", "IsUseFileSystemTransport");
            AddRow(TransportTab, "Web-транспорт", "IsUseWebTransport");
            AddRow(TransportTab, "Транспорт GARRONO", "IsUseGarronoTransport");

            AddRow(FastiTab, "Путь к библиотеке FASTI", "FastiDllPath");
            AddRow(FastiTab, "Путь к ключам", "FastiKeyPath");
            AddRow(FastiTab, "Временная папка", "FastiTempPath");
            AddRow(FastiTab, "Сервер", "FastiServer");
            AddRow(FastiTab, "Порт", "FastiPort");
            AddRow(FastiTab, "Тайм-аут сервера", "FastiTimeOut");
            AddRow(FastiTab, "Локальный тайм-аут", "FastiLocalTimeOut");
            AddRow(FastiTab, "Пассивный режим", "FastiPassiveMode");

            AddRow(VistaTab, "Путь к библиотеке Vista", "VistaDllPath");
            AddRow(VistaTab, "Локальная папка", "VistaFileSystemLocalPath");
            AddRow(VistaTab, "Адрес сервера", "VistaServerAddress");
            AddRow(VistaTab, "Порт сервера", "VistaServerPort");
            AddRow(VistaTab, "Профиль СКЗИ", "VistaCspProfileName");
            AddRow(VistaTab, "Имя (DN) отправителя", "VistaSelfDn");
            AddRow(VistaTab, "Адрес хранилища сертификатов", "VistaCertStoreAddress");
            AddRow(VistaTab, "Порт хранилища сертификатов", "VistaCertStorePort");
            AddRow(VistaTab, "Срок действия сертификатов", "VistaCertStoreValidTime");
            AddRow(VistaTab, "Локальный тайм-аут", "VistaLocalTimeout");
            AddRow(VistaTab, "Тайм-аут сервера", "VistaServerTimeout");
            AddRow(VistaTab, "Тип прокси-сервера", "VistaProxyServerType");
            AddRow(VistaTab, "Адрес прокси-сервера", "VistaProxyServerAddress");
            AddRow(VistaTab, "Порт прокси-сервера", "VistaProxyServerPort");
            AddRow(VistaTab, "Пользователь прокси-сервера", "VistaProxyServerUsername");
            AddRow(VistaTab, "Пароль прокси-сервера", "VistaProxyServerPassword");
            AddRow(VistaTab, "Адреса без прокси", "VistaProxyServerExcludedAddresses");

            AddRow(CryptoTab, "Криптопровайдер", "CryptoProviderName");
            AddRow(CryptoTab, "Профиль", "CryptoProfileName");
            AddRow(CryptoTab, "Путь к спискам отзыва", "CryptoCrlPathValue");
            AddRow(CryptoTab, "Сервер OCSP", "CryptoOcspServer");
            AddRow(CryptoTab, "OCSP через прокси", "CryptoUseOcspProxy");
            AddRow(CryptoTab, "Прокси OCSP", "CryptoOcspProxyServer");
            AddRow(CryptoTab, "Порт прокси OCSP", "CryptoOcspProxyPort");
            AddRow(CryptoTab, "Учётные данные Windows", "CryptoOcspUseDefaultCredentials");
            AddRow(CryptoTab, "Пользователь прокси OCSP", "CryptoOcspProxyUserName");
            AddRow(CryptoTab, "Пароль прокси OCSP", "CryptoOcspProxyUserPassword");
        }

        /// <summary>
        /// Настройки транспорта доступны только пользователю транспорта
        /// </summary>
        public void SetPermissions(ModuleRole role, string moduleName)
        {
            // The role is tested as flags, so any role with the transport-user bit set passes,
            // whatever other bits it has.
            bool transportUser = (role & UserRole.TransportUser) != 0;
            // The General tab is never touched here and stays enabled for every role.
            TransportTab.Enabled = FastiTab.Enabled = VistaTab.Enabled = CryptoTab.Enabled = transportUser;
        }

        /// <summary>
        /// Adds a bound field to the tab: a check box for a flag, a text box for a string setting.
        /// </summary>
        private static void AddRow(TabPage tab, string text, string property)
        {
            // Relies on NewTab having added the table as the tab's first control.
            var table = (TableLayoutPanel)tab.Controls[0];
            // The property is found by name through reflection. A name that doesn't exist makes
            // GetProperty return null and this line throw, so a misspelt name in the constructor
            // fails as soon as the form is built.
            bool isFlag = CustomSettings.Default.GetType().GetProperty(property).PropertyType == typeof(bool);
            // Only bool properties get a check box; every other type, numbers included, is edited
            // as text and converted by the formatting-enabled binding.
            Control field = isFlag ? (Control)new CheckBox() : new TextBox { Width = 330 };
            // OnPropertyChanged pushes each keystroke or click into CustomSettings.Default at
            // once, not when OK is pressed.
            field.DataBindings.Add(isFlag ? "Checked" : "Text", CustomSettings.Default, property, true, DataSourceUpdateMode.OnPropertyChanged);
            // With two columns, the label fills the first cell of a new row and the field the
            // second.
            table.Controls.Add(new Label { Text = text, AutoSize = true, Anchor = AnchorStyles.Left });
            table.Controls.Add(field);
        }

        private static TabPage NewTab(string text)
        {
            // AutoSize lets the table grow with its rows, and AutoScroll lets a long tab such as
            // Vista scroll.
            var tab = new TabPage(text) { AutoScroll = true };
            tab.Controls.Add(new TableLayoutPanel { ColumnCount = 2, Dock = DockStyle.Top, AutoSize = true, Padding = new Padding(6) });
            return tab;
        }

        /// <summary>
        /// Cancel is added before OK and the panel flows right to left, so Cancel sits at the right
        /// edge with OK to its left. The tab control is added before the button panel, so its Fill
        /// docking takes only the space above the bottom panel.
        /// </summary>
        private void InitializeComponent()
        {
            this.SettingsTab = new TabControl();
            this.GeneralTab = NewTab("Общие");
            this.TransportTab = NewTab("Транспорт");
            this.FastiTab = NewTab("FASTI");
            this.VistaTab = NewTab("Vista");
            this.CryptoTab = NewTab("Криптография");
            this.buttonOK = new Button();
            this.buttonCancel = new Button();
            var buttons = new FlowLayoutPanel();
            this.SuspendLayout();
            this.SettingsTab.Controls.AddRange(new Control[] { this.GeneralTab, this.TransportTab, this.FastiTab, this.VistaTab, this.CryptoTab });
            this.SettingsTab.Dock = DockStyle.Fill;
            this.buttonOK.DialogResult = DialogResult.OK;
            this.buttonOK.Text = "ОК";
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Text = "Отмена";
            buttons.Controls.AddRange(new Control[] { this.buttonCancel, this.buttonOK });
            buttons.Dock = DockStyle.Bottom;
            buttons.FlowDirection = FlowDirection.RightToLeft;
            buttons.Height = 34;
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(640, 520);
            this.Controls.Add(this.SettingsTab);
            this.Controls.Add(buttons);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SettingsForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Настройки";
            this.ResumeLayout(false);
        }
    }
}
