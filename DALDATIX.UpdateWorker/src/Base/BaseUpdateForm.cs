/*
 * Shows the contents of an update document. FillData deserializes Document.Body through _xmlWorker
 * into an UpdateHelper and fills the file list, file count, version and release date. Picking a
 * file then shows its name, its comment and the modules that use it. The parameterless constructor
 * starts with an empty helper and _isNew set, while the document constructor leaves _helper null
 * until FillData succeeds. The Cancel button raises FormFillComplete, and closing drops the helper
 * and the worker.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using ObjectListViewComponent;
using DALDATIX.DataManager.Common.Enums;
using DALDATIX.DataManager.Common.Interfaces.Forms;
using DALDATIX.DataManager.Common.Interfaces.Managers;
using DALDATIX.DataManager.Common.Interfaces.Objects;
using DALDATIX.FormWorkerInterfaces.Enums;
using DALDATIX.FormWorkerInterfaces.Helper;
using DALDATIX.FormWorkerInterfaces.Interfaces;
using DALDATIX.ResourceHandler;
using DALDATIX.UpdateWorker.Helper;
using DALDATIX.FormWorkerInterfaces.Helper.XmlHelper;

namespace DALDATIX.UpdateWorker.Base
{
    public partial class BaseUpdateForm : Form,
                                          ISDFOForm,
                                          IPermissionsForm
    {
        protected XMLWorker<UpdateHelper> _xmlWorker = new XMLWorker<UpdateHelper>();
        protected UpdateHelper _helper;
        protected Boolean _isNew;

        public BaseUpdateForm()
        {
            InitializeComponent();
            _isNew = true;
            _helper = new UpdateHelper();
        }

        public BaseUpdateForm(IDocument document)
        {
            InitializeComponent();
            Document = document;
            _isNew = false;
        }

        public IDocument Document { get; set; }

        public virtual void FillData()
        {
            // With no document there is nothing to deserialize, so the controls keep their current
            // values.
            if (Document == null)
            {
                return;
            }

            try
            {
                _helper = _xmlWorker.FillClass(Document.Body);
            }
            catch (Exception ex)
            {
                // A body that fails to deserialize is reported to the user, and _helper and every
                // control keep their previous state.
                MessageBox.Show(ex.Message,
                                SimpleResourceManager.Current.GetString("Error"),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk);
                return;
            }

            FileListView.ClearObjects();
            FileListView.AddObjects(_helper.Informations);
            CountFiles.Text = _helper.FilesCount.ToString();
            UpdateVersion.Text = _helper.UpdateVersion;
            // A null release date leaves the picker showing whatever value it already had.
            if (_helper.ReleaseDate != null)
            {
                ReleaseDate.Value = _helper.ReleaseDate.Value;
            }
        }

        protected virtual void FillModuleListView()
        {
            if (FileListView.SelectedObject != null)
            {
                ModuleListView.ClearObjects();
                ModuleListView.AddObjects(((UpdateInformation)FileListView.SelectedObject).ModuleUsing);
            }
        }
        #region Events

        public event FormFillCompleteEventHandler FormFillComplete;

        protected virtual void InvokeFormFillComplete(FormFillCompleteEventHandlerArgs args)
        {
            // Copying the delegate to a local first stops a subscriber removed after the null
            // check from causing a null call.
            FormFillCompleteEventHandler handler = FormFillComplete;
            if (handler != null)
            {
                handler(this, args);
            }
        }

        private void Closebtn_Click(object sender, EventArgs e)
        {
            // The cancel button reports Clicked.Ok, and nothing here closes the form.
            InvokeFormFillComplete(new FormFillCompleteEventHandlerArgs(Clicked.Ok));
        }


        #endregion

        #region EventHandlers

        protected virtual void FileListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Matches the selected row back to its entry in _helper.Informations. With no
            // selection or no match, the module list is only cleared, and the file name and
            // comment boxes keep their old text.
            UpdateInformation updateInfo = _helper.Informations.Find(delegate(UpdateInformation info) { return info == (UpdateInformation)FileListView.SelectedObject; });
            ModuleListView.ClearObjects();
            if (updateInfo != null)
            {
                FileName.Text = updateInfo.FileName;
                Comment.Text = updateInfo.Comment;
                ModuleListView.SetObjects(updateInfo.ModuleUsing);
            }
        }

        private void BaseUpdateForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Drops the parsed data and the worker, then forces a full collection and waits for
            // finalizers before the form finishes closing.
            if (_helper != null)
            {
                _helper = null;
            }

            if (_xmlWorker != null)
            {
                _xmlWorker = null;
            }

            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        #endregion

        public void SetPermissions(ModuleRole role, String moduleName)
        {
        }
    }
}
