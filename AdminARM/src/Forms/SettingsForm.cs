/*
 * Lets the user edit program settings on two tabs. Each input control is bound two-way to a
 * property of ConfigurationHandler.CustomSettings.Default, so edits reach the settings object as
 * soon as a control changes. The constructor must build the controls before it adds the bindings.
 * Four browse buttons share SetPath, and its write to a text box travels through the same binding.
 * OK and Cancel only close the dialog with a result, and the form itself neither saves nor reverts
 * the settings.
 */
using System;
using System.Windows.Forms;
using FormsLibrary;

namespace AdminARM.Forms
{
  /// <summary>
  /// Класс формы настроек программы и используемых библиотек
  /// </summary>
  public class SettingsForm : Form
  {
		private System.ComponentModel.IContainer components;
    /// <summary>
    /// Has DialogResult.OK set in InitializeComponent and no click handler, so when the form is
    /// shown modally a click just closes it with that result.
    /// </summary>
    private Button buttonOK;
    private Button buttonCancel;
    /// <summary>
    /// One folder dialog serves all four folder browse buttons, so as the same instance it keeps
    /// the last SelectedPath between uses.
    /// </summary>
    private FolderBrowserDialog DirBrowserDialog;
    private TabControl SettingsTab;
    private TabPage GeneralTab;
    private CheckBox CheckRunUpdate;
    private Button ReviewUpdateModulesPathBtn;
    private TextBox UpdateModulesPath;
    private Label lbUpdateModulesPath;
    private Button UpdatePathBrowseBtn;
    private TextBox UpdatePath;
    private Label lbUpdatePath;
    private GroupBox gbMessagerSettings;
    private TextBox txtPort;
    private Label lblPort;
    private TextBox TextBoxOracleServer;
    private Label labelOracleServer;
    private TabPage FastiTab;
    private CheckBox PassiveMode;
    private Label label11;
    private TextBox LocalTimeOut;
    private Label label10;
    private TextBox TimeOut;
    private Label label9;
    private TextBox Port;
    private Label label8;
    private TextBox Server;
    private Label label7;
    private Button TempPathBtn;
    private TextBox TempPath;
    private Label label6;
    private Button KeyPathBtn;
    private TextBox KeyPath;
    private Label label2;
    private Button button1;
    private TextBox FastiDllPath;
    private OpenFileDialog FileBrowserDialog;
    private Label label3;
    private TextBox CheckIncomingInterval;
    private CheckBox IsCheckIncomingAuto;

