/*
 * Edits signing settings: crypto provider, certificate container, CRL file path, OCSP server and
 * an optional OCSP proxy with its credentials. Each child control is two-way bound to a property
 * of this control, and every property raises PropertyChanged only when its value really changes.
 * The caller fills the providers with FillCryptoProvider and may pick one with SetProvider; a
 * provider change reloads the container list through CryptoSettingsHelper. The proxy check boxes
 * enable, disable and clear the fields that depend on them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DALDATIX.Crypto.TumarCrypto.Helper;
using FormsLibrary.Helper.OnlyDigits;

namespace FormsLibrary.Controls
{
    /// <summary>
    /// Элемент управления - настройки подписи
    /// </summary>
    public partial class CryptoSettingsControl 
        : UserControl, INotifyPropertyChanged
    {
        public CryptoSettingsControl()
        {
            InitializeComponent();

            // These member names match the Name and Type properties of the anonymous items built
            // in FillCryptoProvider; renaming either side breaks display and SetProvider.
            CryptoProviders.DisplayMember = "Name";
            CryptoProviders.ValueMember = "Type";
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Bindings are attached only here, so the child controls show the property values only
            // once the control has loaded.
            InitializeBinding();
        }

        public void FillCryptoProvider(IEnumerable<KeyValuePair<int, string>> providersInfo)
        {
            // Items cannot be cleared while a DataSource is set; in that case assigning the new
            // DataSource below replaces the entries instead.
            if (CryptoProviders.DataSource == null)
                CryptoProviders.Items.Clear();

            // Each pair becomes an item with Name from the value and Type from the key, and a
            // blank item with Type 0 goes first. For example, one pair with key 5 and value "P"
            // yields two entries: blank/0 and "P"/5.
            var providers = providersInfo.Select(x => new { Name = x.Value, Type = x.Key }).ToList();
            providers.Insert(0, new { Name = string.Empty, Type = 0 });

            CryptoProviders.DataSource = providers;
        }

        public void SetProvider(int providerType)
        {
            // Matched against the Type key of the items built in FillCryptoProvider; passing 0
            // selects the blank first entry.
            CryptoProviders.SelectedValue = providerType;
        }

        public void FillCryptoContainers(IEnumerable<string> containers)
        {
            // A null list, for example from a provider with no containers, empties both the items
            // and the typed text and returns before the handler is detached.
            if (containers == null)
            {
                Profiles.Items.Clear();
                Profiles.Text= string.Empty;
                return;
            }

            //Игнорируем [SelectedIndexChanged] в режиме наполнения
            Profiles.SelectedIndexChanged -= new EventHandler(Profiles_SelectedIndexChanged);

            // Saved before Items.Clear, since clearing the items also resets the current
            // selection.
            string selectedText = Profiles.Text;

            Profiles.Items.Clear();
            int count = 0;
            foreach (var container in containers)
            {
                count++;
                Profiles.Items.Add(container);
            }

            // The earlier text is restored without checking that it is among the new items; an
            // empty list resets it.
            if (count > 0)
            {
                Profiles.Text = selectedText;
            }
            else
            {
                Profiles.Text = string.Empty;
            }

            // Must stay paired with the removal above, or Profiles_SelectedIndexChanged would run
            // twice per change or not at all.
            Profiles.SelectedIndexChanged += new EventHandler(Profiles_SelectedIndexChanged);
        }

        #region Crypto Properties

        /// <summary>
        /// Each property below keeps the same pattern: compare, store, then raise PropertyChanged
        /// with its own name. The name strings must match the property names exactly, because the
        /// bindings in InitializeBinding refer to them and pull new values into the controls when
        /// the event fires.
        /// </summary>
        private string _providerName;
        /// <summary>
        /// Получить или задать имя криптопровайдера
        /// </summary>
        public string CryptoProviderName
        {
            get { return _providerName; }
            set
            {
                if (_providerName != value)
                {
                    _providerName = value;
                    OnPropertyChanged("CryptoProviderName");
                }
            }
        }

        /// <summary>
        /// Set both through the Text binding of Profiles and through Profiles_SelectedIndexChanged.
        /// </summary>
        private string _profileName;
        /// <summary>
        /// Получить или задать профиль сертификата
        /// </summary>
        public string CryptoProfileName
        {
            get { return _profileName; }
            set
            {
                if (_profileName != value)
                {
                    _profileName = value;
                    OnPropertyChanged("CryptoProfileName");
                }
            }
        }

        private string _crlPath;
        /// <summary>
        /// Получить или задать путь до Crl файла
        /// </summary>
        public string CryptoCrlPathValue
        {
            get { return _crlPath; }
            set
            {
                if (_crlPath != value)
                {
                    _crlPath = value;
                    OnPropertyChanged("CryptoCrlPathValue");
                }
            }
        }

        private string _cryptoOcspServer;
        /// <summary>
        /// Получить или задать OSPS адрес хоста
        /// </summary>
        public string CryptoOcspServer
        {
            get { return _cryptoOcspServer; }
            set
            {
                if (_cryptoOcspServer != value)
                {
                    _cryptoOcspServer = value;
                    OnPropertyChanged("CryptoOcspServer");
                }
            }
        }

        /// <summary>
        /// Bound to the Checked state of UseProxy rather than to a Text property.
        /// </summary>
        private bool _cryptoUseOcspProxy;
        /// <summary>
        /// Получить или задать признак использования прокси сервера
        /// </summary>
        public bool CryptoUseOcspProxy
        {
            get { return _cryptoUseOcspProxy; }
            set
            {
                if (_cryptoUseOcspProxy != value)
                {
                    _cryptoUseOcspProxy = value;
                    OnPropertyChanged("CryptoUseOcspProxy");
                }
            }
        }

        private string _cryptoOcspProxyServer;
        /// <summary>
        /// Получить или задать OSPS адрес прокси сервера
        /// </summary>
        public string CryptoOcspProxyServer
        {
            get { return _cryptoOcspProxyServer; }
            set
            {
                if (_cryptoOcspProxyServer != value)
                {
                    _cryptoOcspProxyServer = value;
                    OnPropertyChanged("CryptoOcspProxyServer");
                }
            }
        }

        /// <summary>
        /// Kept as text; only DigitsTextBoxChanged on the port box strips it down to digits.
        /// </summary>
        private string _cryptoOcspProxyPort;
        /// <summary>
        /// Получить или задать OSPS порт прокси сервера
        /// </summary>
        public string CryptoOcspProxyPort
        {
            get { return _cryptoOcspProxyPort; }
            set
            {
                if (_cryptoOcspProxyPort != value)
                {
                    _cryptoOcspProxyPort = value;
                    OnPropertyChanged("CryptoOcspProxyPort");
                }
            }
        }

        private bool _cryptoOcspUseDefaultCredentials;
        /// <summary>
        /// Получить или задать значение признака рабочего аккаунта для доступа к прокси серверу
        /// </summary>
        public bool CryptoOcspUseDefaultCredentials
        {
            get { return _cryptoOcspUseDefaultCredentials; }
            set
            {
                if (_cryptoOcspUseDefaultCredentials != value)
                {
                    _cryptoOcspUseDefaultCredentials = value;
                    OnPropertyChanged("CryptoOcspUseDefaultCredentials");
                }
            }
        }

        private string _cryptoOcspProxyUserName;
        /// <summary>
        /// Получить или задать логин для доступа к прокси серверу
        /// </summary>
        public string CryptoOcspProxyUserName
        {
            get { return _cryptoOcspProxyUserName; }
            set
            {
                if (_cryptoOcspProxyUserName != value)
                {
                    _cryptoOcspProxyUserName = value;
                    OnPropertyChanged("CryptoOcspProxyUserName");
                }
            }
        }

        private string _cryptoOcspProxyUserPassword;
        /// <summary>
        /// Получить или задать пароль для доступа к прокси серверу
        /// </summary>
        public string CryptoOcspProxyUserPassword
        {
            get { return _cryptoOcspProxyUserPassword; }
            set
            {
                if (_cryptoOcspProxyUserPassword != value)
                {
                    _cryptoOcspProxyUserPassword = value;
                    OnPropertyChanged("CryptoOcspProxyUserPassword");
                }
            }
        }

        #endregion

        #region Обработчики событий

        private void CrlBrowsebtn_Click(object sender, EventArgs e)
        {
            // The dialog is disposed after use; cancelling leaves the path unchanged, while OK
            // sets the property and the binding then updates CrlPath.
            using (OpenFileDialog openFileDialog = new OpenFileDialog())
            {
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    CryptoCrlPathValue = openFileDialog.FileName;
                }
            }
        }

        private void Profiles_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The box text after the selection becomes the profile name.
            CryptoProfileName = Profiles.Text;
        }

        private void UseProxy_CheckedChanged(object sender, EventArgs e)
        {
            //Игнорируем [CheckedChanged] во время изменения состояния
            UseProxy.CheckedChanged -= new EventHandler(UseProxy_CheckedChanged);

            // Unticking UseDefaultCredentials here runs its handler, which enables the user name
            // and password; the lines after it enable them anyway.
            if (UseProxy.Checked)
            {
                ProxyServerAddress.Enabled = true;
                ProxyServerPort.Enabled = true;
                UseDefaultCredentials.Checked = false;
                UseDefaultCredentials.Enabled = true;
                UsreName.Enabled = true;
                Password.Enabled = true;

                if (!UseProxy.Checked)
                    UseProxy.Checked = true;
            }
            else
            {
                // Clearing the text boxes pushes empty strings into the bound proxy properties, so
                // switching the proxy off erases the saved address, port and credentials.
                ProxyServerAddress.Enabled = false;
                ProxyServerAddress.Clear();
                ProxyServerPort.Enabled = false;
                ProxyServerPort.Clear();
                // This must come before the two Enabled = false lines below: if the box was
                // ticked, its handler enables the user name and password, and the later lines then
                // disable them again.
                UseDefaultCredentials.Checked = false;
                UseDefaultCredentials.Enabled = false;
                UsreName.Enabled = false;
                UsreName.Clear();
                Password.Enabled = false;
                Password.Clear();

                if (UseProxy.Checked)
                    UseProxy.Checked = false;
            }

            UseProxy.CheckedChanged += new EventHandler(UseProxy_CheckedChanged);
        }

        private void UseDefaultCredentials_CheckedChanged(object sender, EventArgs e)
        {
            // Ticked means the current account is used, so both credential fields are disabled and
            // emptied, which also clears the bound properties.
            if (UseDefaultCredentials.Checked)
            {
                UsreName.Enabled = false;
                UsreName.Clear();
                Password.Enabled = false;
                Password.Clear();

                if (!UseDefaultCredentials.Checked)
                    UseDefaultCredentials.Checked = true;
            }
            else
            {
                // Re-enabled regardless of UseProxy; the UseProxy handler disables them again when
                // the proxy is off.
                UsreName.Enabled = true;
                Password.Enabled = true;

                if (UseDefaultCredentials.Checked)
                    UseDefaultCredentials.Checked = false;
            }
        }

        private void DigitsTextBoxChanged(object sender, EventArgs e)
        {
            // The box is taken from the sender, so this handler could serve any text box; here it
            // is wired only to ProxyServerPort.
            TextBox tb = (TextBox)sender;
            tb.Text = DigitsHelper.OnlyDigistText(tb.Text);
        }

        private void CryptoProviders_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The text of the selected entry is used both as the provider name and to look up the
            // provider type, so the blank first entry yields an empty name.
            CryptoProviderName = CryptoProviders.Text;
            // The container list is passed straight on; a null result takes the clearing path in
            // FillCryptoContainers.
            FillCryptoContainers(CryptoSettingsHelper.GetContainers(CryptoSettingsHelper.GetProviderType(CryptoProviders.Text)));

        }


        #endregion

        #region BindProperties

        /// <summary>
        /// Инициализация привязки
        /// </summary>
        private void InitializeBinding()
        {
            // The combo boxes bind Text too, so CryptoProviderName holds the shown Name, not the
            // Type key.
            AddTextBoxBinding(CryptoProviders, "CryptoProviderName");
            AddTextBoxBinding(Profiles, "CryptoProfileName");

            AddTextBoxBinding(CrlPath, "CryptoCrlPathValue");

            AddTextBoxBinding(OCSPAddress, "CryptoOcspServer");

            AddCheckBoxBinding(UseProxy, "CryptoUseOcspProxy");
            AddTextBoxBinding(ProxyServerAddress, "CryptoOcspProxyServer");
            AddTextBoxBinding(ProxyServerPort, "CryptoOcspProxyPort");
            AddCheckBoxBinding(UseDefaultCredentials, "CryptoOcspUseDefaultCredentials");
            AddTextBoxBinding(UsreName, "CryptoOcspProxyUserName");
            AddTextBoxBinding(Password, "CryptoOcspProxyUserPassword");

        }

        /// <summary>
        /// Добавить связь к объекту типа <see cref="TextBox"/>
        /// </summary>
        /// <param name="targetTextBox">Целевой объект</param>
        /// <param name="sourcePropertyName">Имя свойства текущего класса</param>
        private void AddTextBoxBinding(System.Windows.Forms.IBindableComponent targetTextBox, string sourcePropertyName)
        {
            // Formatting is off, and OnPropertyChanged writes the property on every change of
            // Text, for example on each keystroke, not only on validation. The parameter type is
            // IBindableComponent, so combo boxes can use it too.
            targetTextBox.DataBindings.Add("Text", this, sourcePropertyName, false, DataSourceUpdateMode.OnPropertyChanged);
        }

        /// <summary>
        /// Добавить связь к объекту типа <see cref="CheckBox"/>
        /// </summary>
        /// <param name="targetCheckBox">Целевой объект</param>
        /// <param name="sourcePropertyName">Имя свойства текущего класса</param>
        private void AddCheckBoxBinding(System.Windows.Forms.IBindableComponent targetCheckBox, string sourcePropertyName)
        {
            // Same update mode as the text bindings, applied to the Checked state.
            targetCheckBox.DataBindings.Add("Checked", this, sourcePropertyName, false, DataSourceUpdateMode.OnPropertyChanged);
        }

        #endregion

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;
        private void OnPropertyChanged(string propertyName)
        {
            // No subscribers before OnLoad binds the controls, so early property changes raise
            // nothing.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

    }
}
