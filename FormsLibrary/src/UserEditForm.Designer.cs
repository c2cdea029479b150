namespace FormsLibrary
{
    partial class UserEditForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button buttonHelp;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserEditForm));
            this.buttonHelp = new System.Windows.Forms.Button();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // TextBoxLastName
            // 
            resources.ApplyResources(this.TextBoxLastName, "TextBoxLastName");
            // 
            // TextBoxFirstName
            // 
            resources.ApplyResources(this.TextBoxFirstName, "TextBoxFirstName");
            // 
            // TextBoxMiddleName
            // 
            resources.ApplyResources(this.TextBoxMiddleName, "TextBoxMiddleName");
            // 
            // TextBoxLogin
            // 
            resources.ApplyResources(this.TextBoxLogin, "TextBoxLogin");
            // 
            // TextBoxPassword
            // 
            resources.ApplyResources(this.TextBoxPassword, "TextBoxPassword");
            // 
            // TextBoxPhone
            // 
            resources.ApplyResources(this.TextBoxPhone, "TextBoxPhone");
            // 
            // TextBoxEMail
            // 
            resources.ApplyResources(this.TextBoxEMail, "TextBoxEMail");
            // 
            // TextBoxPosition
            // 
            resources.ApplyResources(this.TextBoxPosition, "TextBoxPosition");
            // 
            // TextBoxDocumentNumber
            // 
            resources.ApplyResources(this.TextBoxDocumentNumber, "TextBoxDocumentNumber");
            // 
            // TextBoxDocumentSeries
            // 
            resources.ApplyResources(this.TextBoxDocumentSeries, "TextBoxDocumentSeries");
            // 
            // TextBoxDocumentIssuer
            // 
            resources.ApplyResources(this.TextBoxDocumentIssuer, "TextBoxDocumentIssuer");
            // 
            // TextBoxPersonalNumber
            // 
            resources.ApplyResources(this.TextBoxPersonalNumber, "TextBoxPersonalNumber");
            // 
            // DateTimePickerDocumentIssueDate
            // 
            resources.ApplyResources(this.DateTimePickerDocumentIssueDate, "DateTimePickerDocumentIssueDate");
            // 
            // ComboBoxDocumentType
            // 
            resources.ApplyResources(this.ComboBoxDocumentType, "ComboBoxDocumentType");
            // 
            // TextBoxPasswordConfirm
            // 
            resources.ApplyResources(this.TextBoxPasswordConfirm, "TextBoxPasswordConfirm");
            // 
            // labelLastName
            // 
            resources.ApplyResources(this.labelLastName, "labelLastName");
            // 
            // labelFirstName
            // 
            resources.ApplyResources(this.labelFirstName, "labelFirstName");
            // 
            // labelMiddleName
            // 
            resources.ApplyResources(this.labelMiddleName, "labelMiddleName");
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            // 
            // labelPosition
            // 
            resources.ApplyResources(this.labelPosition, "labelPosition");
            // 
            // labeledPhone
            // 
            resources.ApplyResources(this.labeledPhone, "labeledPhone");
            // 
            // labeledEMail
            // 
            resources.ApplyResources(this.labeledEMail, "labeledEMail");
            // 
            // groupBox3
            // 
            resources.ApplyResources(this.groupBox3, "groupBox3");
            // 
            // labelDocumentType
            // 
            resources.ApplyResources(this.labelDocumentType, "labelDocumentType");
            // 
            // labelDocumentNumber
            // 
            resources.ApplyResources(this.labelDocumentNumber, "labelDocumentNumber");
            // 
            // labelSeries
            // 
            resources.ApplyResources(this.labelSeries, "labelSeries");
            // 
            // labelDocumentIssuer
            // 
            resources.ApplyResources(this.labelDocumentIssuer, "labelDocumentIssuer");
            // 
            // labelDocumentIssueDate
            // 
            resources.ApplyResources(this.labelDocumentIssueDate, "labelDocumentIssueDate");
            // 
            // labelPersonalNumber
            // 
            resources.ApplyResources(this.labelPersonalNumber, "labelPersonalNumber");
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            // 
            // labelLogin
            // 
            resources.ApplyResources(this.labelLogin, "labelLogin");
            // 
            // LabelPassword
            // 
            resources.ApplyResources(this.LabelPassword, "LabelPassword");
            // 
            // LabelPasswordConfirm
            // 
            resources.ApplyResources(this.LabelPasswordConfirm, "LabelPasswordConfirm");
            // 
            // groupBox4
            // 
            resources.ApplyResources(this.groupBox4, "groupBox4");
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            // 
            // buttonHaveLogin
            // 
            resources.ApplyResources(this.buttonHaveLogin, "buttonHaveLogin");
            // 
            // buttonClearDocumentIssueDate
            // 
            this.buttonClearDocumentIssueDate.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.buttonClearDocumentIssueDate, "buttonClearDocumentIssueDate");
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            // 
            // textBoxCertPath
            // 
            resources.ApplyResources(this.textBoxCertPath, "textBoxCertPath");
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            // 
            // buttonOpenCert
            // 
            resources.ApplyResources(this.buttonOpenCert, "buttonOpenCert");
            // 
            // ClearDocumentCertPath
            // 
            this.ClearDocumentCertPath.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.ClearDocumentCertPath, "ClearDocumentCertPath");
            //
            // buttonHelp
            //
            resources.ApplyResources(this.buttonHelp, "buttonHelp");
            this.buttonHelp.BackColor = System.Drawing.SystemColors.Control;
            this.buttonHelp.Image = global::FormsLibrary.Properties.Resources.Help_book_3d3;
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.TabStop = false;
            this.buttonHelp.UseVisualStyleBackColor = false;
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // UserEditForm
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.buttonHelp);
            this.Name = "UserEditForm";
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.EditUserForm_HelpRequested);
            this.Controls.SetChildIndex(this.ClearDocumentCertPath, 0);
            this.Controls.SetChildIndex(this.buttonCancel, 0);
            this.Controls.SetChildIndex(this.buttonOK, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.textBoxCertPath, 0);
            this.Controls.SetChildIndex(this.label7, 0);
            this.Controls.SetChildIndex(this.buttonOpenCert, 0);
            this.Controls.SetChildIndex(this.buttonHelp, 0);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
