using System;
using System.Windows.Forms;

namespace FormsLibrary
{
    public class DocumentPrintForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Возможность объявить собственное событие, работает в паре с методом OnDocumentResendEvent
        /// </summary>
        System.EventHandler cl;

        /// <summary>
        ///  Constructor of the report window. The resendVisible parameter
        ///  declares whether or not the Resend button is visible.
        /// </summary>
        /// <param name="resendVisible"></param>
        public DocumentPrintForm(bool resendVisible = false)
        {
            InitializeComponent();
            ReSendBtn.Visible = resendVisible;
        }

        /// <summary>
        /// Document to show within the document form in HTML format.
        /// </summary>
        public string Content
        {
            set { DocumentBrowser.DocumentText = value; }
        }

        /// <summary>
        ///  Event for the Resend button Click event.
        /// </summary>
        public event EventHandler DocumentResendEvent
        {
            add
            {
                EventHandler d = this.cl;
                EventHandler c;
                do
                {
                    c = d;
                    var b = (EventHandler)Delegate.Combine(c, value);
                    d = System.Threading.Interlocked.CompareExchange(ref cl, b, c);
                } while (d != c);
            }
            remove
            {
                EventHandler d = this.cl;
                EventHandler c;
                do
                {
                    c = d;
                    var b = (EventHandler)Delegate.Remove(c, value);
                    d = System.Threading.Interlocked.CompareExchange(ref cl, b, c);
                } while (d != c);
            }
        }

        /// <summary>
        ///  Метод запуска пользовательского события
        /// </summary>
        /// <param name="e"></param>
        public void OnDocumentResendEvent(EventArgs e)
        {
            var a = cl;
            //Аргумент sender(отправитель) заменим на this(этот объект).
            if (a != null) a(this, e);
        }

        /// <summary>
        /// Methods of the Click event.
        /// </summary>
        private void PrintBtn_Click(object sender, EventArgs e)
        {
            DocumentBrowser.ShowPrintPreviewDialog();
        }

        /// <summary>
        /// Acts on clicking the Cancel button (OK button).
        /// </summary>
        private void CancelBtn_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Acts on pressing the F1 key on the open form.
        /// </summary>
        private void DocumentPrintForm_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            RunHelp();
        }

        /// <summary>
        /// Acts on clicking the Help button.
        /// </summary>
        private void buttonHelp_Click(object sender, EventArgs e)
        {
            RunHelp();
        }

        /// <summary>
        /// Opens help for this form.
        /// </summary>
        private void RunHelp()
        {
            ShowHelpInfo.GetHelp(this, "DocumentPrintForm");
        }

        /// <summary>
        /// Asks for confirmation, then raises the resend event and closes the form.
        /// </summary>
        private void ReSendBtn_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(GetMessage("SendMessage"),
                            GetMessage("SendMessageRepeat"),
                            MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) ==
                DialogResult.Yes)
            {
                OnDocumentResendEvent(new EventArgs());
                Close();
            }
        }

        /// <summary>
        /// Gets message from resources.
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        private string GetMessage(string name)
        {
            return DALDATIX.ResourceHandler.SimpleResourceManager.Current.GetString(name);
        }


        #region Windows Form Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private System.Windows.Forms.Button PrintBtn;
        private System.Windows.Forms.Button CancelBtn;
        private System.Windows.Forms.WebBrowser DocumentBrowser;
        private System.Windows.Forms.Button buttonHelp;
        private System.Windows.Forms.Button ReSendBtn;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DocumentPrintForm));
            this.PrintBtn = new System.Windows.Forms.Button();
            this.CancelBtn = new System.Windows.Forms.Button();
            this.DocumentBrowser = new System.Windows.Forms.WebBrowser();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.ReSendBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // PrintBtn
            // 
            resources.ApplyResources(this.PrintBtn, "PrintBtn");
            this.PrintBtn.BackColor = System.Drawing.SystemColors.Control;
            this.PrintBtn.Name = "PrintBtn";
            this.PrintBtn.UseVisualStyleBackColor = false;
            this.PrintBtn.Click += new System.EventHandler(this.PrintBtn_Click);
            // 
            // CancelBtn
            // 
            resources.ApplyResources(this.CancelBtn, "CancelBtn");
            this.CancelBtn.BackColor = System.Drawing.SystemColors.Control;
            this.CancelBtn.Name = "CancelBtn";
            this.CancelBtn.UseVisualStyleBackColor = false;
            this.CancelBtn.Click += CancelBtn_Click;
            // 
            // DocumentBrowser
            // 
            resources.ApplyResources(this.DocumentBrowser, "DocumentBrowser");
            this.DocumentBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.DocumentBrowser.Name = "DocumentBrowser";
            // 
            // buttonHelp
            // 
            resources.ApplyResources(this.buttonHelp, "buttonHelp");
            this.buttonHelp.BackColor = System.Drawing.SystemColors.Control;
            this.buttonHelp.Image = global::FormsLibrary.Properties.Resources.Help_book_3d1;
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.TabStop = false;
            this.buttonHelp.UseVisualStyleBackColor = false;
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            //
            // ReSendBtn
            //
            resources.ApplyResources(this.ReSendBtn, "ReSendBtn");
            this.ReSendBtn.BackColor = System.Drawing.SystemColors.Control;
            this.ReSendBtn.Name = "ReSendBtn";
            this.ReSendBtn.UseVisualStyleBackColor = false;
            this.ReSendBtn.Click += new System.EventHandler(this.ReSendBtn_Click);
            // 
            // DocumentPrintForm
            // 
            this.AcceptButton = this.CancelBtn;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Azure;
            this.Controls.Add(this.ReSendBtn);
            this.Controls.Add(this.buttonHelp);
            this.Controls.Add(this.DocumentBrowser);
            this.Controls.Add(this.CancelBtn);
            this.Controls.Add(this.PrintBtn);
            this.DoubleBuffered = true;
            this.Name = "DocumentPrintForm";
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.DocumentPrintForm_HelpRequested);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
