/*
 * Dialog that asks for a reporting period. The constructor seeds two date pickers, and the Send
 * and Cancel buttons close the dialog with OK or Cancel. The caller then reads BeginDate and
 * EndDate.
 */
namespace FormsLibrary
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class CounterReportForm : Form
    {
        #region Designer generated

        private IContainer components;
        private Button buttonSend;
        private Button buttonCancel;
        private GroupBox groupBox1;
        private Label labelDateEnd;
        private DateTimePicker dateTimePickerEnd;
        private Label labelDateBegin;
        private DateTimePicker dateTimePickerBegin;
        public DateTime BeginDate
        {
            get { return this.dateTimePickerBegin.Value; }
        }

        public DateTime EndDate
        {
            get { return this.dateTimePickerEnd.Value; }
        }

        public CounterReportForm(DateTime lastDate)
        {
            this.InitializeComponent();
            // Only the date part is kept, so the period starts at midnight of lastDate. A value
            // outside the picker's allowed range throws.
            this.dateTimePickerBegin.Value = lastDate.Date;
            // The end of the period defaults to today at midnight.
            this.dateTimePickerEnd.Value = DateTime.Now.Date;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }
        #endregion



        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CounterReportForm));
            this.buttonSend = new Button();
            this.buttonCancel = new Button();
            this.groupBox1 = new GroupBox();
            this.labelDateEnd = new Label();
            this.dateTimePickerEnd = new DateTimePicker();
            this.labelDateBegin = new Label();
            this.dateTimePickerBegin = new DateTimePicker();
            this.groupBox1.SuspendLayout();            
            this.SuspendLayout();
            this.buttonSend.DialogResult = DialogResult.OK;
            this.buttonSend.FlatStyle = FlatStyle.System;
            this.buttonSend.Location = new Point(87, 66);
            this.buttonSend.Name = "buttonSend";
            this.buttonSend.Size = new Size(75, 23);
            this.buttonSend.TabIndex = 4;
            this.buttonSend.Text = "Создать";
            this.buttonSend.UseVisualStyleBackColor = true;

            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.FlatStyle = FlatStyle.System;
            this.buttonCancel.Location = new Point(177, 66);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(75, 23);
            this.buttonCancel.TabIndex = 5;
            this.buttonCancel.Text = "Отмена";
            this.buttonCancel.UseVisualStyleBackColor = true;

            this.groupBox1.Controls.Add(this.labelDateEnd);
            this.groupBox1.Controls.Add(this.dateTimePickerEnd);
            this.groupBox1.Controls.Add(this.labelDateBegin);
            this.groupBox1.Controls.Add(this.dateTimePickerBegin);
            this.groupBox1.FlatStyle = FlatStyle.System;
            this.groupBox1.Location = new Point(12, 2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(317, 58);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Период";

            this.labelDateEnd.AutoSize = true;
            this.labelDateEnd.FlatStyle = FlatStyle.System;
            this.labelDateEnd.Location = new Point(158, 29);
            this.labelDateEnd.Name = "labelDateEnd";
            this.labelDateEnd.Size = new Size(21, 13);
            this.labelDateEnd.TabIndex = 7;
            this.labelDateEnd.Text = "По";

            this.dateTimePickerEnd.Location = new Point(183, 27);
            this.dateTimePickerEnd.Name = "dateTimePickerEnd";
            this.dateTimePickerEnd.Size = new Size(128, 20);
            this.dateTimePickerEnd.TabIndex = 6;

            this.labelDateBegin.AutoSize = true;
            this.labelDateBegin.FlatStyle = FlatStyle.System;
            this.labelDateBegin.Location = new Point(6, 29);
            this.labelDateBegin.Name = "labelDateBegin";
            this.labelDateBegin.Size = new Size(14, 13);
            this.labelDateBegin.TabIndex = 5;
            this.labelDateBegin.Text = "С";

            this.dateTimePickerBegin.Location = new Point(26, 27);
            this.dateTimePickerBegin.Name = "dateTimePickerBegin";
            this.dateTimePickerBegin.Size = new Size(124, 20);
            this.dateTimePickerBegin.TabIndex = 4;

            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Azure;
            this.ClientSize = new Size(334, 92);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonSend);
            this.Icon = ((Icon) (resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new Size(350, 130);
            this.MinimizeBox = false;
            this.MinimumSize = new Size(350, 130);
            this.Name = "CounterReportForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Форма встречной отчетности";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