    /// <summary>
    /// Конструктор формы настроек
    /// </summary>
		public SettingsForm()
		{
			// Must come before the bindings below, because it creates the controls they attach to,
			// and those fields are null until then.
			InitializeComponent();

      // Each binding links a control property to the named settings property, and the name must
      // match that property exactly. With OnPropertyChanged, every change of Checked or Text is
      // pushed to the settings at once rather than on validation. formattingEnabled set to true
      // lets the binding convert between the text and the setting's type.
      CheckRunUpdate.DataBindings.Add(
        "Checked",
        ConfigurationHandler.CustomSettings.Default,
        "IsRunUpdate",
        true,
        DataSourceUpdateMode.OnPropertyChanged);
      UpdateModulesPath.DataBindings.Add(
        "Text", 
        ConfigurationHandler.CustomSettings.Default, 
        "UpdateModulesPath",
        true,
        DataSourceUpdateMode.OnPropertyChanged);
      UpdatePath.DataBindings.Add(
        "Text",
        ConfigurationHandler.CustomSettings.Default,
        "UpdatePath",
        true,
        DataSourceUpdateMode.OnPropertyChanged);

      TextBoxOracleServer.DataBindings.Add(
        "Text",
        ConfigurationHandler.CustomSettings.Default,
        "OracleServer",
        true,
        DataSourceUpdateMode.OnPropertyChanged);

      txtPort.DataBindings.Add(
        "Text", 
        ConfigurationHandler.CustomSettings.Default, 
        "MessagerConnectionPort",
        true, 
        DataSourceUpdateMode.OnPropertyChanged);

      KeyPath.DataBindings.Add(
        "Text",
        ConfigurationHandler.CustomSettings.Default,
        "FastiKeyPath",
        true,
        DataSourceUpdateMode.OnPropertyChanged);
      TempPath.DataBindings.Add(
        "Text",
        ConfigurationHandler.CustomSettings.Default,
        "FastiTempPath",
        true,
        DataSourceUpdateMode.OnPropertyChanged);
      Server.DataBindings.Add(
        "Text",
        ConfigurationHandler.CustomSettings.Default,
        "FastiServer",
        true,
        DataSourceUpdateMode.OnPropertyChanged);
      Port.DataBindings.Add(
        "Text",
        ConfigurationHandler.CustomSettings.Default,
        "FastiPort",
        true,
        DataSourceUpdateMode.OnPropertyChanged);
      TimeOut.DataBindings.Add(
        "Text",
        ConfigurationHandler.CustomSettings.Default,
        "FastiTimeOut",
        true,
        DataSourceUpdateMode.OnPropertyChanged);
      LocalTimeOut.DataBindings.Add(
        "Text",
        ConfigurationHandler.CustomSettings.Default,
        "FastiLocalTimeOut",
        true,
        DataSourceUpdateMode.OnPropertyChanged);
      PassiveMode.DataBindings.Add(
        "Checked",
        ConfigurationHandler.CustomSettings.Default,
        "FastiPassiveMode",
        true,
        DataSourceUpdateMode.OnPropertyChanged);
      FastiDllPath.DataBindings.Add(
        "Text",
        ConfigurationHandler.CustomSettings.Default,
        "FastiDllPath",
        true,
        DataSourceUpdateMode.OnPropertyChanged);
      IsCheckIncomingAuto.DataBindings.Add(
        "Checked",
        ConfigurationHandler.CustomSettings.Default,
        "IsCheckIncomingAuto",
        true,
        DataSourceUpdateMode.OnPropertyChanged);
      CheckIncomingInterval.DataBindings.Add(
        "Text",
        ConfigurationHandler.CustomSettings.Default,
        "CheckIncomingInterval",
        true,
        DataSourceUpdateMode.OnPropertyChanged);
    }

    private void SetPath(TextBox textBox)
    {
      // Only an OK result changes the text box; on cancel its text and the bound setting stay as
      // they were.
      if (this.DirBrowserDialog.ShowDialog() == DialogResult.OK)
      {
        // Setting Text here goes through the OnPropertyChanged binding, so the chosen path reaches
        // the settings immediately.
        textBox.Text = this.DirBrowserDialog.SelectedPath;
      }
    }

    private void UpdatePathBrowseBtn_Click(object sender, EventArgs e)
    {
      SetPath(UpdatePath);
    }

    private void ReviewUpdateModulesPathBtn_Click(object sender, EventArgs e)
    {
      SetPath(UpdateModulesPath);
    }

    private void KeyPathBtn_Click(object sender, EventArgs e)
    {
      SetPath(KeyPath);
    }

    private void TempPathBtn_Click(object sender, EventArgs e)
    {
      SetPath(TempPath);
    }

    private void button1_Click(object sender, EventArgs e)
    {
      // Same rule as SetPath: FastiDllPath is written only when the user confirms a file, and its
      // binding then updates the setting.
      if (this.FileBrowserDialog.ShowDialog() == DialogResult.OK)
      {
        this.FastiDllPath.Text = FileBrowserDialog.FileName;
      }
    }

    private void SettingsForm_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      // Runs when help is requested on the form, for example with F1, and passes the form and the
      // fixed key SettingsForm to ShowHelpInfo.GetHelp.
      ShowHelpInfo.GetHelp(this, "SettingsForm");
    }

    /// <summary>
    /// Освобождение используемых ресурсов.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // components is disposed only on an explicit Dispose (disposing true) and only if it exists;
      // base.Dispose runs in every case to release the form and its controls.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Код, автоматически созданный конструктором форм Windows

