namespace AdminARM.Forms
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.toolStripMenuItemFile = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemFileExit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemUsers = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemUsersWork = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemUsersActions = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemDocuments = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemDocumentsWork = new System.Windows.Forms.ToolStripMenuItem();
            this.паспортToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.паспортныеДанныеОрганизацииToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemOrganisationFounders = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemMessage = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemMessageSender = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemUpdates = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemUpdatesGet = new System.Windows.Forms.ToolStripMenuItem();
            this.установитьАккумулятивноеОбновлениеToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemGuides = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemGuidesWork = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemGuidesKatoWork = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemOptions = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemOptionsLanguage = new System.Windows.Forms.ToolStripMenuItem();
            this.UILanguageCombobox = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripMenuItemOptionsSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.версияToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemWindows = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.menuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.AllowMerge = false;
            this.menuStrip.BackColor = System.Drawing.Color.AliceBlue;
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemFile,
            this.toolStripMenuItemUsers,
            this.toolStripMenuItemDocuments,
            this.паспортToolStripMenuItem,
            this.toolStripMenuItemMessage,
            this.toolStripMenuItemUpdates,
            this.toolStripMenuItemGuides,
            this.toolStripMenuItemOptions,
            this.toolStripMenuItemWindows});
            resources.ApplyResources(this.menuStrip, "menuStrip");
            this.menuStrip.Name = "menuStrip";
            // 
            // toolStripMenuItemFile
            // 
            this.toolStripMenuItemFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemFileExit});
            this.toolStripMenuItemFile.Name = "toolStripMenuItemFile";
            resources.ApplyResources(this.toolStripMenuItemFile, "toolStripMenuItemFile");
            // 
            // toolStripMenuItemFileExit
            // 
            resources.ApplyResources(this.toolStripMenuItemFileExit, "toolStripMenuItemFileExit");
            this.toolStripMenuItemFileExit.Name = "toolStripMenuItemFileExit";
            this.toolStripMenuItemFileExit.Click += new System.EventHandler(this.toolStripMenuItemFileExit_Click);
            // 
            // toolStripMenuItemUsers
            // 
            this.toolStripMenuItemUsers.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemUsersWork,
            this.toolStripMenuItemUsersActions});
            this.toolStripMenuItemUsers.Name = "toolStripMenuItemUsers";
            resources.ApplyResources(this.toolStripMenuItemUsers, "toolStripMenuItemUsers");
            // 
            // toolStripMenuItemUsersWork
            // 
            resources.ApplyResources(this.toolStripMenuItemUsersWork, "toolStripMenuItemUsersWork");
            this.toolStripMenuItemUsersWork.Name = "toolStripMenuItemUsersWork";
            this.toolStripMenuItemUsersWork.Click += new System.EventHandler(this.toolStripMenuItemUsersWork_Click);
            // 
            // toolStripMenuItemUsersActions
            // 
            this.toolStripMenuItemUsersActions.Name = "toolStripMenuItemUsersActions";
            resources.ApplyResources(this.toolStripMenuItemUsersActions, "toolStripMenuItemUsersActions");
            this.toolStripMenuItemUsersActions.Click += new System.EventHandler(this.просмотрДействийПользователейToolStripMenuItem_Click);
            // 
            // toolStripMenuItemDocuments
            // 
            this.toolStripMenuItemDocuments.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemDocumentsWork});
            this.toolStripMenuItemDocuments.Name = "toolStripMenuItemDocuments";
            resources.ApplyResources(this.toolStripMenuItemDocuments, "toolStripMenuItemDocuments");
            // 
            // toolStripMenuItemDocumentsWork
            // 
            this.toolStripMenuItemDocumentsWork.Image = global::AdminARM.Properties.Resources.Documents;
            this.toolStripMenuItemDocumentsWork.Name = "toolStripMenuItemDocumentsWork";
            resources.ApplyResources(this.toolStripMenuItemDocumentsWork, "toolStripMenuItemDocumentsWork");
            this.toolStripMenuItemDocumentsWork.Click += new System.EventHandler(this.toolStripMenuItemDocumentsWork_Click);
            // 
            // паспортToolStripMenuItem
            // 
            this.паспортToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.паспортныеДанныеОрганизацииToolStripMenuItem,
            this.toolStripMenuItemOrganisationFounders});
            this.паспортToolStripMenuItem.Name = "паспортToolStripMenuItem";
            resources.ApplyResources(this.паспортToolStripMenuItem, "паспортToolStripMenuItem");
            // 
            // паспортныеДанныеОрганизацииToolStripMenuItem
            // 
            this.паспортныеДанныеОрганизацииToolStripMenuItem.Name = "паспортныеДанныеОрганизацииToolStripMenuItem";
            resources.ApplyResources(this.паспортныеДанныеОрганизацииToolStripMenuItem, "паспортныеДанныеОрганизацииToolStripMenuItem");
            this.паспортныеДанныеОрганизацииToolStripMenuItem.Click += new System.EventHandler(this.паспортныеДанныеОрганизацииToolStripMenuItem_Click);
            // 
            // toolStripMenuItemOrganisationFounders
            // 
            this.toolStripMenuItemOrganisationFounders.Image = global::AdminARM.Properties.Resources.founders;
            this.toolStripMenuItemOrganisationFounders.Name = "toolStripMenuItemOrganisationFounders";
            resources.ApplyResources(this.toolStripMenuItemOrganisationFounders, "toolStripMenuItemOrganisationFounders");
            this.toolStripMenuItemOrganisationFounders.Click += new System.EventHandler(this.toolStripMenuItemOrganisationFounders_Click);
            // 
            // toolStripMenuItemMessage
            // 
            this.toolStripMenuItemMessage.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemMessageSender});
            this.toolStripMenuItemMessage.Name = "toolStripMenuItemMessage";
            resources.ApplyResources(this.toolStripMenuItemMessage, "toolStripMenuItemMessage");
            // 
            // toolStripMenuItemMessageSender
            // 
            this.toolStripMenuItemMessageSender.Name = "toolStripMenuItemMessageSender";
            resources.ApplyResources(this.toolStripMenuItemMessageSender, "toolStripMenuItemMessageSender");
            this.toolStripMenuItemMessageSender.Click += new System.EventHandler(this.toolStripMenuItemSendMessageToUser_Click);
            // 
            // toolStripMenuItemUpdates
            // 
            this.toolStripMenuItemUpdates.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemUpdatesGet,
            this.установитьАккумулятивноеОбновлениеToolStripMenuItem});
            this.toolStripMenuItemUpdates.Name = "toolStripMenuItemUpdates";
            resources.ApplyResources(this.toolStripMenuItemUpdates, "toolStripMenuItemUpdates");
            // 
            // toolStripMenuItemUpdatesGet
            // 
            this.toolStripMenuItemUpdatesGet.Name = "toolStripMenuItemUpdatesGet";
            resources.ApplyResources(this.toolStripMenuItemUpdatesGet, "toolStripMenuItemUpdatesGet");
            this.toolStripMenuItemUpdatesGet.Click += new System.EventHandler(this.toolStripMenuItemGetUpdates_Click);
            // 
            // установитьАккумулятивноеОбновлениеToolStripMenuItem
            // 
            this.установитьАккумулятивноеОбновлениеToolStripMenuItem.Name = "установитьАккумулятивноеОбновлениеToolStripMenuItem";
            resources.ApplyResources(this.установитьАккумулятивноеОбновлениеToolStripMenuItem, "установитьАккумулятивноеОбновлениеToolStripMenuItem");
            this.установитьАккумулятивноеОбновлениеToolStripMenuItem.Click += new System.EventHandler(this.установитьАккумулятивноеОбновлениеToolStripMenuItem_Click);
            // 
            // toolStripMenuItemGuides
            // 
            this.toolStripMenuItemGuides.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemGuidesWork,
            this.toolStripMenuItemGuidesKatoWork});
            this.toolStripMenuItemGuides.Name = "toolStripMenuItemGuides";
            resources.ApplyResources(this.toolStripMenuItemGuides, "toolStripMenuItemGuides");
            // 
            // toolStripMenuItemGuidesWork
            // 
            this.toolStripMenuItemGuidesWork.Name = "toolStripMenuItemGuidesWork";
            resources.ApplyResources(this.toolStripMenuItemGuidesWork, "toolStripMenuItemGuidesWork");
            this.toolStripMenuItemGuidesWork.Click += new System.EventHandler(this.toolStripMenuItemGuidesWork_Click);
            // 
            // toolStripMenuItemGuidesKatoWork
            // 
            this.toolStripMenuItemGuidesKatoWork.Name = "toolStripMenuItemGuidesKatoWork";
            resources.ApplyResources(this.toolStripMenuItemGuidesKatoWork, "toolStripMenuItemGuidesKatoWork");
            this.toolStripMenuItemGuidesKatoWork.Click += new System.EventHandler(this.toolStripMenuItemGuidesKatoWork_Click);
            // 
            // toolStripMenuItemOptions
            // 
            this.toolStripMenuItemOptions.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemOptionsLanguage,
            this.toolStripMenuItemOptionsSettings,
            this.версияToolStripMenuItem});
            this.toolStripMenuItemOptions.Name = "toolStripMenuItemOptions";
            resources.ApplyResources(this.toolStripMenuItemOptions, "toolStripMenuItemOptions");
            // 
            // toolStripMenuItemOptionsLanguage
            // 
            this.toolStripMenuItemOptionsLanguage.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.UILanguageCombobox});
            this.toolStripMenuItemOptionsLanguage.Name = "toolStripMenuItemOptionsLanguage";
            resources.ApplyResources(this.toolStripMenuItemOptionsLanguage, "toolStripMenuItemOptionsLanguage");
            // 
            // UILanguageCombobox
            // 
            this.UILanguageCombobox.Items.AddRange(new object[] {
            resources.GetString("UILanguageCombobox.Items"),
            resources.GetString("UILanguageCombobox.Items1")});
            this.UILanguageCombobox.Name = "UILanguageCombobox";
            resources.ApplyResources(this.UILanguageCombobox, "UILanguageCombobox");
            this.UILanguageCombobox.SelectedIndexChanged += new System.EventHandler(this.toolStripComboBoxUILanguage_SelectedIndexChanged);
            // 
            // toolStripMenuItemOptionsSettings
            // 
            resources.ApplyResources(this.toolStripMenuItemOptionsSettings, "toolStripMenuItemOptionsSettings");
            this.toolStripMenuItemOptionsSettings.Name = "toolStripMenuItemOptionsSettings";
            this.toolStripMenuItemOptionsSettings.Click += new System.EventHandler(this.toolStripMenuItemOptionsSettings_Click);
            // 
            // версияToolStripMenuItem
            // 
            this.версияToolStripMenuItem.Name = "версияToolStripMenuItem";
            resources.ApplyResources(this.версияToolStripMenuItem, "версияToolStripMenuItem");
            this.версияToolStripMenuItem.Click += new System.EventHandler(this.версияToolStripMenuItem_Click);
            // 
            // toolStripMenuItemWindows
            // 
            this.toolStripMenuItemWindows.Name = "toolStripMenuItemWindows";
            resources.ApplyResources(this.toolStripMenuItemWindows, "toolStripMenuItemWindows");
            this.toolStripMenuItemWindows.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStripMenuItemWindows_DropDownItemClicked);
            // 
            // statusStrip1
            // 
            this.statusStrip1.BackColor = System.Drawing.Color.AliceBlue;
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.Name = "statusStrip1";
            // 
            // buttonHelp
            // 
            resources.ApplyResources(this.buttonHelp, "buttonHelp");
            this.buttonHelp.BackColor = System.Drawing.SystemColors.Control;
            this.buttonHelp.Image = global::AdminARM.Properties.Resources.Help_book_3d;
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.TabStop = false;
            this.buttonHelp.UseVisualStyleBackColor = false;
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // MainForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Azure;
            this.BackgroundImage = global::AdminARM.Properties.Resources.Bkg;
            this.Controls.Add(this.buttonHelp);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip;
            this.Name = "MainForm";
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.MainForm_HelpRequested);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemFile;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemFileExit;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemUsers;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemUsersWork;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemOptions;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemOptionsLanguage;
        private System.Windows.Forms.ToolStripComboBox UILanguageCombobox;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemOptionsSettings;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemWindows;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemUpdates;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemUpdatesGet;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemMessage;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemMessageSender;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDocuments;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDocumentsWork;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripMenuItem установитьАккумулятивноеОбновлениеToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem паспортToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem паспортныеДанныеОрганизацииToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemGuides;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemGuidesWork;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemGuidesKatoWork;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemUsersActions;
        private System.Windows.Forms.ToolStripMenuItem версияToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemOrganisationFounders;
        private System.Windows.Forms.Button buttonHelp;
    }
}
