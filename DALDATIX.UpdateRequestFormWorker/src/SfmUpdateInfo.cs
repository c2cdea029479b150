/*
 * Adds Save and Send buttons to the update-request form it inherits. Each button first calls
 * SetData to write the entered version into the document body, and does nothing more if that
 * fails. Save raises one FormFillComplete event: AddDocument for a new request with no header ID,
 * Save otherwise. Send raises that same save event and then a Send event, provided the host's
 * handler assigned an ID and did not report ErrorStatus.
 */
using System;
using System.Windows.Forms;
using DALDATIX.UpdateRequestFormWorker.Base;
using DALDATIX.FormWorkerInterfaces.Helper;
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace DALDATIX.UpdateRequestFormWorker
{
    public class SfmUpdateInfo : UpdateRequestBase
    {
        private Button SendBtn;
        private Button SaveBtn;
        /// <summary>
        /// Separate from the base class's private container; each Dispose override releases only
        /// its own.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public SfmUpdateInfo()
        {
            // The base constructor has already built the text box, label and cancel button, so
            // this call only reapplies their resources and adds the two buttons.
            InitializeComponent();
        }

        public SfmUpdateInfo(IDocument document)
            : base(document)
        {
            InitializeComponent();
        }

        #region Methods
        /// <summary>
        /// Always saves before sending: a new unsaved request gets AddDocument so the host creates it,
        /// otherwise Save.
        /// </summary>
        private void SendBtn_Click(object sender, EventArgs e)
        {
            if (SetData())
            {
                // One args object is shared by both branches so that a Result written by the
                // handler can be read by the check below.
                var args = new FormFillCompleteEventHandlerArgs(FormWorkerInterfaces.Enums.Clicked.AddDocument, Document);
                //новая заявка еще не сохранялась - направляем сохраняться
                if (_isNew && Document.Header.ID == 0)
                    this.InvokeFormFillComplete(args);
                else
                {
                    args.Result = FormWorkerInterfaces.Enums.Clicked.Save;
                    this.InvokeFormFillComplete(args);
                }

                // The send event follows only when the host has assigned a header ID and not set
                // the result to ErrorStatus during the save event.
                if (Document.Header.ID != 0)
                    if (args.Result != FormWorkerInterfaces.Enums.Clicked.ErrorStatus)
                        this.InvokeFormFillComplete(new FormFillCompleteEventHandlerArgs(FormWorkerInterfaces.Enums.Clicked.Send, Document));
            }
        }

        /// <summary>
        /// Saves without sending; AddDocument for a request never stored, Save when it already has an ID.
        /// </summary>
        private  void SaveBtn_Click(object sender, EventArgs e)
        {
            if (SetData())
            {
                //новая заявка еще не сохранялась - направляем сохраняться.только сохранение
                if (_isNew && Document.Header.ID == 0)
                    this.InvokeFormFillComplete(new FormFillCompleteEventHandlerArgs(FormWorkerInterfaces.Enums.Clicked.AddDocument, Document));
                else
                {
                    this.InvokeFormFillComplete(new FormFillCompleteEventHandlerArgs(FormWorkerInterfaces.Enums.Clicked.Save, Document));
                }
            }
        }
        #endregion

        #region Designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each SetChildIndex call moves a control to index 0, so the last one, CancelBtn, ends up
        /// first in the control order.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SfmUpdateInfo));
            this.SendBtn = new System.Windows.Forms.Button();
            this.SaveBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            resources.ApplyResources(this.RequestedVersion, "RequestedVersion");
            resources.ApplyResources(this.CancelBtn, "CancelBtn");
            resources.ApplyResources(this.SendBtn, "SendBtn");
            this.SendBtn.BackColor = System.Drawing.SystemColors.Control;
            this.SendBtn.Name = "SendBtn";
            this.SendBtn.UseVisualStyleBackColor = false;
            this.SendBtn.Click += new System.EventHandler(this.SendBtn_Click);
            resources.ApplyResources(this.SaveBtn, "SaveBtn");
            this.SaveBtn.BackColor = System.Drawing.SystemColors.Control;
            this.SaveBtn.Name = "SaveBtn";
            this.SaveBtn.UseVisualStyleBackColor = false;
            this.SaveBtn.Click += new System.EventHandler(this.SaveBtn_Click);
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.SaveBtn);
            this.Controls.Add(this.SendBtn);
            this.Name = "SfmUpdateInfo";
            this.Controls.SetChildIndex(this.SendBtn, 0);
            this.Controls.SetChildIndex(this.SaveBtn, 0);
            this.Controls.SetChildIndex(this.lbRequestedVersion, 0);
            this.Controls.SetChildIndex(this.RequestedVersion, 0);
            this.Controls.SetChildIndex(this.CancelBtn, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
