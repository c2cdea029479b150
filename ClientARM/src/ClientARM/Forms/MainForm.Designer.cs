namespace ClientARM.Forms
{
    public partial class MainForm
    {
        /// <summary>
        /// Контейнер компонентов формы
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Освобождает используемые ресурсы
        /// </summary>
        /// <param name="disposing">Освобождать ли управляемые ресурсы</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.toolStripMenuItemFile = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemChangePassword = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemFileExit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemDocuments = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemDocumentsWork = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemReports = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemTransportLogs = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemGuides = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemGuidesWork = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemGuidesKatoWork = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemUpdates = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemUpdatesGet = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemUpdatesAcumulative = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemOptions = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemOptionsLanguage = new System.Windows.Forms.ToolStripMenuItem();
            this.UILanguageCombobox = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripMenuItemOptionsSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemVersion = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemWindows = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStripTransportStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.menuStrip.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.AllowMerge = false;
            this.menuStrip.BackColor = System.Drawing.Color.AliceBlue;
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemFile,
            this.toolStripMenuItemDocuments,
            this.toolStripMenuItemGuides,
            this.toolStripMenuItemUpdates,
            this.toolStripMenuItemOptions,
            this.toolStripMenuItemWindows});
            this.menuStrip.Name = "menuStrip";
            // 
            // toolStripMenuItemFile
            // 
            this.toolStripMenuItemFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemChangePassword,
            this.toolStripMenuItemFileExit});
            this.toolStripMenuItemFile.Name = "toolStripMenuItemFile";
            this.toolStripMenuItemFile.Text = "Файл";
            // 
            // toolStripMenuItemChangePassword
            // 
            this.toolStripMenuItemChangePassword.Image = global::ClientARM.Properties.Resources.Protect;
            this.toolStripMenuItemChangePassword.Name = "toolStripMenuItemChangePassword";
            this.toolStripMenuItemChangePassword.Text = "Сменить пароль";
            this.toolStripMenuItemChangePassword.Click += new System.EventHandler(this.toolStripMenuItemChangePassword_Click);
            // 
            // toolStripMenuItemFileExit
            // 
            this.toolStripMenuItemFileExit.Image = global::ClientARM.Properties.Resources.Exit;
            this.toolStripMenuItemFileExit.Name = "toolStripMenuItemFileExit";
            this.toolStripMenuItemFileExit.Text = "Выход";
            this.toolStripMenuItemFileExit.Click += new System.EventHandler(this.toolStripMenuItemFileExit_Click);
            // 
            // toolStripMenuItemDocuments
            // 
            this.toolStripMenuItemDocuments.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemDocumentsWork,
            this.toolStripMenuItemReports,
            this.toolStripMenuItemTransportLogs});
            this.toolStripMenuItemDocuments.Name = "toolStripMenuItemDocuments";
            this.toolStripMenuItemDocuments.Text = "Документы";
            // 
            // toolStripMenuItemDocumentsWork
            // 
            this.toolStripMenuItemDocumentsWork.Image = global::ClientARM.Properties.Resources.Documents;
            this.toolStripMenuItemDocumentsWork.Name = "toolStripMenuItemDocumentsWork";
            this.toolStripMenuItemDocumentsWork.Text = "Работа с документами";
            this.toolStripMenuItemDocumentsWork.Click += new System.EventHandler(this.toolStripMenuItemDocumentsWork_Click);
            // 
            // toolStripMenuItemReports
            // 
            this.toolStripMenuItemReports.Image = global::ClientARM.Properties.Resources.View;
            this.toolStripMenuItemReports.Name = "toolStripMenuItemReports";
            this.toolStripMenuItemReports.Text = "Отчёты";
            this.toolStripMenuItemReports.Click += new System.EventHandler(this.toolStripMenuItemReports_Click);
            // 
            // toolStripMenuItemTransportLogs
            // 
            this.toolStripMenuItemTransportLogs.Name = "toolStripMenuItemTransportLogs";
            this.toolStripMenuItemTransportLogs.Text = "Журнал транспорта";
            this.toolStripMenuItemTransportLogs.Click += new System.EventHandler(this.toolStripMenuItemTransportLogs_Click);
            // 
            // toolStripMenuItemGuides
            // 
            this.toolStripMenuItemGuides.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemGuidesWork,
            this.toolStripMenuItemGuidesKatoWork});
            this.toolStripMenuItemGuides.Name = "toolStripMenuItemGuides";
            this.toolStripMenuItemGuides.Text = "Справочники";
            // 
            // toolStripMenuItemGuidesWork
            // 
            this.toolStripMenuItemGuidesWork.Name = "toolStripMenuItemGuidesWork";
            this.toolStripMenuItemGuidesWork.Text = "Справочники";
            this.toolStripMenuItemGuidesWork.Click += new System.EventHandler(this.toolStripMenuItemGuidesWork_Click);
            // 
            // toolStripMenuItemGuidesKatoWork
            // 
            this.toolStripMenuItemGuidesKatoWork.Name = "toolStripMenuItemGuidesKatoWork";
            this.toolStripMenuItemGuidesKatoWork.Text = "Справочник КАТО";
            this.toolStripMenuItemGuidesKatoWork.Click += new System.EventHandler(this.toolStripMenuItemGuidesKatoWork_Click);
            // 
            // toolStripMenuItemUpdates
            // 
            this.toolStripMenuItemUpdates.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemUpdatesGet,
            this.toolStripMenuItemUpdatesAcumulative});
            this.toolStripMenuItemUpdates.Name = "toolStripMenuItemUpdates";
            this.toolStripMenuItemUpdates.Text = "Обновления";
            // 
            // toolStripMenuItemUpdatesGet
            // 
            this.toolStripMenuItemUpdatesGet.Name = "toolStripMenuItemUpdatesGet";
            this.toolStripMenuItemUpdatesGet.Text = "Получить обновления";
            this.toolStripMenuItemUpdatesGet.Click += new System.EventHandler(this.toolStripMenuItemUpdatesGet_Click);
            // 
            // toolStripMenuItemUpdatesAcumulative
            // 
            this.toolStripMenuItemUpdatesAcumulative.Name = "toolStripMenuItemUpdatesAcumulative";
            this.toolStripMenuItemUpdatesAcumulative.Text = "Установить накопительное обновление";
            this.toolStripMenuItemUpdatesAcumulative.Click += new System.EventHandler(this.toolStripMenuItemUpdatesAcumulative_Click);
            // 
            // toolStripMenuItemOptions
            // 
            this.toolStripMenuItemOptions.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemOptionsLanguage,
            this.toolStripMenuItemOptionsSettings,
            this.toolStripMenuItemVersion});
            this.toolStripMenuItemOptions.Name = "toolStripMenuItemOptions";
            this.toolStripMenuItemOptions.Text = "Сервис";
            // 
            // toolStripMenuItemOptionsLanguage
            // 
            this.toolStripMenuItemOptionsLanguage.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.UILanguageCombobox});
            this.toolStripMenuItemOptionsLanguage.Name = "toolStripMenuItemOptionsLanguage";
            this.toolStripMenuItemOptionsLanguage.Text = "Язык интерфейса";
            // 
            // UILanguageCombobox
            // 
            this.UILanguageCombobox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.UILanguageCombobox.Items.AddRange(new object[] {
            "Russian",
            "Kazakh"});
            this.UILanguageCombobox.Name = "UILanguageCombobox";
            this.UILanguageCombobox.SelectedIndexChanged += new System.EventHandler(this.toolStripComboBoxUILanguage_SelectedIndexChanged);
            // 
            // toolStripMenuItemOptionsSettings
            // 
            this.toolStripMenuItemOptionsSettings.Image = global::ClientARM.Properties.Resources.Tools;
            this.toolStripMenuItemOptionsSettings.Name = "toolStripMenuItemOptionsSettings";
            this.toolStripMenuItemOptionsSettings.Text = "Настройки";
            this.toolStripMenuItemOptionsSettings.Click += new System.EventHandler(this.toolStripMenuItemOptionsSettings_Click);
            // 
            // toolStripMenuItemVersion
            // 
            this.toolStripMenuItemVersion.Image = global::ClientARM.Properties.Resources.Help_book_3d;
            this.toolStripMenuItemVersion.Name = "toolStripMenuItemVersion";
            this.toolStripMenuItemVersion.Text = "Версия";
            this.toolStripMenuItemVersion.Click += new System.EventHandler(this.toolStripMenuItemVersion_Click);
            // 
            // toolStripMenuItemWindows
            // 
            this.toolStripMenuItemWindows.Name = "toolStripMenuItemWindows";
            this.toolStripMenuItemWindows.Text = "Окна";
            this.toolStripMenuItemWindows.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStripMenuItemWindows_DropDownItemClicked);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel,
            this.toolStripProgressBar,
            this.toolStripTransportStatus});
            this.statusStrip.Name = "statusStrip";
            // 
            // toolStripStatusLabel
            // 
            this.toolStripStatusLabel.Name = "toolStripStatusLabel";
            this.toolStripStatusLabel.Visible = false;
            // 
            // toolStripProgressBar
            // 
            this.toolStripProgressBar.Name = "toolStripProgressBar";
            this.toolStripProgressBar.Visible = false;
            // 
            // toolStripTransportStatus
            // 
            this.toolStripTransportStatus.Name = "toolStripTransportStatus";
            this.toolStripTransportStatus.Spring = true;
            this.toolStripTransportStatus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // MainForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::ClientARM.Properties.Resources.Bkg;
            this.ClientSize = new System.Drawing.Size(1024, 700);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.menuStrip);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip;
            this.Name = "MainForm";
            this.Text = "Клиентский АРМ";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemFile;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemChangePassword;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemFileExit;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDocuments;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDocumentsWork;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemReports;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemTransportLogs;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemGuides;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemGuidesWork;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemGuidesKatoWork;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemUpdates;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemUpdatesGet;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemUpdatesAcumulative;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemOptions;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemOptionsLanguage;
        private System.Windows.Forms.ToolStripComboBox UILanguageCombobox;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemOptionsSettings;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemVersion;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemWindows;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar;
        private System.Windows.Forms.ToolStripStatusLabel toolStripTransportStatus;
    }
}
