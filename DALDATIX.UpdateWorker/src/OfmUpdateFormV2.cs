/*
 * Edits an update package held as a list of modules, where each module has its own files and its
 * own language resources, and each resource has further files. The list views show the same
 * ModuleInfo and ModuleResource objects that `_modules` holds, so add and delete handlers change
 * the model and the view together. CanSave checks the version, copies the header fields and the
 * converted modules into `_helper`, and serializes them into `Document.Body`. The save, send and
 * training buttons then raise FormFillComplete with a Clicked value for the host to act on, and
 * FillData deserializes the body back. `Document` must be assigned before any save or load.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using ObjectListViewComponent;
using DALDATIX.FileWorker;
using DALDATIX.ResourceHandler;
using DALDATIX.CustomControls;
using DALDATIX.DataManager.Common.Enums;
using DALDATIX.DataManager.Common.Interfaces.Forms;
using DALDATIX.DataManager.Common.Interfaces.Objects;
using DALDATIX.FormWorkerInterfaces.Enums;
using DALDATIX.FormWorkerInterfaces.Helper;
using DALDATIX.FormWorkerInterfaces.Helper.XmlHelper;
using DALDATIX.FormWorkerInterfaces.Interfaces;
using DALDATIX.UpdateWorker.Helper;
using IDocument = DALDATIX.DataManager.Common.Interfaces.Objects.IDocument;

namespace DALDATIX.UpdateWorker
{
    public partial class OfmUpdateFormV2 : Form, ISDFOForm, IPermissionsForm
    {
        /// <summary>
        /// Language choices bound to ResourcesBox. FillData also reads it to restore display names
        /// for resources that were stored with only their code.
        /// </summary>
        private readonly List<ResourceInfo> _resourcesInfo = new List<ResourceInfo>();
        private readonly UpdateFileHelper _fileHelper = new UpdateFileHelper();
        /// <summary>
        /// Header fields plus converted module data, which together make up the serialized body.
        /// Only the parameterless constructor creates one; with the document constructor it stays
        /// null until FillData assigns it, so FillData has to run before CanSave.
        /// </summary>
        private UpdateHelper _helper;
        /// <summary>
        /// Editing model behind all four list views. FillData replaces the whole list, and the
        /// delete handlers find the selected module in it by reference.
        /// </summary>
        private List<ModuleInfo> _modules = new List<ModuleInfo>();
        /// <summary>
        /// True until a document gets an ID through the first Apply in SaveBtn_Click; decides
        /// between Apply and Save there, and blocks sending or installing.
        /// </summary>
        private bool _isNew;
        protected XMLWorker<UpdateHelper> XmlWorker = new XMLWorker<UpdateHelper>();

        public OfmUpdateFormV2()
        {
            InitializeComponent();
            _helper = new UpdateHelper();
            _isNew = true;
            Init();
        }

        public OfmUpdateFormV2(IDocument document)
        {
            InitializeComponent();
            Document = document;
            _isNew = false;
            Init();
        }

        private void Init()
        {
            FillResourcesBox();
        }

        public IDocument Document { get; set; }


        /// <summary>
        /// Binds by property name, so each entry shows Name and yields Value (the language code) as
        /// SelectedValue. The list is never cleared, so a second call would add the two entries
        /// again.
        /// </summary>
        private void FillResourcesBox()
        {
            ResourcesBox.DisplayMember = "Name";
            ResourcesBox.ValueMember = "Value";
            _resourcesInfo.Add(new ResourceInfo("Русский", "ru"));
            _resourcesInfo.Add(new ResourceInfo("Казахский", "kk"));
            ResourcesBox.DataSource = _resourcesInfo;
        }

        /// <summary>
        /// A module counts as a duplicate when its name equals ModuleBox.Text. The view is cleared
        /// and refilled from `_modules` instead of adding one row, which keeps its order equal to
        /// the list.
        /// </summary>
        private void AddModule_Click(object sender, EventArgs e)
        {
            if (ModuleBox.SelectedIndex != -1)
            {
                ModuleInfo info = _modules.Find(mod => mod.Name == ModuleBox.Text);
                if (info != null)
                {
                    ShowInformationMessage(SimpleResourceManager.Current.GetString("ModuleIsAlreadyAdded"));
                    return;
                }
                _modules.Add(new ModuleInfo(ModuleBox.Text));
                ModuleListView.ClearObjects();
                ModuleListView.AddObjects(_modules);
            }
            else
            {
                ShowInformationMessage(SimpleResourceManager.Current.GetString("ChooseModule"));
            }
        }

        private void AddResource_Click(object sender, EventArgs e)
        {
            // Both checks are needed, because SelectedValue can still be null while an index is
            // set during binding.
            if (ResourcesBox.SelectedIndex == -1 || ResourcesBox.SelectedValue == null)
            {
                ShowInformationMessage(SimpleResourceManager.Current.GetString("ChooseLanguageSupportAndRepeatOperation"));
                return;
            }
            if (ModuleListView.SelectedObject != null)
            {
                var info = (ModuleInfo)ModuleListView.SelectedObject;
                // Duplicates are found by language code, not by display name.
                ModuleResource resource = info.Resources.Find(r => r.Value == ResourcesBox.SelectedValue.ToString());

                if (resource != null)
                {
                    ShowInformationMessage(SimpleResourceManager.Current.GetString("LanguageSupportAlreadyAdded"));
                    return;
                }
                info.Resources.Add(new ModuleResource(ResourcesBox.Text, ResourcesBox.SelectedValue.ToString()));
                ModuleResourcesList.ClearObjects();
                ModuleResourcesList.AddObjects(info.Resources);
            }
            else
            {
                ShowInformationMessage(SimpleResourceManager.Current.GetString("ChooseModule"));
            }
        }

        /// <summary>
        /// Adds the files chosen through `_fileHelper` to the selected module, skipping any whose
        /// Hash already exists in that module.
        /// </summary>
        private void AddModuleFiles_Click(object sender, EventArgs e)
        {
            if (ModuleListView.SelectedObject == null)
            {
                ShowInformationMessage(SimpleResourceManager.Current.GetString("ChooseModuleAndRepeatOperation"));
                return;
            }
            var info = (ModuleInfo)ModuleListView.SelectedObject;
            List<ModuleFileInfo> list;
            try
            {
                // The module named "DB" gets a file filter taken from the resources; every other
                // module calls LoadFiles with no filter.
                list = info.Name.Equals("DB")
                           ? _fileHelper.LoadFiles(SimpleResourceManager.Current.GetString("SqlTextFiles"))
                           : _fileHelper.LoadFiles();
            }
            catch (Exception ex)
            {
                ShowErrorMessage(ex.Message);
                return;
            }

            // The duplicate message appears only when exactly one file was chosen. With several,
            // duplicates are skipped silently, so choosing three files where one is present adds
            // two with no message. An empty result leaves the list unchanged and refreshes the
            // view.
            foreach (ModuleFileInfo fileInfo in list)
            {
                ModuleFileInfo item = info.FileInfo.Find(f => f.Hash == fileInfo.Hash);
                if (item == null)
                {
                    info.FileInfo.Add(fileInfo);
                }
                else
                    if (list.Count == 1)
                {
                    ShowInformationMessage(SimpleResourceManager.Current.GetString("FileIsAlreadyAdded"));
                    return;
                }
            }
            ModuleFileList.ClearObjects();
            ModuleFileList.AddObjects(info.FileInfo);
        }

        /// <summary>
        /// Same flow as AddModuleFiles, but files go to the selected language resource, with no
        /// filter and no special case for "DB".
        /// </summary>
        private void AddResourceFiles_Click(object sender, EventArgs e)
        {
            if (ModuleResourcesList.SelectedObject == null)
            {
                ShowInformationMessage(SimpleResourceManager.Current.GetString("ChooseLanguageSupport"));
                return;
            }

            var res = (ModuleResource)ModuleResourcesList.SelectedObject;
            List<ModuleFileInfo> list;
            try
            {
                list = _fileHelper.LoadFiles();
            }
            catch (Exception ex)
            {
                ShowErrorMessage(ex.Message);
                return;
            }

            foreach (ModuleFileInfo fileInfo in list)
            {
                ModuleFileInfo item = res.FileInfo.Find(f => f.Hash == fileInfo.Hash);
                if (item == null)
                {
                    res.FileInfo.Add(fileInfo);
                }

                else if (list.Count == 1)
                {
                    ShowInformationMessage(SimpleResourceManager.Current.GetString("FileIsAlreadyAdded"));
                    return;
                }
            }

            ResourcesFileList.ClearObjects();
            ResourcesFileList.AddObjects(res.FileInfo);
        }

        /// <summary>
        /// Switches the lower panes to the newly selected module and enables or disables the
        /// resource controls.
        /// </summary>
        private void ModuleListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ModuleListView.SelectedObject != null)
            {
                var info = (ModuleInfo)ModuleListView.SelectedObject;
                // A "DB" module cannot take language resources, so every resource control is
                // disabled while it is selected.
                if (info.Name.Equals("DB"))
                {
                    if (ResourcesBox.Enabled) ResourcesBox.Enabled = false;
                    if (AddResource.Enabled) AddResource.Enabled = false;
                    if (DelResource.Enabled) DelResource.Enabled = false;
                    if (AddResourceFiles.Enabled) AddResourceFiles.Enabled = false;
                    if (DelResourceFiles.Enabled) DelResourceFiles.Enabled = false;
                }
                else
                {
                    if (!ResourcesBox.Enabled) ResourcesBox.Enabled = true;
                    if (!AddResource.Enabled) AddResource.Enabled = true;
                    if (!DelResource.Enabled) DelResource.Enabled = true;
                    if (!AddResourceFiles.Enabled) AddResourceFiles.Enabled = true;
                    if (!DelResourceFiles.Enabled) DelResourceFiles.Enabled = true;
                }
                ModuleFileList.ClearObjects();
                ModuleFileList.AddObjects(info.FileInfo);
                // The resource file pane is cleared because no resource of the new module is
                // selected yet; it is filled again by ModuleResourcesList_SelectedIndexChanged.
                ResourcesFileList.ClearObjects();

                ModuleResourcesList.ClearObjects();
                ModuleResourcesList.AddObjects(info.Resources);
            }
        }

        /// <summary>
        /// Deselection leaves the pane as it is; only a new selection refills it.
        /// </summary>
        private void ModuleResourcesList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ModuleResourcesList.SelectedObject != null)
            {
                var res = (ModuleResource)ModuleResourcesList.SelectedObject;
                ResourcesFileList.ClearObjects();
                ResourcesFileList.AddObjects(res.FileInfo);
            }
        }

        /// <summary>
        /// Static so the derived forms and the handlers share one message style; the caption comes
        /// from the resource manager.
        /// </summary>
        protected static void ShowInformationMessage(string message)
        {
            MessageBox.Show(message, SimpleResourceManager.Current.GetString("Information"), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        protected static void ShowErrorMessage(string message)
        {
            MessageBox.Show(message, SimpleResourceManager.Current.GetString("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }


        public void SetPermissions(ModuleRole role, string moduleName)
        {
        }

        #region Implementation of IButtonHandler

        /// <summary>
        /// Backing delegate for FormFillComplete, read by InvokeFormFillComplete.
        /// </summary>
        private FormFillCompleteEventHandler _formFillComplete;

		public event FormFillCompleteEventHandler FormFillComplete
        {
            // Lock-free add: builds the combined delegate from a snapshot and stores it only if
            // the field still holds that snapshot. If another thread changed it in between,
            // CompareExchange returns the newer value and the loop retries with it.
            add
            {
                FormFillCompleteEventHandler eventHandler = _formFillComplete;
                FormFillCompleteEventHandler current;
                do
                {
                    current = eventHandler;
                    FormFillCompleteEventHandler updated = (FormFillCompleteEventHandler)Delegate.Combine(current, value);
                    eventHandler = Interlocked.CompareExchange(ref _formFillComplete, updated, current);
                }

                while (eventHandler != current);
            }

            // Same retry loop as add, using Delegate.Remove; removing a handler that is not
            // present leaves the delegate unchanged and ends the loop.
            remove
            {
                FormFillCompleteEventHandler eventHandler = _formFillComplete;
                FormFillCompleteEventHandler current;
                do
                {
                    current = eventHandler;
                    FormFillCompleteEventHandler updated = (FormFillCompleteEventHandler)Delegate.Remove(current, value);
                    eventHandler = Interlocked.CompareExchange(ref _formFillComplete, updated, current);
                }

                while (eventHandler != current);
            }
        }

        /// <summary>
        /// Copies the field to a local first, so a handler removed on another thread between the
        /// null check and the call cannot null it mid-invocation.
        /// </summary>
        protected virtual void InvokeFormFillComplete(FormFillCompleteEventHandlerArgs args)
        {
            var eventHandler = _formFillComplete;
            if (eventHandler != null)
            {
                eventHandler(this, args);
            }
        }
        #endregion

        /// <summary>
        /// Deletes the selected module and clears all three dependent panes, since they only ever
        /// show that module's data.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (ModuleListView.SelectedObject != null)
            {
                var info = (ModuleInfo)ModuleListView.SelectedObject;
                if (_modules.Contains(info))
                {
                    _modules.Remove(info);
                }
                ModuleListView.RemoveObject(info);
                ModuleResourcesList.ClearObjects();
                ModuleFileList.ClearObjects();
                ResourcesFileList.ClearObjects();
                return;
            }
            // A click with nothing selected shows a hint only if there are modules to choose from;
            // on an empty list it does nothing.
            if (ModuleListView.Items.Count > 0)
            {
                ShowInformationMessage(SimpleResourceManager.Current.GetString("ChooseFile"));
            }
        }

        /// <summary>
        /// Deletes the selected language resource from the selected module, looking the module up
        /// in `_modules` by reference.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            if (ModuleListView.SelectedObject != null && ModuleResourcesList.SelectedObject != null)
            {
                var res = (ModuleResource)ModuleResourcesList.SelectedObject;
                ModuleInfo info = _modules.Find(m => m == ModuleListView.SelectedObject);
                if (info != null)
                {
                    if (info.Resources.Contains(res)) info.Resources.Remove(res);
                }
                ModuleResourcesList.RemoveObject(res);
                ResourcesFileList.ClearObjects();
                return;
            }
            if (ModuleResourcesList.Items.Count > 0)
            {
                ShowInformationMessage(SimpleResourceManager.Current.GetString("ChooseLanguageSupport"));
            }
        }

        /// <summary>
        /// Deletes the selected file from the selected module; the view row is removed even if the
        /// module is not found in `_modules`.
        /// </summary>
        private void DelFile_Click(object sender, EventArgs e)
        {
            if (ModuleListView.SelectedObject != null && ModuleFileList.SelectedObject != null)
            {
                var file = (ModuleFileInfo)ModuleFileList.SelectedObject;
                ModuleInfo info = _modules.Find(m => m == ModuleListView.SelectedObject);
                if (info != null)
                {
                    if (info.FileInfo.Contains(file)) info.FileInfo.Remove(file);
                }
                ModuleFileList.RemoveObject(file);
                return;
            }
            if (ModuleFileList.Items.Count > 0)
            {
                ShowInformationMessage(SimpleResourceManager.Current.GetString("ChooseFileToDelete"));
            }
        }

        /// <summary>
        /// Deletes the selected file from the selected resource of the selected module; all three
        /// selections are required.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            if (ModuleListView.SelectedObject != null && ModuleResourcesList.SelectedObject != null && ResourcesFileList.SelectedObject != null)
            {
                var file = (ModuleFileInfo)ResourcesFileList.SelectedObject;
                ModuleInfo info = _modules.Find(m => m == ModuleListView.SelectedObject);
                if (info != null)
                {
                    ModuleResource res = info.Resources.Find(r => r == ModuleResourcesList.SelectedObject);
                    if (res != null)
                    {
                        if (res.FileInfo.Contains(file)) res.FileInfo.Remove(file);
                    }
                }
                ResourcesFileList.RemoveObject(file);

                return;
            }
            if (ResourcesFileList.Items.Count > 0)
            {
                ShowInformationMessage(SimpleResourceManager.Current.GetString("ChooseFileToDelete"));
            }
        }

        /// <summary>
        /// Validates the version, then rebuilds `Document.Body` from the form. It returns false
        /// after showing a message when a check or the serialization fails, so every caller can
        /// simply stop.
        /// </summary>
        private bool CanSave()
        {
            if (String.IsNullOrEmpty(UpdateVersion.Text))
            {
                ShowInformationMessage(SimpleResourceManager.Current.GetString("VersionNotFilled"));
                return false;
            }
            int verCount = UpdateVersion.Text.Split(new[] { "." }, StringSplitOptions.None).Length;
            if (verCount != 5)
            {
                ShowInformationMessage(SimpleResourceManager.Current.GetString("WrongVersionFormat"));
                return false;
            }

            try
            {
                _helper.UpdateVersion = UpdateVersion.Text;
                _helper.ReleaseDate = ReleaseDate.Value;
                _helper.Description = Description.Text;
                var moduleHelper = new ModuleHelper();
                var info = moduleHelper.Convert(_modules);
                _helper.Informations = info;
                // FilesCount is the number of entries ModuleHelper.Convert produced, not a recount
                // of files.
                _helper.FilesCount = info.Count;
                Document.Body = XmlWorker.GetXML(_helper);
            }
            catch (Exception ex)
            {
                ShowErrorMessage(ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// A new document with ID 0 is sent as Apply, and `_isNew` is cleared only if a handler has
        /// given it an ID by the time the event returns. Otherwise the next click tries Apply
        /// again. Every later save is sent as Save.
        /// </summary>
        private void SaveBtn_Click(object sender, EventArgs e)
        {
            if (CanSave())
            {
                if (_isNew && Document.Header.ID == 0)
                {
                    InvokeFormFillComplete(new FormFillCompleteEventHandlerArgs(Clicked.Apply, Document));
                    if (Document.Header.ID != 0L)
                    {
                        _isNew = false;
                    }
                    return;
                }

                InvokeFormFillComplete(new FormFillCompleteEventHandlerArgs(Clicked.Save, Document));
            }
        }

        /// <summary>
        /// Does nothing without a Document. Otherwise it deserializes the body into `_helper`,
        /// rebuilds `_modules`, and writes the header fields back to the controls.
        /// </summary>
        public virtual void FillData()
        {
            if (Document == null)
            {
                return;
            }

            try
            {
                _helper = XmlWorker.FillClass(Document.Body);
                var moduleHelper = new ModuleHelper();
                _modules = moduleHelper.Convert(_helper.Informations);
                foreach (var moduleInfo in _modules)
                {
                    foreach (var moduleResource in moduleInfo.Resources)
                    {
                        // Resources stored without a name get the display name whose code matches
                        // in `_resourcesInfo`; an unknown code keeps the empty name.
                        if (string.IsNullOrEmpty(moduleResource.Name))
                        {
                            foreach (var resInfo in _resourcesInfo)
                            {
                                if (resInfo.Value.Equals(moduleResource.Value))
                                {
                                    moduleResource.Name = resInfo.Name;
                                    break;
                                }
                            }
                        }
                    }
                }
                ModuleListView.ClearObjects();
                ModuleListView.AddObjects(_modules);
                UpdateVersion.Text = _helper.UpdateVersion;
                // A missing release date leaves the picker's current value in place instead of
                // clearing it.
                if (_helper.ReleaseDate.HasValue)
                {
                    ReleaseDate.Value = _helper.ReleaseDate.Value;
                }
                Description.Text = _helper.Description;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, SimpleResourceManager.Current.GetString("Error"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void CancelBtn_Click(object sender, EventArgs e)
        {
            Close();	//Close form and perform all cleanup operations
        }

        /// <summary>
        /// Requires a valid form and a saved document. Answering Yes raises Save first; Update is
        /// raised in either case, so No sends without saving.
        /// </summary>
        private void SendBtn_Click(object sender, EventArgs e)
        {
            if (!CanSave())
            {
                return;
            }

            if (_isNew && Document.Header.ID == 0)
            {
                ShowInformationMessage(SimpleResourceManager.Current.GetString("DocumentNotSavedSaveIt"));
                return;
            }

            if (MessageBox.Show(SimpleResourceManager.Current.GetString("SaveUpdateBeforeSend"), SimpleResourceManager.Current.GetString("Warning"), MessageBoxButtons.YesNo, MessageBoxIcon.Information) ==
                DialogResult.Yes)
            {
                InvokeFormFillComplete(new FormFillCompleteEventHandlerArgs(Clicked.Save, Document));
            }
            InvokeFormFillComplete(new FormFillCompleteEventHandlerArgs(Clicked.Update, Document));
        }

        /// <summary>
        /// Replaces the body with the chosen XML file and reloads the form from it. A cancelled
        /// dialog changes nothing.
        /// </summary>
        private void LoadFromXml_Click(object sender, EventArgs e)
        {
            string res;
            if (
                FileWorker.FileWorker.TrySelectOpenFileDialog(SimpleResourceManager.Current.GetString("ChooseFile"), SimpleResourceManager.Current.GetString("XmlFiles"), out res))
            {
                Document.Body.Load(res);
                FillData();
            }
        }

        private void SaveToXml_Click(object sender, EventArgs e)
        {
            if (!CanSave())
            {
                return;
            }

            // Proposes a unique default name: the GUID in "D" format (36 characters with hyphens),
            // upper-cased, between "update." and ".xml".
            string path = @"update." + Guid.NewGuid().ToString("D").ToUpper() + ".xml";
            string res;
            // CanSave has already rebuilt the body, so the file gets the form's current contents
            // even if the document itself is never saved.
            if (FileWorker.FileWorker.TrySelectSaveFileDialog(path, SimpleResourceManager.Current.GetString("ChoosePathToSaveFile"), SimpleResourceManager.Current.GetString("XmlFiles"), out res))
            {
                Document.Body.Save(res);
            }
        }

        /// <summary>
        /// Same checks and prompt as SendBtn_Click, but the final event carries TrainingUpdate
        /// instead of Update.
        /// </summary>
        private void TrainingUpdateBtn_Click(object sender, EventArgs e)
        {
            if (!CanSave())
            {
                return;
            }

            if (_isNew && Document.Header.ID == 0)
            {
                ShowInformationMessage(SimpleResourceManager.Current.GetString("DocumentNotSavedSaveIt"));
                return;
            }

            if (MessageBox.Show(SimpleResourceManager.Current.GetString("SaveUpdateBeforeInstall"), SimpleResourceManager.Current.GetString("Warning"), MessageBoxButtons.YesNo, MessageBoxIcon.Information) ==
                DialogResult.Yes)
            {
                InvokeFormFillComplete(new FormFillCompleteEventHandlerArgs(Clicked.Save, Document));
            }
            InvokeFormFillComplete(new FormFillCompleteEventHandlerArgs(Clicked.TrainingUpdate, Document));
        }

        /// <summary>
        /// F1 and the help button both open the same topic through RunHelp.
        /// </summary>
        private void OfmUpdateFormV2_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            RunHelp();
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            RunHelp();
        }

        /// <summary>
        /// Picks the help file from the running product's name and opens the same topic in each;
        /// any other product name opens nothing.
        /// </summary>
        private void RunHelp()
        {
            switch (Application.ProductName)
            {
                case "SFM.AdminARM":
                    Help.ShowHelp(this, @"help\sfmadminhelp.chm", HelpNavigator.Topic, "0304_Work_with_updates.htm");
                    break;
                case "SFM.ClientARM":
                    Help.ShowHelp(this, @"help\sfmclienthelp.chm", HelpNavigator.Topic, "0304_Work_with_updates.htm");
                    break;
                case "OFM.AdminARM":
                    Help.ShowHelp(this, @"help\kfmadminhelp.chm", HelpNavigator.Topic, "0304_Work_with_updates.htm");
                    break;
                case "OFM.ClientARM":
                    Help.ShowHelp(this, @"help\kfmclienthelp.chm", HelpNavigator.Topic, "0304_Work_with_updates.htm");
                    break;
                default:
                    break;
            }
        }

        #region Implementation of ISDFOForm

        /// <summary>
        /// Explicit implementation that lets callers holding ISDFOForm reach Form.Show through
        /// base.
        /// </summary>
        void ISDFOForm.Show()
        {
            base.Show();
        }

        void ISDFOForm.Close()
        {
            Close();
        }

        /// <summary>
        /// Passes straight through to the form's own MdiParent.
        /// </summary>
        Form ISDFOForm.MdiParent
        {
            get { return MdiParent; }
            set { MdiParent = value; }
        }

        #endregion

        #region Implementation of IPermissionsForm

        /// <summary>
        /// Exposes Control.IsDisposed through the interface, so a holder can tell whether the form
        /// has already been closed and disposed.
        /// </summary>
        bool IPermissionsForm.IsDisposed
        {
            get { return IsDisposed; }
        }

        #endregion
    }
}