    /// <summary>
    /// Обязательный метод для поддержки конструктора - не изменяйте
    /// содержимое данного метода при помощи редактора кода.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsForm));
      this.buttonOK = new System.Windows.Forms.Button();
      this.buttonCancel = new System.Windows.Forms.Button();
      this.DirBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
      this.SettingsTab = new System.Windows.Forms.TabControl();
      this.GeneralTab = new System.Windows.Forms.TabPage();
      this.CheckRunUpdate = new System.Windows.Forms.CheckBox();
      this.ReviewUpdateModulesPathBtn = new System.Windows.Forms.Button();
      this.UpdateModulesPath = new System.Windows.Forms.TextBox();
      this.lbUpdateModulesPath = new System.Windows.Forms.Label();
      this.UpdatePathBrowseBtn = new System.Windows.Forms.Button();
      this.UpdatePath = new System.Windows.Forms.TextBox();
      this.lbUpdatePath = new System.Windows.Forms.Label();
      this.gbMessagerSettings = new System.Windows.Forms.GroupBox();
      this.txtPort = new System.Windows.Forms.TextBox();
      this.lblPort = new System.Windows.Forms.Label();
      this.TextBoxOracleServer = new System.Windows.Forms.TextBox();
      this.labelOracleServer = new System.Windows.Forms.Label();
      this.FastiTab = new System.Windows.Forms.TabPage();
      this.label3 = new System.Windows.Forms.Label();
      this.CheckIncomingInterval = new System.Windows.Forms.TextBox();
      this.IsCheckIncomingAuto = new System.Windows.Forms.CheckBox();
      this.label2 = new System.Windows.Forms.Label();
      this.button1 = new System.Windows.Forms.Button();
      this.FastiDllPath = new System.Windows.Forms.TextBox();
      this.PassiveMode = new System.Windows.Forms.CheckBox();
      this.label11 = new System.Windows.Forms.Label();
      this.LocalTimeOut = new System.Windows.Forms.TextBox();
      this.label10 = new System.Windows.Forms.Label();
      this.TimeOut = new System.Windows.Forms.TextBox();
      this.label9 = new System.Windows.Forms.Label();
      this.Port = new System.Windows.Forms.TextBox();
      this.label8 = new System.Windows.Forms.Label();
      this.Server = new System.Windows.Forms.TextBox();
      this.label7 = new System.Windows.Forms.Label();
      this.TempPathBtn = new System.Windows.Forms.Button();
      this.TempPath = new System.Windows.Forms.TextBox();
      this.label6 = new System.Windows.Forms.Label();
      this.KeyPathBtn = new System.Windows.Forms.Button();
      this.KeyPath = new System.Windows.Forms.TextBox();
      this.FileBrowserDialog = new System.Windows.Forms.OpenFileDialog();
      this.SettingsTab.SuspendLayout();
      this.GeneralTab.SuspendLayout();
      this.gbMessagerSettings.SuspendLayout();
      this.FastiTab.SuspendLayout();
      this.SuspendLayout();
      // 
      // buttonOK
      // 
      resources.ApplyResources(this.buttonOK, "buttonOK");
      this.buttonOK.BackColor = System.Drawing.SystemColors.Control;
      this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.buttonOK.Name = "buttonOK";
      this.buttonOK.UseVisualStyleBackColor = false;
      // 
      // buttonCancel
      // 
      resources.ApplyResources(this.buttonCancel, "buttonCancel");
      this.buttonCancel.BackColor = System.Drawing.SystemColors.Control;
      this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.buttonCancel.Name = "buttonCancel";
      this.buttonCancel.UseVisualStyleBackColor = false;
      // 
      // SettingsTab
      // 
      this.SettingsTab.Controls.Add(this.GeneralTab);
      this.SettingsTab.Controls.Add(this.FastiTab);
      resources.ApplyResources(this.SettingsTab, "SettingsTab");
      this.SettingsTab.Name = "SettingsTab";
      this.SettingsTab.SelectedIndex = 0;
      // 
      // GeneralTab
      // 
      this.GeneralTab.BackColor = System.Drawing.Color.Azure;
      this.GeneralTab.Controls.Add(this.CheckRunUpdate);
      this.GeneralTab.Controls.Add(this.ReviewUpdateModulesPathBtn);
      this.GeneralTab.Controls.Add(this.UpdateModulesPath);
      this.GeneralTab.Controls.Add(this.lbUpdateModulesPath);
      this.GeneralTab.Controls.Add(this.UpdatePathBrowseBtn);
      this.GeneralTab.Controls.Add(this.UpdatePath);
      this.GeneralTab.Controls.Add(this.lbUpdatePath);
      this.GeneralTab.Controls.Add(this.gbMessagerSettings);
      this.GeneralTab.Controls.Add(this.TextBoxOracleServer);
      this.GeneralTab.Controls.Add(this.labelOracleServer);
      resources.ApplyResources(this.GeneralTab, "GeneralTab");
      this.GeneralTab.Name = "GeneralTab";
      // 
      // CheckRunUpdate
      // 
      resources.ApplyResources(this.CheckRunUpdate, "CheckRunUpdate");
      this.CheckRunUpdate.Name = "CheckRunUpdate";
      this.CheckRunUpdate.UseVisualStyleBackColor = true;
      // 
      // ReviewUpdateModulesPathBtn
      // 
      resources.ApplyResources(this.ReviewUpdateModulesPathBtn, "ReviewUpdateModulesPathBtn");
      this.ReviewUpdateModulesPathBtn.BackColor = System.Drawing.SystemColors.Control;
      this.ReviewUpdateModulesPathBtn.Name = "ReviewUpdateModulesPathBtn";
      this.ReviewUpdateModulesPathBtn.UseVisualStyleBackColor = false;
      this.ReviewUpdateModulesPathBtn.Click += new System.EventHandler(this.ReviewUpdateModulesPathBtn_Click);
      // 
      // UpdateModulesPath
      // 
      resources.ApplyResources(this.UpdateModulesPath, "UpdateModulesPath");
      this.UpdateModulesPath.BackColor = System.Drawing.Color.FloralWhite;
      this.UpdateModulesPath.Name = "UpdateModulesPath";
      // 
      // lbUpdateModulesPath
      // 
      resources.ApplyResources(this.lbUpdateModulesPath, "lbUpdateModulesPath");
      this.lbUpdateModulesPath.Name = "lbUpdateModulesPath";
      // 
      // UpdatePathBrowseBtn
      // 
      resources.ApplyResources(this.UpdatePathBrowseBtn, "UpdatePathBrowseBtn");
      this.UpdatePathBrowseBtn.BackColor = System.Drawing.SystemColors.Control;
      this.UpdatePathBrowseBtn.Name = "UpdatePathBrowseBtn";
      this.UpdatePathBrowseBtn.UseVisualStyleBackColor = false;
      this.UpdatePathBrowseBtn.Click += new System.EventHandler(this.UpdatePathBrowseBtn_Click);
      // 
      // UpdatePath
      // 
      resources.ApplyResources(this.UpdatePath, "UpdatePath");
      this.UpdatePath.BackColor = System.Drawing.Color.FloralWhite;
      this.UpdatePath.Name = "UpdatePath";
      // 
      // lbUpdatePath
      // 
      resources.ApplyResources(this.lbUpdatePath, "lbUpdatePath");
      this.lbUpdatePath.Name = "lbUpdatePath";
      // 
      // gbMessagerSettings
      // 
      resources.ApplyResources(this.gbMessagerSettings, "gbMessagerSettings");
      this.gbMessagerSettings.BackColor = System.Drawing.Color.AliceBlue;
      this.gbMessagerSettings.Controls.Add(this.txtPort);
      this.gbMessagerSettings.Controls.Add(this.lblPort);
      this.gbMessagerSettings.Name = "gbMessagerSettings";
      this.gbMessagerSettings.TabStop = false;
      // 
      // txtPort
      // 
      resources.ApplyResources(this.txtPort, "txtPort");
      this.txtPort.BackColor = System.Drawing.Color.FloralWhite;
      this.txtPort.Name = "txtPort";
      // 
      // lblPort
      // 
      resources.ApplyResources(this.lblPort, "lblPort");
      this.lblPort.Name = "lblPort";
      // 
      // TextBoxOracleServer
      // 
      resources.ApplyResources(this.TextBoxOracleServer, "TextBoxOracleServer");
      this.TextBoxOracleServer.BackColor = System.Drawing.Color.FloralWhite;
      this.TextBoxOracleServer.Name = "TextBoxOracleServer";
      // 
      // labelOracleServer
      // 
      resources.ApplyResources(this.labelOracleServer, "labelOracleServer");
      this.labelOracleServer.Name = "labelOracleServer";
      // 
      // FastiTab
      // 
      this.FastiTab.BackColor = System.Drawing.Color.Azure;
      this.FastiTab.Controls.Add(this.label3);
      this.FastiTab.Controls.Add(this.CheckIncomingInterval);
      this.FastiTab.Controls.Add(this.IsCheckIncomingAuto);
      this.FastiTab.Controls.Add(this.label2);
      this.FastiTab.Controls.Add(this.button1);
      this.FastiTab.Controls.Add(this.FastiDllPath);
      this.FastiTab.Controls.Add(this.PassiveMode);
      this.FastiTab.Controls.Add(this.label11);
      this.FastiTab.Controls.Add(this.LocalTimeOut);
      this.FastiTab.Controls.Add(this.label10);
      this.FastiTab.Controls.Add(this.TimeOut);
      this.FastiTab.Controls.Add(this.label9);
      this.FastiTab.Controls.Add(this.Port);
      this.FastiTab.Controls.Add(this.label8);
      this.FastiTab.Controls.Add(this.Server);
      this.FastiTab.Controls.Add(this.label7);
      this.FastiTab.Controls.Add(this.TempPathBtn);
      this.FastiTab.Controls.Add(this.TempPath);
      this.FastiTab.Controls.Add(this.label6);
      this.FastiTab.Controls.Add(this.KeyPathBtn);
      this.FastiTab.Controls.Add(this.KeyPath);
      resources.ApplyResources(this.FastiTab, "FastiTab");
      this.FastiTab.Name = "FastiTab";
      // 
      // label3
      // 
      resources.ApplyResources(this.label3, "label3");
      this.label3.Name = "label3";
      // 
      // CheckIncomingInterval
      // 
      resources.ApplyResources(this.CheckIncomingInterval, "CheckIncomingInterval");
      this.CheckIncomingInterval.BackColor = System.Drawing.Color.FloralWhite;
      this.CheckIncomingInterval.Name = "CheckIncomingInterval";
      // 
      // IsCheckIncomingAuto
      // 
      resources.ApplyResources(this.IsCheckIncomingAuto, "IsCheckIncomingAuto");
      this.IsCheckIncomingAuto.Name = "IsCheckIncomingAuto";
      this.IsCheckIncomingAuto.UseVisualStyleBackColor = true;
      // 
      // label2
      // 
      resources.ApplyResources(this.label2, "label2");
      this.label2.Name = "label2";
      // 
      // button1
      // 
      resources.ApplyResources(this.button1, "button1");
      this.button1.BackColor = System.Drawing.SystemColors.Control;
      this.button1.Name = "button1";
      this.button1.UseVisualStyleBackColor = false;
      this.button1.Click += new System.EventHandler(this.button1_Click);
      // 
      // FastiDllPath
      // 
      resources.ApplyResources(this.FastiDllPath, "FastiDllPath");
      this.FastiDllPath.BackColor = System.Drawing.Color.FloralWhite;
      this.FastiDllPath.Name = "FastiDllPath";
      // 
      // PassiveMode
      // 
      resources.ApplyResources(this.PassiveMode, "PassiveMode");
      this.PassiveMode.Name = "PassiveMode";
      this.PassiveMode.UseVisualStyleBackColor = true;
      // 
      // label11
      // 
      resources.ApplyResources(this.label11, "label11");
      this.label11.Name = "label11";
      // 
      // LocalTimeOut
      // 
      resources.ApplyResources(this.LocalTimeOut, "LocalTimeOut");
      this.LocalTimeOut.BackColor = System.Drawing.Color.FloralWhite;
      this.LocalTimeOut.Name = "LocalTimeOut";
      // 
      // label10
      // 
      resources.ApplyResources(this.label10, "label10");
      this.label10.Name = "label10";
      // 
      // TimeOut
      // 
      resources.ApplyResources(this.TimeOut, "TimeOut");
      this.TimeOut.BackColor = System.Drawing.Color.FloralWhite;
      this.TimeOut.Name = "TimeOut";
      // 
      // label9
      // 
      resources.ApplyResources(this.label9, "label9");
      this.label9.Name = "label9";
      // 
      // Port
      // 
      resources.ApplyResources(this.Port, "Port");
      this.Port.BackColor = System.Drawing.Color.FloralWhite;
      this.Port.Name = "Port";
      // 
      // label8
      // 
      resources.ApplyResources(this.label8, "label8");
      this.label8.Name = "label8";
      // 
      // Server
      // 
      resources.ApplyResources(this.Server, "Server");
      this.Server.BackColor = System.Drawing.Color.FloralWhite;
      this.Server.Name = "Server";
      // 
      // label7
      // 
      resources.ApplyResources(this.label7, "label7");
      this.label7.Name = "label7";
      // 
      // TempPathBtn
      // 
      resources.ApplyResources(this.TempPathBtn, "TempPathBtn");
      this.TempPathBtn.BackColor = System.Drawing.SystemColors.Control;
      this.TempPathBtn.Name = "TempPathBtn";
      this.TempPathBtn.UseVisualStyleBackColor = false;
      this.TempPathBtn.Click += new System.EventHandler(this.TempPathBtn_Click);
      // 
      // TempPath
      // 
      resources.ApplyResources(this.TempPath, "TempPath");
      this.TempPath.BackColor = System.Drawing.Color.FloralWhite;
      this.TempPath.Name = "TempPath";
      // 
      // label6
      // 
      resources.ApplyResources(this.label6, "label6");
      this.label6.Name = "label6";
      // 
      // KeyPathBtn
      // 
      resources.ApplyResources(this.KeyPathBtn, "KeyPathBtn");
      this.KeyPathBtn.BackColor = System.Drawing.SystemColors.Control;
      this.KeyPathBtn.Name = "KeyPathBtn";
      this.KeyPathBtn.UseVisualStyleBackColor = false;
      this.KeyPathBtn.Click += new System.EventHandler(this.KeyPathBtn_Click);
      // 
      // KeyPath
      // 
      resources.ApplyResources(this.KeyPath, "KeyPath");
      this.KeyPath.BackColor = System.Drawing.Color.FloralWhite;
      this.KeyPath.Name = "KeyPath";
      // 
      // FileBrowserDialog
      // 
      resources.ApplyResources(this.FileBrowserDialog, "FileBrowserDialog");
      // 
      // SettingsForm
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.Azure;
      this.Controls.Add(this.SettingsTab);
      this.Controls.Add(this.buttonCancel);
      this.Controls.Add(this.buttonOK);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "SettingsForm";
      this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.SettingsForm_HelpRequested);
      this.SettingsTab.ResumeLayout(false);
      this.GeneralTab.ResumeLayout(false);
      this.GeneralTab.PerformLayout();
      this.gbMessagerSettings.ResumeLayout(false);
      this.gbMessagerSettings.PerformLayout();
      this.FastiTab.ResumeLayout(false);
      this.FastiTab.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
		#endregion 
	}
}
