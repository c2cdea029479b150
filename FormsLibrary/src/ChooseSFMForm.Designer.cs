namespace FormsLibrary
{
    partial class ChooseSFMForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChooseSFMForm));
            this.SFMList = new ObjectListViewComponent.ObjectListView();
            this.olvFullName = new ObjectListViewComponent.OLVColumn();
            this.buttonSend = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.checkBoxSelectedAllUsers = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.SFMList)).BeginInit();
            this.SuspendLayout();
            // 
            // SFMList
            // 
            this.SFMList.AllColumns.Add(this.olvFullName);
            resources.ApplyResources(this.SFMList, "SFMList");
            this.SFMList.CheckBoxes = true;
            this.SFMList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvFullName});
            this.SFMList.Cursor = System.Windows.Forms.Cursors.Default;
            this.SFMList.FullRowSelect = true;
            this.SFMList.GridLines = true;
            this.SFMList.MultiSelect = false;
            this.SFMList.Name = "SFMList";
            this.SFMList.ShowGroups = false;
            this.SFMList.UseCompatibleStateImageBehavior = false;
            this.SFMList.View = System.Windows.Forms.View.Details;
            // 
            // olvFullName
            // 
            this.olvFullName.AspectName = "FullName";
            this.olvFullName.FillsFreeSpace = true;
            this.olvFullName.HeaderFont = null;
            resources.ApplyResources(this.olvFullName, "olvFullName");
            // 
            // buttonSend
            // 
            resources.ApplyResources(this.buttonSend, "buttonSend");
            this.buttonSend.BackColor = System.Drawing.SystemColors.Control;
            this.buttonSend.Name = "buttonSend";
            this.buttonSend.UseVisualStyleBackColor = false;
            this.buttonSend.Click += new System.EventHandler(this.SendBtn_Click);
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.BackColor = System.Drawing.SystemColors.Control;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = false;
            this.buttonCancel.Click += new System.EventHandler(this.CancelBtn_Click);
            // 
            // checkBoxSelectedAllUsers
            // 
            this.checkBoxSelectedAllUsers.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            resources.ApplyResources(this.checkBoxSelectedAllUsers, "checkBoxSelectedAllUsers");
            this.checkBoxSelectedAllUsers.Name = "checkBoxSelectedAllUsers";
            this.checkBoxSelectedAllUsers.UseVisualStyleBackColor = true;
            this.checkBoxSelectedAllUsers.CheckedChanged += new System.EventHandler(this.SelectedUsers_CheckedChanged);
            // 
            // ChooseSFMForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Azure;
            this.Controls.Add(this.checkBoxSelectedAllUsers);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonSend);
            this.Controls.Add(this.SFMList);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChooseSFMForm";
            ((System.ComponentModel.ISupportInitialize)(this.SFMList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ObjectListViewComponent.ObjectListView SFMList;
        private System.Windows.Forms.Button buttonSend;
        private System.Windows.Forms.Button buttonCancel;
        private ObjectListViewComponent.OLVColumn olvFullName;
        private System.Windows.Forms.CheckBox checkBoxSelectedAllUsers;
    }
}
