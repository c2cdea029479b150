/*
 * Builds a form that lists the distinct modules used by the update entries from `_helper`, and
 * shows a red label when one of them is "DB". The training-update button loads each entry's body,
 * attaches it as a file to every listed module that entry uses, and raises `ModulesTrainingUpdate`
 * with the modules, version and release date. A context menu appears only for file entries that
 * use the DB module. Its item loads the entry's body into a document from `EmptyDocumentGetter`
 * and passes it on through `InvokeFormFillComplete`.
 */
using System;
using System.Windows.Forms;
using DALDATIX.DataManager.Common.Interfaces.Objects;
using DALDATIX.ResourceHandler;
using DALDATIX.UpdateWorker.Base;
using DALDATIX.UpdateWorker.Delegates;

namespace DALDATIX.UpdateWorker
{
    using System.Collections.Generic;
    using FormWorkerInterfaces.Helper;
    using FormWorkerInterfaces.Interfaces;
    using FormWorkerInterfaces.Objects;
    using global::DALDATIX.UpdateWorker.Helper;

    public partial class SFMUpdateForm : BaseUpdateForm, ISfmUpdateForm
    {
        /// <summary>
        /// Holds one entry per module name, filled in `OnShown`. The button handler only attaches
        /// files to modules found here, and the list is never cleared, so later clicks reuse the
        /// same entries.
        /// </summary>
        private readonly List<SfmUpdateModuleInfo> _modulesUpdate = new List<SfmUpdateModuleInfo>();

        public SFMUpdateForm()
        {
            InitializeComponent();
        }

        public SFMUpdateForm(IDocument document)
            :base(document)
        {
            InitializeComponent();
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // This runs on every show, but names already in the list are skipped, so showing the
            // form again adds no duplicate rows.
            FillUpdateModules();
        }

        #region Properties
        public SfmUpdateFormEmptyDocumentGetter EmptyDocumentGetter { get; set; }
        #endregion

        #region  Private Methods
        private void FillUpdateModules()
        {
            if (_helper != null)
            {
                foreach (UpdateInformation info in _helper.Informations)
                {
                    foreach (ModuleUsing module in info.ModuleUsing)
                    {
                        ModuleUsing tempModule = module;
                        // Deduplicates by module name: two entries that both use "DB" give one
                        // row.
                        SfmUpdateModuleInfo sfmUpdateModuleInfo = _modulesUpdate.Find(
                            i => i.ModuleName == tempModule.ModuleName);
                        if (sfmUpdateModuleInfo == null)
                        {
                            // The label is only ever made visible here, never hidden, and only
                            // when the DB row is first added.
                            if (module.ModuleName == "DB")
                                IsHaveScript.Visible = true;
                            _modulesUpdate.Add(new SfmUpdateModuleInfo
                                                   {
                                                       ModuleName = module.ModuleName
                                                   });
                        }
                    }
                }
                // If `_helper` has no entries, this binds an empty list.
                UpdateModules.SetObjects(_modulesUpdate);
            }
        }

        #endregion Private Methods

        #region Events Invoker
        private void TrainingUpdateBtn_Click(object sender, EventArgs e)
        {
            if (_helper != null)
            {
                UpdateFileHelper loader = new UpdateFileHelper();
                foreach (UpdateInformation info in _helper.Informations)
                {
                    foreach (ModuleUsing module in info.ModuleUsing)
                    {
                        SfmUpdateModuleInfo sfmUpdateModuleInfo = _modulesUpdate.Find(i => i.ModuleName == module.ModuleName);
                        if (sfmUpdateModuleInfo != null)
                        {
                            List<UpdateFile> updateFiles = sfmUpdateModuleInfo.UpdateFiles;
                            // Files are deduplicated by name within each module. An entry used by
                            // two modules is loaded once per module, because the check is per
                            // module. If `LoadBody` returns false, the file is skipped with no
                            // message.
                            UpdateFile updateFile = updateFiles.Find(f => f.Name == info.FileName);
                            if (updateFile == null)
                            {
                                if (loader.LoadBody(info))
                                    sfmUpdateModuleInfo.UpdateFiles.Add(new UpdateFile
                                                                            {
                                                                                Name = info.FileName,
                                                                                Body = info.Body
                                                                            });
                            }
                        }
                    }
                }
                // The subscriber receives the same `_modulesUpdate` instance, so changes it makes
                // are seen by later clicks.
                InvokeModulesTrainingUpdate(new UpdateFormEventArgs(_modulesUpdate, _helper.UpdateVersion, _helper.ReleaseDate));
            }
        }

        public event SfmUpdateFormEventHandler ModulesTrainingUpdate;
        private void InvokeModulesTrainingUpdate(UpdateFormEventArgs args)
        {
            // The handler is copied to a local first, so an unsubscribe between the null check and
            // the call cannot leave it null.
            SfmUpdateFormEventHandler modulesTrainingUpdate = ModulesTrainingUpdate;
            if (modulesTrainingUpdate != null) modulesTrainingUpdate(this, args);
        }
        #endregion

        protected override void FileListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            base.FileListView_SelectedIndexChanged(sender, e);
            // The menu is attached only when the selected entry uses "DB", and the menu's `Tag`
            // keeps that module. The designer attaches the menu at start-up, so it is present
            // before any selection is made.
            if (FileListView.SelectedObject!=null)
            {
                ModuleUsing db = ((UpdateInformation) FileListView.SelectedObject).ModuleUsing.Find(
                    m => m.ModuleName == "DB");
                if(db!=null)
                {
                    FileListView.ContextMenuStrip = contextMenuStrip1;
                    contextMenuStrip1.Tag = db;
                } else if (FileListView.ContextMenuStrip!=null)
                {
                    FileListView.ContextMenuStrip = null;
                }
            }
            else if (FileListView.ContextMenuStrip!=null)
            {
                FileListView.ContextMenuStrip = null;
            }
        }

        private void скачатьФайлToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (FileListView.SelectedObject != null)
            {
                UpdateInformation updateInformation = (UpdateInformation)FileListView.SelectedObject;
                try
                {
                    // If `EmptyDocumentGetter` is unset, calling it throws. The catch below then
                    // reports that as a message box.
                    IDocument document = EmptyDocumentGetter();
                    UpdateFileHelper helper = new UpdateFileHelper();
                    if (helper.LoadBody(updateInformation))
                    {
                        // The body is decoded with the system's default encoding. If loading
                        // fails, the document is still sent, without `HtmlContent` set.
                        document.HtmlContent = System.Text.Encoding.Default.GetString(updateInformation.Body);
                    }
                    InvokeFormFillComplete(new FormFillCompleteEventHandlerArgs(FormWorkerInterfaces.Enums.Clicked.SfmDetail,
                                                                            document));
                }
                catch (Exception exception)
                {
                    // Every exception from loading or sending ends here and is shown with the
                    // localized "Error" caption.
                    MessageBox.Show(exception.Message, SimpleResourceManager.Current.GetString("Error"),
                                MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
        }
    }
}
