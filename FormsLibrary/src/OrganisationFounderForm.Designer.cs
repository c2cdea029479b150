namespace FormsLibrary
{
    partial class OrganisationFounderForm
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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OrganisationFounderForm));
            this.buttonSave = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.comboBoxType = new System.Windows.Forms.ComboBox();
            this.comboBoxOrganisation = new System.Windows.Forms.ComboBox();
            this.comboBoxResident = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxNameUR = new System.Windows.Forms.TextBox();
            this.textBoxSecondName = new System.Windows.Forms.TextBox();
            this.textBoxFirstName = new System.Windows.Forms.TextBox();
            this.textBoxMiddleName = new System.Windows.Forms.TextBox();
            this.labelOPF = new System.Windows.Forms.Label();
            this.labelNameUR = new System.Windows.Forms.Label();
            this.labelSecondName = new System.Windows.Forms.Label();
            this.labelFirstName = new System.Windows.Forms.Label();
            this.labelMiddleName = new System.Windows.Forms.Label();
            this.labelResident = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // buttonSave
            // 
            resources.ApplyResources(this.buttonSave, "buttonSave");
            this.buttonSave.BackColor = System.Drawing.SystemColors.Control;
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.UseVisualStyleBackColor = false;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.BackColor = System.Drawing.SystemColors.Control;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = false;
            // 
            // comboBoxType
            // 
            resources.ApplyResources(this.comboBoxType, "comboBoxType");
            this.comboBoxType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxType.FormattingEnabled = true;
            this.comboBoxType.Name = "comboBoxType";
            this.comboBoxType.SelectedIndexChanged += new System.EventHandler(this.comboBoxType_SelectedIndexChanged);
            // 
            // comboBoxOrganisation
            // 
            resources.ApplyResources(this.comboBoxOrganisation, "comboBoxOrganisation");
            this.comboBoxOrganisation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxOrganisation.FormattingEnabled = true;
            this.comboBoxOrganisation.Name = "comboBoxOrganisation";
            // 
            // comboBoxResident
            // 
            resources.ApplyResources(this.comboBoxResident, "comboBoxResident");
            this.comboBoxResident.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxResident.FormattingEnabled = true;
            this.comboBoxResident.Name = "comboBoxResident";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // textBoxNameUR
            // 
            resources.ApplyResources(this.textBoxNameUR, "textBoxNameUR");
            this.textBoxNameUR.Name = "textBoxNameUR";
            // 
            // textBoxSecondName
            // 
            resources.ApplyResources(this.textBoxSecondName, "textBoxSecondName");
            this.textBoxSecondName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textBoxSecondName.Name = "textBoxSecondName";
            // 
            // textBoxFirstName
            // 
            resources.ApplyResources(this.textBoxFirstName, "textBoxFirstName");
            this.textBoxFirstName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textBoxFirstName.Name = "textBoxFirstName";
            // 
            // textBoxMiddleName
            // 
            resources.ApplyResources(this.textBoxMiddleName, "textBoxMiddleName");
            this.textBoxMiddleName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textBoxMiddleName.Name = "textBoxMiddleName";
            // 
            // labelOPF
            // 
            resources.ApplyResources(this.labelOPF, "labelOPF");
            this.labelOPF.Name = "labelOPF";
            // 
            // labelNameUR
            // 
            resources.ApplyResources(this.labelNameUR, "labelNameUR");
            this.labelNameUR.Name = "labelNameUR";
            // 
            // labelSecondName
            // 
            resources.ApplyResources(this.labelSecondName, "labelSecondName");
            this.labelSecondName.Name = "labelSecondName";
            // 
            // labelFirstName
            // 
            resources.ApplyResources(this.labelFirstName, "labelFirstName");
            this.labelFirstName.Name = "labelFirstName";
            // 
            // labelMiddleName
            // 
            resources.ApplyResources(this.labelMiddleName, "labelMiddleName");
            this.labelMiddleName.Name = "labelMiddleName";
            // 
            // labelResident
            // 
            resources.ApplyResources(this.labelResident, "labelResident");
            this.labelResident.Name = "labelResident";
            // 
            // OrganisationFounderForm
            // 
            this.AcceptButton = this.buttonSave;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Azure;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.labelResident);
            this.Controls.Add(this.labelMiddleName);
            this.Controls.Add(this.labelFirstName);
            this.Controls.Add(this.labelSecondName);
            this.Controls.Add(this.labelNameUR);
            this.Controls.Add(this.labelOPF);
            this.Controls.Add(this.textBoxMiddleName);
            this.Controls.Add(this.textBoxFirstName);
            this.Controls.Add(this.textBoxSecondName);
            this.Controls.Add(this.textBoxNameUR);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboBoxResident);
            this.Controls.Add(this.comboBoxOrganisation);
            this.Controls.Add(this.comboBoxType);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonSave);
            this.Name = "OrganisationFounderForm";
            this.Load += new System.EventHandler(this.GuidePitaListFrom_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.ComboBox comboBoxType;
        private System.Windows.Forms.ComboBox comboBoxOrganisation;
        private System.Windows.Forms.ComboBox comboBoxResident;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBoxNameUR;
        private System.Windows.Forms.TextBox textBoxSecondName;
        private System.Windows.Forms.TextBox textBoxFirstName;
        private System.Windows.Forms.TextBox textBoxMiddleName;
        private System.Windows.Forms.Label labelOPF;
        private System.Windows.Forms.Label labelNameUR;
        private System.Windows.Forms.Label labelSecondName;
        private System.Windows.Forms.Label labelFirstName;
        private System.Windows.Forms.Label labelMiddleName;
        private System.Windows.Forms.Label labelResident;
    }
}
