using System;
using System.ComponentModel;

namespace FormsLibrary
{
	partial class SqlRunnerForm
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

        ///<summary>
        ///Инициализация компонентов формы
        ///</summary>
		[CLSCompliant(false)]
		private void InitializeComponent()
		{
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SqlRunnerForm));
            this.SqlRunBtn = new System.Windows.Forms.Button();
            this.CancelBtn = new System.Windows.Forms.Button();
            this.ScriptBox = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            // 
            // SqlRunBtn
            // 
            resources.ApplyResources(this.SqlRunBtn, "SqlRunBtn");
            this.SqlRunBtn.BackColor = System.Drawing.SystemColors.Control;
            this.SqlRunBtn.Name = "SqlRunBtn";
            this.SqlRunBtn.UseVisualStyleBackColor = false;
            this.SqlRunBtn.Click += new System.EventHandler(this.SqlRunBtn_Click);
            // 
            // CancelBtn
            // 
            resources.ApplyResources(this.CancelBtn, "CancelBtn");
            this.CancelBtn.BackColor = System.Drawing.SystemColors.Control;
            this.CancelBtn.Name = "CancelBtn";
            this.CancelBtn.UseVisualStyleBackColor = false;
            this.CancelBtn.Click += new System.EventHandler(this.CancelBtn_Click);
            // 
            // ScriptBox
            // 
            resources.ApplyResources(this.ScriptBox, "ScriptBox");
            this.ScriptBox.Name = "ScriptBox";
            // 
            // SqlRunnerForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Azure;
            this.Controls.Add(this.ScriptBox);
            this.Controls.Add(this.CancelBtn);
            this.Controls.Add(this.SqlRunBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "SqlRunnerForm";
            this.ResumeLayout(false);
		}
        #endregion

		private System.Windows.Forms.Button SqlRunBtn;
		private System.Windows.Forms.Button CancelBtn;
		private System.Windows.Forms.RichTextBox ScriptBox;
	}
}
