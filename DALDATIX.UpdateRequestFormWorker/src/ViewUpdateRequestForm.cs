/*
 * Shows a published update, with its version, release date and module list, read from the document
 * body by its own ViewUpdateRequest worker. GetUpdateBtn turns this into a request: it serializes
 * an UpdateRequestHelper carrying the update version into the same document's Body using the
 * inherited worker. It then raises FormFillComplete with SearchActionList and the document. The
 * inherited Cancel button raises Cancel.
 */
#region

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ObjectListViewComponent;
using DALDATIX.CustomControls;
using DALDATIX.DataManager.Common.Interfaces.Objects;
using DALDATIX.FormWorkerInterfaces.Helper;
using DALDATIX.FormWorkerInterfaces.Helper.XmlHelper;
using DALDATIX.UpdateRequestFormWorker.Base;
using DALDATIX.UpdateRequestFormWorker.Helper;

#endregion

namespace DALDATIX.UpdateRequestFormWorker
{
    public class ViewUpdateRequestForm : UpdateRequestBase
    {
        /// <summary>
        /// A separate worker is needed because this body has a different shape from
        /// UpdateRequestHelper.
        /// </summary>
        private readonly XMLWorker<ViewUpdateRequest> xmlWorker =
            new XMLWorker<ViewUpdateRequest>();

        /// <summary>
        /// Null until FillData deserializes successfully, and GetUpdateBtn does nothing while it is
        /// null.
        /// </summary>
        private ViewUpdateRequest _request;

        private Label lbDateRelease;
        private NullableDateTimePicker DateRelease;
        private ObjectListView Modules;
        private OLVColumn olvColumn1;
        private Label lbModules;
        private Button GetUpdateBtn;
        private System.ComponentModel.IContainer components = null;

        public ViewUpdateRequestForm(IDocument document)
            : base(document)
        {
            InitializeComponent();
        }


        #region Methods

        /// <summary>
        /// Replaces the base FillData without calling it. Any exception, including a null body or
        /// bad XML, is shown in a message box, and whatever was already filled stays filled.
        /// </summary>
        public override void FillData()
        {
            try
            {
                if (Document != null)
                {
                    _request = xmlWorker.FillClass(Document.Body);
                    if (_request.ModuleUsing != null)
                    {
                        // A null list is skipped, so the module list keeps its current contents.
                        Modules.SetObjects(_request.ModuleUsing);
                    }
                    this.RequestedVersion.Text = _request.UpdateVersion;
                    // The release date string is handed to the picker's Text as is, and the
                    // control interprets it.
                    DateRelease.Text = _request.ReleaseDate;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, GetMessage("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// FormFillComplete is raised even when serialization throws, and in that case Body still
        /// holds the previous XML.
        /// </summary>
        private void GetUpdateBtn_Click(object sender, EventArgs e)
        {
            if (_request != null)
            {
                // A new helper is created, so its identifier is generated when the serializer
                // reads it.
                var helper = new UpdateRequestHelper();
                helper.RequestedVersion = _request.UpdateVersion;
                try
                {
                    Document.Body = _xmlWorker.GetXML(helper);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
 
                InvokeFormFillComplete(
                    new FormFillCompleteEventHandlerArgs(FormWorkerInterfaces.Enums.Clicked.SearchActionList, Document));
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
        /// olvColumn1 binds to ModuleUsing.ModuleName through AspectName. A blank DateRelease shows
        /// NullValue, which is a single space.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewUpdateRequestForm));
            this.lbDateRelease = new System.Windows.Forms.Label();
            this.DateRelease = new DALDATIX.CustomControls.NullableDateTimePicker();
            this.Modules = new ObjectListViewComponent.ObjectListView();
            this.olvColumn1 = new ObjectListViewComponent.OLVColumn();
            this.lbModules = new System.Windows.Forms.Label();
            this.GetUpdateBtn = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.Modules)).BeginInit();
            this.SuspendLayout();
            resources.ApplyResources(this.RequestedVersion, "RequestedVersion");
            resources.ApplyResources(this.CancelBtn, "CancelBtn");
            resources.ApplyResources(this.lbRequestedVersion, "lbRequestedVersion");
            resources.ApplyResources(this.lbDateRelease, "lbDateRelease");
            this.lbDateRelease.Name = "lbDateRelease";
            resources.ApplyResources(this.DateRelease, "DateRelease");
            this.DateRelease.BackColor = System.Drawing.Color.FloralWhite;
            this.DateRelease.CalendarMonthBackground = System.Drawing.Color.FloralWhite;
            this.DateRelease.CalendarTitleForeColor = System.Drawing.Color.FloralWhite;
            this.DateRelease.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.DateRelease.Name = "DateRelease";
            this.DateRelease.NullValue = " ";
            this.DateRelease.Value = new System.DateTime(2009, 11, 19, 0, 0, 0, 0);
            this.Modules.AllColumns.Add(this.olvColumn1);
            resources.ApplyResources(this.Modules, "Modules");
            this.Modules.BackColor = System.Drawing.Color.FloralWhite;
            this.Modules.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvColumn1});
            this.Modules.Cursor = System.Windows.Forms.Cursors.Default;
            this.Modules.FullRowSelect = true;
            this.Modules.MultiSelect = false;
            this.Modules.Name = "Modules";
            this.Modules.ShowGroups = false;
            this.Modules.UseCompatibleStateImageBehavior = false;
            this.Modules.View = System.Windows.Forms.View.Details;
            this.olvColumn1.AspectName = "ModuleName";
            this.olvColumn1.FillsFreeSpace = true;
            this.olvColumn1.HeaderFont = null;
            resources.ApplyResources(this.olvColumn1, "olvColumn1");
            resources.ApplyResources(this.lbModules, "lbModules");
            this.lbModules.Name = "lbModules";
            resources.ApplyResources(this.GetUpdateBtn, "GetUpdateBtn");
            this.GetUpdateBtn.BackColor = System.Drawing.SystemColors.Control;
            this.GetUpdateBtn.Name = "GetUpdateBtn";
            this.GetUpdateBtn.UseVisualStyleBackColor = false;
            this.GetUpdateBtn.Click += new System.EventHandler(this.GetUpdateBtn_Click);
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.GetUpdateBtn);
            this.Controls.Add(this.lbModules);
            this.Controls.Add(this.DateRelease);
            this.Controls.Add(this.lbDateRelease);
            this.Controls.Add(this.Modules);
            this.Name = "ViewUpdateRequestForm";
            this.Controls.SetChildIndex(this.Modules, 0);
            this.Controls.SetChildIndex(this.CancelBtn, 0);
            this.Controls.SetChildIndex(this.lbDateRelease, 0);
            this.Controls.SetChildIndex(this.DateRelease, 0);
            this.Controls.SetChildIndex(this.lbModules, 0);
            this.Controls.SetChildIndex(this.lbRequestedVersion, 0);
            this.Controls.SetChildIndex(this.GetUpdateBtn, 0);
            this.Controls.SetChildIndex(this.RequestedVersion, 0);
            ((System.ComponentModel.ISupportInitialize)(this.Modules)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
