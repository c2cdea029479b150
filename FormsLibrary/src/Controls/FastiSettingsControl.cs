/*
 * Holds seven text settings and one flag as properties, and binds its own text boxes and checkbox
 * to them once the control has loaded. Values move both ways: each keystroke or tick is written
 * into the property through the binding, and each setter raises PropertyChanged so the bound
 * control shows values assigned in code. The browse buttons open a file or folder dialog and
 * assign the result through the same setters. The port and timeout boxes share one handler that
 * strips their text to digits.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using FormsLibrary.Helper.OnlyDigits;

namespace FormsLibrary.Controls
{
    /// <summary>
    /// Settings panel that serves as the data source for its own child controls. Each setter raises
    /// PropertyChanged, so the bound box refreshes when code or a browse dialog changes the value.
    /// </summary>
    public class FastiSettingsControl : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Backing fields start as null and are written in the shown code only by their property
        /// setters, so every change passes the equality check and raises a notification.
        /// </summary>
        string _fastiDllPath;
        string _keyPath;
        string _tempPath;
        string _serverAddress;
        string _serverPort;
        string _serverTimeout;
        string _localTimeout;
        bool _passiveMode;

        private IContainer components;
        private Label lavelFastiDllPath;
        private Button buttonBrowseFastiDllPath;
        private TextBox textBoxFastiDllPath;
        private CheckBox checkBoxPassiveMode;
        private Label labelCommandTimeout;
        private TextBox textBoxLocalTimeout;
        private Label labelServerTimeout;
        private TextBox textBoxFastiServerTimeout;
        private Label label9;
        private TextBox textBoxFastiServerPort;
        private Label labelFastiServer;
        private TextBox textBoxFastiServerAddress;
        private Label labelTempPath;
        private Button buttonBrowseTempPath;
        private TextBox textBoxTempPath;
        private Label labelKeyPath;
        private Button buttonBrowseKeyPath;
        private TextBox textBoxKeyPath;

        /// <summary>
        /// The Binding objects added in InitializeBinding subscribe here, so raising this event is
        /// what refreshes the boxes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        public string FastiDllPath
        {
            get { return _fastiDllPath; }
            set
            {
                // The equality check ends the round trip. The binding writes typed text into this
                // property, and the change notification must not push the same value back into the
                // box again. The setters below follow the same rule.
                if (_fastiDllPath != value)
                {
                    _fastiDllPath = value;
                    OnPropertyChanged("FastiDllPath");
                }
            }
        }

        /// <summary>
        /// Written either by typing in the bound box or by the folder dialog.
        /// </summary>
        public string KeyPath
        {
            get { return _keyPath; }
            set
            {
                if (_keyPath != value)
                {
                    _keyPath = value;
                    OnPropertyChanged("KeyPath");
                }
            }
        }

        public string TempPath
        {
            get { return _tempPath; }
            set
            {
                if (_tempPath != value)
                {
                    _tempPath = value;
                    OnPropertyChanged("TempPath");
                }
            }
        }

        public string ServerAddress
        {
            get { return _serverAddress; }
            set
            {
                if (_serverAddress != value)
                {
                    _serverAddress = value;
                    OnPropertyChanged("ServerAddress");
                }
            }
        }

        /// <summary>
        /// Kept as text. The box only filters to digits, so an empty string is possible and no
        /// range is checked here.
        /// </summary>
        public string ServerPort
        {
            get { return _serverPort; }
            set
            {
                if (_serverPort != value)
                {
                    _serverPort = value;
                    OnPropertyChanged("ServerPort");
                }
            }
        }

        /// <summary>
        /// Like the port, this is unparsed text restricted to digits by the box's handler.
        /// LocalTimeout below is handled the same way.
        /// </summary>
        public string ServerTimeout
        {
            get { return _serverTimeout; }
            set
            {
                if (_serverTimeout != value)
                {
                    _serverTimeout = value;
                    OnPropertyChanged("ServerTimeout");
                }
            }
        }

        public string LocalTimeout
        {
            get { return _localTimeout; }
            set
            {
                if (_localTimeout != value)
                {
                    _localTimeout = value;
                    OnPropertyChanged("LocalTimeout");
                }
            }
        }

        /// <summary>
        /// Written twice per click, by the Checked binding and by ChangePassiveModeClicked.
        /// </summary>
        public bool PassiveMode
        {
            get { return _passiveMode; }
            set
            {
                if (_passiveMode != value)
                {
                    _passiveMode = value;
                    OnPropertyChanged("PassiveMode");
                }
            }
        }

        public FastiSettingsControl()
        {
            // Bindings are not added here but in OnLoad, so this leaves the boxes unbound and
            // empty.
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Bindings are created after load. Values assigned before the control is shown are
            // read into the boxes when each binding is added.
            InitializeBinding();
        }

        /// <summary>
        /// Shared by the port and timeout boxes. Assigning Text raises TextChanged again, so the
        /// filter must return its own output unchanged for the re-entry to stop.
        /// </summary>
        private void DigitsTextBoxChanged(object sender, EventArgs e)
        {
            // This handler is wired to exactly three boxes in InitializeComponent: the server
            // port, server timeout and local timeout boxes.
            TextBox textBox = (sender as TextBox);
            // Reassigning Text raises TextChanged, and the Text binding then writes the filtered
            // string into the matching property.
            textBox.Text = DigitsHelper.OnlyDigistText(textBox.Text);
        }
        #region Browse button click events

        private void BrowseFastiDllPathClicked(object sender, EventArgs e)
        {
            // The dialog sets no filter or start folder, and the using block disposes it once it
            // closes.
            using (OpenFileDialog fileDialog = new OpenFileDialog())
            {
                if (fileDialog.ShowDialog() == DialogResult.OK)
                {
                    // On cancel the library path keeps its previous value.
                    FastiDllPath = fileDialog.FileName;
                }
            }
        }

        private void BrowseKeyPathClicked(object sender, EventArgs e)
        {
            // Cancelling keeps the key path, and likewise the temp path below.
            KeyPath = SelectFolderPath(KeyPath);
        }

        private void BrowseTempPathClicked(object sender, EventArgs e)
        {
            TempPath = SelectFolderPath(TempPath);
        }

        private void ChangePassiveModeClicked(object sender, EventArgs e)
        {
            // Checked already holds the new state when Click fires. The checkbox binding also
            // writes this property, and the setter's equality check turns the second assignment
            // into a no-op.
            PassiveMode = checkBoxPassiveMode.Checked;
        }

        #endregion

        /// <summary>
        /// The null check matters when nothing is subscribed, such as before OnLoad adds the
        /// bindings and when no outside code has subscribed.
        /// </summary>
        private void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Each name must match a public property exactly; DataBindings.Add throws
        /// ArgumentException for a name it cannot find. When each binding is created it reads the
        /// property's current value into its control.
        /// </summary>
        private void InitializeBinding()
        {
            AddTextBoxBinding(textBoxFastiDllPath, "FastiDllPath");
            AddTextBoxBinding(textBoxKeyPath, "KeyPath");
            AddTextBoxBinding(textBoxTempPath, "TempPath");
            AddTextBoxBinding(textBoxFastiServerAddress, "ServerAddress");
            AddTextBoxBinding(textBoxFastiServerPort, "ServerPort");
            AddTextBoxBinding(textBoxFastiServerTimeout, "ServerTimeout");
            AddTextBoxBinding(textBoxLocalTimeout, "LocalTimeout");
            AddCheckBoxBinding(checkBoxPassiveMode, "PassiveMode");
        }

        /// <summary>
        /// formattingEnabled is false, so the Text string is passed as it is, with no format
        /// conversion.
        /// </summary>
        private void AddTextBoxBinding(IBindableComponent targetTextBox, string sourcePropertyName)
        {
            // The OnPropertyChanged update mode pushes each keystroke into the property instead of
            // waiting for the box to be validated.
            targetTextBox.DataBindings.Add("Text", this, sourcePropertyName,
                                           false, DataSourceUpdateMode.OnPropertyChanged);
        }

        /// <summary>
        /// Same update mode as the text boxes, so a tick reaches PassiveMode before the Click
        /// handler runs its own assignment.
        /// </summary>
        private void AddCheckBoxBinding(IBindableComponent targetCheckBox, string sourcePropertyName)
        {
            targetCheckBox.DataBindings.Add("Checked", this, sourcePropertyName,
                                            false, DataSourceUpdateMode.OnPropertyChanged);
        }

        /// <summary>
        /// Returns the chosen folder, or the given path if the dialog is not confirmed.
        /// </summary>
        private static string SelectFolderPath(string path)
        {
            using (FolderBrowserDialog fbd = new FolderBrowserDialog())
            {
                if (fbd.ShowDialog() == DialogResult.OK)
                {
                    return fbd.SelectedPath;
                }
            }

            return path;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// ApplyResources loads each control's layout and text from the resources embedded for this
        /// type, keyed by the control's name. The event wiring here is the only link from the
        /// buttons, the checkbox and the digit boxes to their handlers.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FastiSettingsControl));
            this.lavelFastiDllPath = new Label();
            this.buttonBrowseFastiDllPath = new Button();
            this.textBoxFastiDllPath = new TextBox();
            this.checkBoxPassiveMode = new CheckBox();
            this.labelCommandTimeout = new Label();
            this.textBoxLocalTimeout = new TextBox();
            this.labelServerTimeout = new Label();
            this.textBoxFastiServerTimeout = new TextBox();
            this.label9 = new Label();
            this.textBoxFastiServerPort = new TextBox();
            this.labelFastiServer = new Label();
            this.textBoxFastiServerAddress = new TextBox();
            this.labelTempPath = new Label();
            this.buttonBrowseTempPath = new Button();
            this.textBoxTempPath = new TextBox();
            this.labelKeyPath = new Label();
            this.buttonBrowseKeyPath = new Button();
            this.textBoxKeyPath = new TextBox();
            this.SuspendLayout();
            // 
            // lavelFastiDllPath
            // 
            resources.ApplyResources(this.lavelFastiDllPath, "lavelFastiDllPath");
            this.lavelFastiDllPath.Name = "lavelFastiDllPath";
            // 
            // buttonBrowseFastiDllPath
            // 
            resources.ApplyResources(this.buttonBrowseFastiDllPath, "buttonBrowseFastiDllPath");
            this.buttonBrowseFastiDllPath.BackColor = SystemColors.Control;
            this.buttonBrowseFastiDllPath.Name = "buttonBrowseFastiDllPath";
            this.buttonBrowseFastiDllPath.UseVisualStyleBackColor = false;
            this.buttonBrowseFastiDllPath.Click += new EventHandler(this.BrowseFastiDllPathClicked);
            // 
            // textBoxFastiDllPath
            // 
            resources.ApplyResources(this.textBoxFastiDllPath, "textBoxFastiDllPath");
            this.textBoxFastiDllPath.BackColor = Color.FloralWhite;
            this.textBoxFastiDllPath.Name = "textBoxFastiDllPath";
            // 
            // checkBoxPassiveMode
            // 
            resources.ApplyResources(this.checkBoxPassiveMode, "checkBoxPassiveMode");
            this.checkBoxPassiveMode.Name = "checkBoxPassiveMode";
            this.checkBoxPassiveMode.UseVisualStyleBackColor = true;
            this.checkBoxPassiveMode.Click += new EventHandler(this.ChangePassiveModeClicked);
            // 
            // labelCommandTimeout
            // 
            resources.ApplyResources(this.labelCommandTimeout, "labelCommandTimeout");
            this.labelCommandTimeout.Name = "labelCommandTimeout";
            // 
            // textBoxLocalTimeout
            // 
            resources.ApplyResources(this.textBoxLocalTimeout, "textBoxLocalTimeout");
            this.textBoxLocalTimeout.BackColor = Color.FloralWhite;
            this.textBoxLocalTimeout.Name = "textBoxLocalTimeout";
            this.textBoxLocalTimeout.TextChanged += new EventHandler(this.DigitsTextBoxChanged);
            // 
            // labelServerTimeout
            // 
            resources.ApplyResources(this.labelServerTimeout, "labelServerTimeout");
            this.labelServerTimeout.Name = "labelServerTimeout";
            // 
            // textBoxFastiServerTimeout
            // 
            resources.ApplyResources(this.textBoxFastiServerTimeout, "textBoxFastiServerTimeout");
            this.textBoxFastiServerTimeout.BackColor = Color.FloralWhite;
            this.textBoxFastiServerTimeout.Name = "textBoxFastiServerTimeout";
            this.textBoxFastiServerTimeout.TextChanged += new EventHandler(this.DigitsTextBoxChanged);
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // textBoxFastiServerPort
            // 
            resources.ApplyResources(this.textBoxFastiServerPort, "textBoxFastiServerPort");
            this.textBoxFastiServerPort.BackColor = Color.FloralWhite;
            this.textBoxFastiServerPort.Name = "textBoxFastiServerPort";
            this.textBoxFastiServerPort.TextChanged += new EventHandler(this.DigitsTextBoxChanged);
            // 
            // labelFastiServer
            // 
            resources.ApplyResources(this.labelFastiServer, "labelFastiServer");
            this.labelFastiServer.Name = "labelFastiServer";
            // 
            // textBoxFastiServerAddress
            // 
            resources.ApplyResources(this.textBoxFastiServerAddress, "textBoxFastiServerAddress");
            this.textBoxFastiServerAddress.BackColor = Color.FloralWhite;
            this.textBoxFastiServerAddress.Name = "textBoxFastiServerAddress";
            // 
            // labelTempPath
            // 
            resources.ApplyResources(this.labelTempPath, "labelTempPath");
            this.labelTempPath.Name = "labelTempPath";
            // 
            // buttonBrowseTempPath
            // 
            resources.ApplyResources(this.buttonBrowseTempPath, "buttonBrowseTempPath");
            this.buttonBrowseTempPath.BackColor = SystemColors.Control;
            this.buttonBrowseTempPath.Name = "buttonBrowseTempPath";
            this.buttonBrowseTempPath.UseVisualStyleBackColor = false;
            this.buttonBrowseTempPath.Click += new EventHandler(this.BrowseTempPathClicked);
            // 
            // textBoxTempPath
            // 
            resources.ApplyResources(this.textBoxTempPath, "textBoxTempPath");
            this.textBoxTempPath.BackColor = Color.FloralWhite;
            this.textBoxTempPath.Name = "textBoxTempPath";
            // 
            // labelKeyPath
            // 
            resources.ApplyResources(this.labelKeyPath, "labelKeyPath");
            this.labelKeyPath.Name = "labelKeyPath";
            // 
            // buttonBrowseKeyPath
            // 
            resources.ApplyResources(this.buttonBrowseKeyPath, "buttonBrowseKeyPath");
            this.buttonBrowseKeyPath.BackColor = SystemColors.Control;
            this.buttonBrowseKeyPath.Name = "buttonBrowseKeyPath";
            this.buttonBrowseKeyPath.UseVisualStyleBackColor = false;
            this.buttonBrowseKeyPath.Click += new EventHandler(this.BrowseKeyPathClicked);
            // 
            // textBoxKeyPath
            // 
            resources.ApplyResources(this.textBoxKeyPath, "textBoxKeyPath");
            this.textBoxKeyPath.BackColor = Color.FloralWhite;
            this.textBoxKeyPath.Name = "textBoxKeyPath";
            // 
            // FastiSettingsControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Azure;
            this.Controls.Add(this.lavelFastiDllPath);
            this.Controls.Add(this.buttonBrowseFastiDllPath);
            this.Controls.Add(this.textBoxFastiDllPath);
            this.Controls.Add(this.checkBoxPassiveMode);
            this.Controls.Add(this.labelCommandTimeout);
            this.Controls.Add(this.textBoxLocalTimeout);
            this.Controls.Add(this.labelServerTimeout);
            this.Controls.Add(this.textBoxFastiServerTimeout);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.textBoxFastiServerPort);
            this.Controls.Add(this.labelFastiServer);
            this.Controls.Add(this.textBoxFastiServerAddress);
            this.Controls.Add(this.labelTempPath);
            this.Controls.Add(this.buttonBrowseTempPath);
            this.Controls.Add(this.textBoxTempPath);
            this.Controls.Add(this.labelKeyPath);
            this.Controls.Add(this.buttonBrowseKeyPath);
            this.Controls.Add(this.textBoxKeyPath);
            this.Name = "FastiSettingsControl";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
