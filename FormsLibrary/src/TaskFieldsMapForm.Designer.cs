namespace FormsLibrary
{
    partial class TaskFieldsMapForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TaskFieldsMapForm));
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.ComboBoxWriteFieldType = new System.Windows.Forms.ComboBox();
            this.ComboBoxReadFieldType = new System.Windows.Forms.ComboBox();
            this.labelxWriteFieldType = new System.Windows.Forms.Label();
            this.TextBoxWriteFieldName = new System.Windows.Forms.TextBox();
            this.labelWriteFieldName = new System.Windows.Forms.Label();
            this.TextBoxWriteFieldNumber = new System.Windows.Forms.TextBox();
            this.labelWriteFieldNumber = new System.Windows.Forms.Label();
            this.labelReadFieldType = new System.Windows.Forms.Label();
            this.TextBoxReadFieldName = new System.Windows.Forms.TextBox();
            this.labelReadFieldName = new System.Windows.Forms.Label();
            this.TextBoxReadFieldNumber = new System.Windows.Forms.TextBox();
            this.labelReadFieldNumber = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.BackColor = System.Drawing.SystemColors.Control;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = false;
            this.buttonCancel.Click += new System.EventHandler(this.CancelBtn_Click);
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.BackColor = System.Drawing.SystemColors.Control;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = false;
            this.buttonOK.Click += new System.EventHandler(this.SaveBtn_Click);
            // 
            // ComboBoxWriteFieldType
            // 
            resources.ApplyResources(this.ComboBoxWriteFieldType, "ComboBoxWriteFieldType");
            this.ComboBoxWriteFieldType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.ComboBoxWriteFieldType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.ComboBoxWriteFieldType.BackColor = System.Drawing.Color.FloralWhite;
            this.ComboBoxWriteFieldType.FormattingEnabled = true;
            this.ComboBoxWriteFieldType.Name = "ComboBoxWriteFieldType";
            this.ComboBoxWriteFieldType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ComboBoxWriteFieldType_KeyPress);
            // 
            // ComboBoxReadFieldType
            // 
            resources.ApplyResources(this.ComboBoxReadFieldType, "ComboBoxReadFieldType");
            this.ComboBoxReadFieldType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.ComboBoxReadFieldType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.ComboBoxReadFieldType.BackColor = System.Drawing.Color.FloralWhite;
            this.ComboBoxReadFieldType.FormattingEnabled = true;
            this.ComboBoxReadFieldType.Name = "ComboBoxReadFieldType";
            this.ComboBoxReadFieldType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ComboBoxReadFieldType_KeyPress);
            // 
            // labelxWriteFieldType
            // 
            resources.ApplyResources(this.labelxWriteFieldType, "labelxWriteFieldType");
            this.labelxWriteFieldType.Name = "labelxWriteFieldType";
            // 
            // TextBoxWriteFieldName
            // 
            resources.ApplyResources(this.TextBoxWriteFieldName, "TextBoxWriteFieldName");
            this.TextBoxWriteFieldName.BackColor = System.Drawing.Color.FloralWhite;
            this.TextBoxWriteFieldName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TextBoxWriteFieldName.Name = "TextBoxWriteFieldName";
            // 
            // labelWriteFieldName
            // 
            resources.ApplyResources(this.labelWriteFieldName, "labelWriteFieldName");
            this.labelWriteFieldName.Name = "labelWriteFieldName";
            // 
            // TextBoxWriteFieldNumber
            // 
            resources.ApplyResources(this.TextBoxWriteFieldNumber, "TextBoxWriteFieldNumber");
            this.TextBoxWriteFieldNumber.BackColor = System.Drawing.Color.FloralWhite;
            this.TextBoxWriteFieldNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TextBoxWriteFieldNumber.Name = "TextBoxWriteFieldNumber";
            // 
            // labelWriteFieldNumber
            // 
            resources.ApplyResources(this.labelWriteFieldNumber, "labelWriteFieldNumber");
            this.labelWriteFieldNumber.Name = "labelWriteFieldNumber";
            // 
            // labelReadFieldType
            // 
            resources.ApplyResources(this.labelReadFieldType, "labelReadFieldType");
            this.labelReadFieldType.Name = "labelReadFieldType";
            // 
            // TextBoxReadFieldName
            // 
            resources.ApplyResources(this.TextBoxReadFieldName, "TextBoxReadFieldName");
            this.TextBoxReadFieldName.BackColor = System.Drawing.Color.FloralWhite;
            this.TextBoxReadFieldName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TextBoxReadFieldName.Name = "TextBoxReadFieldName";
            // 
            // labelReadFieldName
            // 
            resources.ApplyResources(this.labelReadFieldName, "labelReadFieldName");
            this.labelReadFieldName.Name = "labelReadFieldName";
            // 
            // TextBoxReadFieldNumber
            // 
            resources.ApplyResources(this.TextBoxReadFieldNumber, "TextBoxReadFieldNumber");
            this.TextBoxReadFieldNumber.BackColor = System.Drawing.Color.FloralWhite;
            this.TextBoxReadFieldNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TextBoxReadFieldNumber.Name = "TextBoxReadFieldNumber";
            // 
            // labelReadFieldNumber
            // 
            resources.ApplyResources(this.labelReadFieldNumber, "labelReadFieldNumber");
            this.labelReadFieldNumber.Name = "labelReadFieldNumber";
            // 
            // TaskFieldsMapForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Azure;
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.ComboBoxWriteFieldType);
            this.Controls.Add(this.ComboBoxReadFieldType);
            this.Controls.Add(this.labelxWriteFieldType);
            this.Controls.Add(this.TextBoxWriteFieldName);
            this.Controls.Add(this.labelWriteFieldName);
            this.Controls.Add(this.TextBoxWriteFieldNumber);
            this.Controls.Add(this.labelWriteFieldNumber);
            this.Controls.Add(this.labelReadFieldType);
            this.Controls.Add(this.TextBoxReadFieldName);
            this.Controls.Add(this.labelReadFieldName);
            this.Controls.Add(this.TextBoxReadFieldNumber);
            this.Controls.Add(this.labelReadFieldNumber);
            this.Name = "TaskFieldsMapForm";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.ComboBox ComboBoxWriteFieldType;
        private System.Windows.Forms.ComboBox ComboBoxReadFieldType;
        private System.Windows.Forms.Label labelxWriteFieldType;
        private System.Windows.Forms.TextBox TextBoxWriteFieldName;
        private System.Windows.Forms.Label labelWriteFieldName;
        private System.Windows.Forms.TextBox TextBoxWriteFieldNumber;
        private System.Windows.Forms.Label labelWriteFieldNumber;
        private System.Windows.Forms.Label labelReadFieldType;
        private System.Windows.Forms.TextBox TextBoxReadFieldName;
        private System.Windows.Forms.Label labelReadFieldName;
        private System.Windows.Forms.TextBox TextBoxReadFieldNumber;
        private System.Windows.Forms.Label labelReadFieldNumber;
    }
}
