namespace FormsLibrary
{
    partial class UserLogsForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserLogsForm));
            this.Params = new System.Windows.Forms.GroupBox();
            this.EndDate = new DALDATIX.CustomControls.NullableDateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.StartDate = new DALDATIX.CustomControls.NullableDateTimePicker();
            this.lbUserAction = new System.Windows.Forms.Label();
            this.UserAction = new System.Windows.Forms.ComboBox();
            this.lbUserList = new System.Windows.Forms.Label();
            this.UserList = new System.Windows.Forms.ComboBox();
            this.SearchBtn = new System.Windows.Forms.Button();
            this.CloseBtn = new System.Windows.Forms.Button();
            this.LogsView = new ObjectListViewComponent.ObjectListView();
            this.olvLogin = new ObjectListViewComponent.OLVColumn();
            this.olvChangeDate = new ObjectListViewComponent.OLVColumn();
            this.olvLastName = new ObjectListViewComponent.OLVColumn();
            this.olvFirstName = new ObjectListViewComponent.OLVColumn();
            this.olvPhone = new ObjectListViewComponent.OLVColumn();
            this.olvUserHost = new ObjectListViewComponent.OLVColumn();
            this.olvUserIp = new ObjectListViewComponent.OLVColumn();
            this.olvActionValue = new ObjectListViewComponent.OLVColumn();
            this.olvProc = new ObjectListViewComponent.OLVColumn();
            this.olvProcParams = new ObjectListViewComponent.OLVColumn();
            this.olvModuleName = new ObjectListViewComponent.OLVColumn();
            this.Params.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LogsView)).BeginInit();
            this.SuspendLayout();
            // 
            // Params
            // 
            resources.ApplyResources(this.Params, "Params");
            this.Params.BackColor = System.Drawing.Color.AliceBlue;
            this.Params.Controls.Add(this.EndDate);
            this.Params.Controls.Add(this.label2);
            this.Params.Controls.Add(this.label1);
            this.Params.Controls.Add(this.StartDate);
            this.Params.Controls.Add(this.lbUserAction);
            this.Params.Controls.Add(this.UserAction);
            this.Params.Controls.Add(this.lbUserList);
            this.Params.Controls.Add(this.UserList);
            this.Params.Controls.Add(this.SearchBtn);
            this.Params.Name = "Params";
            this.Params.TabStop = false;
            // 
            // EndDate
            // 
            this.EndDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            resources.ApplyResources(this.EndDate, "EndDate");
            this.EndDate.Name = "EndDate";
            this.EndDate.NullValue = " ";
            this.EndDate.Value = null;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // StartDate
            // 
            this.StartDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            resources.ApplyResources(this.StartDate, "StartDate");
            this.StartDate.Name = "StartDate";
            this.StartDate.NullValue = " ";
            this.StartDate.Value = null;
            // 
            // lbUserAction
            // 
            resources.ApplyResources(this.lbUserAction, "lbUserAction");
            this.lbUserAction.Name = "lbUserAction";
            // 
            // UserAction
            // 
            this.UserAction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.UserAction.FormattingEnabled = true;
            resources.ApplyResources(this.UserAction, "UserAction");
            this.UserAction.Name = "UserAction";
            // 
            // lbUserList
            // 
            resources.ApplyResources(this.lbUserList, "lbUserList");
            this.lbUserList.Name = "lbUserList";
            // 
            // UserList
            // 
            this.UserList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.UserList.FormattingEnabled = true;
            resources.ApplyResources(this.UserList, "UserList");
            this.UserList.Name = "UserList";
            // 
            // SearchBtn
            // 
            resources.ApplyResources(this.SearchBtn, "SearchBtn");
            this.SearchBtn.BackColor = System.Drawing.SystemColors.Control;
            this.SearchBtn.Name = "SearchBtn";
            this.SearchBtn.UseVisualStyleBackColor = false;
            this.SearchBtn.Click += new System.EventHandler(this.SearchBtn_Click);
            // 
            // CloseBtn
            // 
            resources.ApplyResources(this.CloseBtn, "CloseBtn");
            this.CloseBtn.BackColor = System.Drawing.SystemColors.Control;
            this.CloseBtn.Name = "CloseBtn";
            this.CloseBtn.UseVisualStyleBackColor = false;
            this.CloseBtn.Click += new System.EventHandler(this.CloseBtn_Click);
            // 
            // LogsView
            // 
            this.LogsView.AllColumns.Add(this.olvLogin);
            this.LogsView.AllColumns.Add(this.olvChangeDate);
            this.LogsView.AllColumns.Add(this.olvLastName);
            this.LogsView.AllColumns.Add(this.olvFirstName);
            this.LogsView.AllColumns.Add(this.olvPhone);
            this.LogsView.AllColumns.Add(this.olvUserHost);
            this.LogsView.AllColumns.Add(this.olvUserIp);
            this.LogsView.AllColumns.Add(this.olvActionValue);
            this.LogsView.AllColumns.Add(this.olvProc);
            this.LogsView.AllColumns.Add(this.olvProcParams);
            this.LogsView.AllColumns.Add(this.olvModuleName);
            resources.ApplyResources(this.LogsView, "LogsView");
            this.LogsView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvLogin,
            this.olvChangeDate,
            this.olvLastName,
            this.olvFirstName,
            this.olvPhone,
            this.olvUserHost,
            this.olvUserIp,
            this.olvActionValue,
            this.olvProc,
            this.olvProcParams,
            this.olvModuleName});
            this.LogsView.Cursor = System.Windows.Forms.Cursors.Default;
            this.LogsView.FullRowSelect = true;
            this.LogsView.GridLines = true;
            this.LogsView.Name = "LogsView";
            this.LogsView.ShowGroups = false;
            this.LogsView.UseCompatibleStateImageBehavior = false;
            this.LogsView.View = System.Windows.Forms.View.Details;
            // 
            // olvLogin
            // 
            this.olvLogin.AspectName = "Login";
            this.olvLogin.HeaderFont = null;
            resources.ApplyResources(this.olvLogin, "olvLogin");
            // 
            // olvChangeDate
            // 
            this.olvChangeDate.AspectName = "ChangeDate";
            this.olvChangeDate.HeaderFont = null;
            resources.ApplyResources(this.olvChangeDate, "olvChangeDate");
            // 
            // olvLastName
            // 
            this.olvLastName.AspectName = "LastName";
            this.olvLastName.HeaderFont = null;
            resources.ApplyResources(this.olvLastName, "olvLastName");
            // 
            // olvFirstName
            // 
            this.olvFirstName.AspectName = "FirstName";
            this.olvFirstName.HeaderFont = null;
            resources.ApplyResources(this.olvFirstName, "olvFirstName");
            // 
            // olvPhone
            // 
            this.olvPhone.AspectName = "Phone";
            this.olvPhone.HeaderFont = null;
            resources.ApplyResources(this.olvPhone, "olvPhone");
            // 
            // olvUserHost
            // 
            this.olvUserHost.AspectName = "UserHost";
            this.olvUserHost.HeaderFont = null;
            resources.ApplyResources(this.olvUserHost, "olvUserHost");
            // 
            // olvUserIp
            // 
            this.olvUserIp.AspectName = "UserIp";
            this.olvUserIp.HeaderFont = null;
            resources.ApplyResources(this.olvUserIp, "olvUserIp");
            // 
            // olvActionValue
            // 
            this.olvActionValue.AspectName = "ActionValue";
            this.olvActionValue.HeaderFont = null;
            resources.ApplyResources(this.olvActionValue, "olvActionValue");
            // 
            // olvProc
            // 
            this.olvProc.AspectName = "Proc";
            this.olvProc.HeaderFont = null;
            resources.ApplyResources(this.olvProc, "olvProc");
            // 
            // olvProcParams
            // 
            this.olvProcParams.AspectName = "ProcParams";
            this.olvProcParams.HeaderFont = null;
            resources.ApplyResources(this.olvProcParams, "olvProcParams");
            // 
            // olvModuleName
            // 
            this.olvModuleName.AspectName = "ModuleName";
            this.olvModuleName.HeaderFont = null;
            resources.ApplyResources(this.olvModuleName, "olvModuleName");
            // 
            // UserLogsForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Azure;
            this.Controls.Add(this.CloseBtn);
            this.Controls.Add(this.LogsView);
            this.Controls.Add(this.Params);
            this.Name = "UserLogsForm";
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.UserLogsForm_HelpRequested);
            this.Params.ResumeLayout(false);
            this.Params.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LogsView)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox Params;
        private System.Windows.Forms.Label lbUserAction;
        private System.Windows.Forms.ComboBox UserAction;
        private System.Windows.Forms.Label lbUserList;
        private System.Windows.Forms.ComboBox UserList;
        private System.Windows.Forms.Button SearchBtn;
        private DALDATIX.CustomControls.NullableDateTimePicker EndDate;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private DALDATIX.CustomControls.NullableDateTimePicker StartDate;
        private ObjectListViewComponent.ObjectListView LogsView;
        private System.Windows.Forms.Button CloseBtn;
        private ObjectListViewComponent.OLVColumn olvLogin;
        private ObjectListViewComponent.OLVColumn olvChangeDate;
        private ObjectListViewComponent.OLVColumn olvLastName;
        private ObjectListViewComponent.OLVColumn olvFirstName;
        private ObjectListViewComponent.OLVColumn olvPhone;
        private ObjectListViewComponent.OLVColumn olvUserHost;
        private ObjectListViewComponent.OLVColumn olvUserIp;
        private ObjectListViewComponent.OLVColumn olvActionValue;
        private ObjectListViewComponent.OLVColumn olvProc;
        private ObjectListViewComponent.OLVColumn olvProcParams;
        private ObjectListViewComponent.OLVColumn olvModuleName;
    }
}
