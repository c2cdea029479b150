using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FormsLibrary
{
    partial class BadMessageTicketForm
    {
        private IContainer components = null;

        private Button button1;
        private Button button2;
        private Label label1;
        private TextBox textBoxMessageId;
        private Label label2;
        private TextBox textBoxSender;
        private TextBox textBoxReceiver;
        private Label label3;
        private Label label4;
        private TextBox textBoxDescription;
        private ErrorProvider errorProvider;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(BadMessageTicketForm));
            this.button1 = new Button();
            this.button2 = new Button();
            this.label1 = new Label();
            this.textBoxMessageId = new TextBox();
            this.label2 = new Label();
            this.textBoxSender = new TextBox();
            this.textBoxReceiver = new TextBox();
            this.label3 = new Label();
            this.label4 = new Label();
            this.textBoxDescription = new TextBox();
            this.errorProvider = new ErrorProvider(this.components);
            ((ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.BackColor = SystemColors.Control;
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.SendTicketClicked);
            // 
            // button2
            // 
            this.button2.BackColor = SystemColors.Control;
            resources.ApplyResources(this.button2, "button2");
            this.button2.Name = "button2";
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new System.EventHandler(this.CloseFormClicked);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // textBoxMessageId
            // 
            this.textBoxMessageId.BackColor = Color.FloralWhite;
            resources.ApplyResources(this.textBoxMessageId, "textBoxMessageId");
            this.textBoxMessageId.Name = "textBoxMessageId";
            this.textBoxMessageId.Validated += new System.EventHandler(this.FormTextBoxValidated);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // textBoxSender
            // 
            this.textBoxSender.BackColor = Color.FloralWhite;
            resources.ApplyResources(this.textBoxSender, "textBoxSender");
            this.textBoxSender.Name = "textBoxSender";
            this.textBoxSender.Validated += new System.EventHandler(this.FormTextBoxValidated);
            // 
            // textBoxReceiver
            // 
            this.textBoxReceiver.BackColor = Color.FloralWhite;
            resources.ApplyResources(this.textBoxReceiver, "textBoxReceiver");
            this.textBoxReceiver.Name = "textBoxReceiver";
            this.textBoxReceiver.Validated += new System.EventHandler(this.FormTextBoxValidated);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // textBoxDescription
            // 
            this.textBoxDescription.BackColor = Color.FloralWhite;
            resources.ApplyResources(this.textBoxDescription, "textBoxDescription");
            this.textBoxDescription.Name = "textBoxDescription";
            this.textBoxDescription.Validated += new System.EventHandler(this.FormTextBoxValidated);
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // BadMessageTicketForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Azure;
            this.Controls.Add(this.textBoxDescription);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBoxReceiver);
            this.Controls.Add(this.textBoxSender);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBoxMessageId);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BadMessageTicketForm";
            this.ShowIcon = false;
            ((ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
