/*
 * Builds an update package description: a list of files, each with a comment and a set of module
 * names, kept in the inherited _helper.Informations and mirrored in FileListView and
 * ModuleListView. Browsing loads one pending file into _information, and adding it moves that
 * object into both the helper list and the view. Selecting a file in the view shows its fields and
 * modules, and the module buttons edit that file's module list. Save and Send both run CanSave
 * first, which copies the header fields into _helper and serializes it into Document.Body. They
 * then raise FormFillComplete with a Clicked value, and Send also requires that the document
 * already has a non-zero ID.
 */
using System;
using System.Windows.Forms;
using DALDATIX.DataManager.Common.Interfaces.Objects;
using DALDATIX.FormWorkerInterfaces.Enums;
using DALDATIX.FormWorkerInterfaces.Helper;
using DALDATIX.ResourceHandler;
using DALDATIX.UpdateWorker.Base;
using DALDATIX.UpdateWorker.Helper;


namespace DALDATIX.UpdateWorker
{
    public class UpdateOFMForm : BaseUpdateForm
    {
        public UpdateOFMForm()
        {
            InitializeComponent();     
        }

        public UpdateOFMForm(IDocument document)
            : base(document)
        {
            InitializeComponent();
        }
        
        
        /// <summary>
        /// Source of UpdateInformation objects via LoadFile; set to null when the form closes.
        /// </summary>
        private UpdateFileHelper _updateFileHelper = new UpdateFileHelper();
        /// <summary>
        /// A file that has been loaded but not yet added; AddFileBtn_Click resets it to null, so
        /// each loaded object is added at most once.
        /// </summary>
        private UpdateInformation _information;

        private System.ComponentModel.IContainer components;
        private Button FileBrowserbtn;
        private Button AddFileBtn;
        private Button DelFilebtn;
        private ComboBox ModuleList;
        private Button AddModuleBtn;
        private Button DelModuleBtn;
        private Button SaveBtn;
        private Button SendBtn;
        private Button buttonComentSet;
        
        protected static void ShowInformationMessage(string message)
        {
            MessageBox.Show(message, SimpleResourceManager.Current.GetString("Information"), 
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        protected static void ShowErrorMessage(string message)
        {
            MessageBox.Show(message, SimpleResourceManager.Current.GetString("Error"),
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// If LoadFile throws, _information keeps its earlier value, so a previously loaded, not
        /// yet added file is shown again. If LoadFile returns null, the fields are left unchanged.
        /// </summary>
        private void FileBrowserbtn_Click(object sender, EventArgs e)
        {
            try
            {
                _information = _updateFileHelper.LoadFile();
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            if (_information != null)
            {
                FileName.Text = _information.FileName;
                Comment.Clear();
            }
        }
        
        /// <summary>
        /// The comment is read from the text box at the moment of adding; later edits go through
        /// buttonComentSet_Click.
        /// </summary>
        private void AddFileBtn_Click(object sender, EventArgs e)
        {
            if (_information == null)
            {
                ShowInformationMessage(SimpleResourceManager.Current.GetString("ChooseFile"));
                return;
            }
            _information.Comment = Comment.Text;
            _helper.Informations.Add(_information);
            FileListView.AddObject(_information);
            FileListView.Focus();      
            // The last item is taken to be the object just added, and it is focused and selected
            // so its details show at once.
            FileListView.Items[FileListView.Items.Count - 1].Focused = true;
            FileListView.SelectedItem = FileListView.Items[FileListView.Items.Count - 1];
            _information = null;
            // CountFiles is later parsed by CanSave as the file count, so it must stay numeric.
            CountFiles.Text = FileListView.Items.Count.ToString();
        }

        /// <summary>
        /// Removes the selected file from both the helper list and the view. With nothing selected,
        /// a hint is shown only when the list is non-empty; an empty list stays silent.
        /// </summary>
        private void DelFilebtn_Click(object sender, EventArgs e)
        {
            if (FileListView.SelectedObject != null)
            {
                if (_helper.Informations.Contains((UpdateInformation)FileListView.SelectedObject))
                {
                    _helper.Informations.Remove((UpdateInformation)FileListView.SelectedObject);
                }
                FileListView.RemoveObject(FileListView.SelectedObject);
                FileName.Clear();
                Comment.Clear();
                CountFiles.Text = FileListView.Items.Count.ToString();
            }
            else
            {
                if (FileListView.Items.Count > 0)
                {
                    ShowInformationMessage(SimpleResourceManager.Current.GetString("ChooseFile"));
                }
            }
        }

        

        /// <summary>
        /// The selected file is matched by reference in _helper.Informations. A module name already
        /// on that file is rejected, and the module view is rebuilt from the whole list. With no
        /// file selected nothing happens.
        /// </summary>
        private void AddModuleBtn_Click(object sender, EventArgs e)
        {
            if (ModuleList.SelectedIndex != -1)
            {
                if (FileListView.SelectedObject != null)
                {
                    UpdateInformation information = _helper.Informations
                        .Find(info => info == (UpdateInformation)FileListView.SelectedObject);
                    if (information != null)
                    {
                        ModuleUsing module = information.ModuleUsing.Find(mod => mod.ModuleName == ModuleList.Text);
                        if (module != null)
                        {
                            ShowInformationMessage(SimpleResourceManager.Current.GetString("ModuleAlreadyAddedToFile"));
                            return;
                        }

                        information.ModuleUsing.Add(new ModuleUsing {ModuleName = ModuleList.Text});
                        ModuleListView.ClearObjects();
                        ModuleListView.AddObjects(information.ModuleUsing);
                    }
                }
            }
            else
            {
                ShowInformationMessage(SimpleResourceManager.Current.GetString("ChooseModule"));
            }
        }

        /// <summary>
        /// Runs on both selection and deselection. The module view is always cleared first, and
        /// when nothing matches, FileName and Comment keep their previous text.
        /// </summary>
        private void FileListView_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            UpdateInformation information = _helper.Informations
                .Find(info => info == (UpdateInformation)FileListView.SelectedObject);
            ModuleListView.ClearObjects();
            if (information != null)
            {
                FileName.Text = information.FileName;
                Comment.Text = information.Comment;
                ModuleListView.AddObjects(information.ModuleUsing);
            }
        }

        private void SaveBtn_Click(object sender, EventArgs e)
        {
            if (CanSave())
            {
                // A new, never-saved document is saved with SaveWithNew. _isNew is cleared only if
                // the handler assigned a non-zero ID; otherwise the next save tries SaveWithNew
                // again.
                if (_isNew && Document.Header.ID == 0)
                {
                    InvokeFormFillComplete(new FormFillCompleteEventHandlerArgs(Clicked.SaveWithNew, Document));
                    if (Document.Header.ID != 0)
                    {
                        _isNew = false;
                    }
                }
                else
                {
                    InvokeFormFillComplete(new FormFillCompleteEventHandlerArgs(Clicked.SaveWithoutNew, Document));
                }
            }
        }

        /// <summary>
        /// Checks run in order and stop at the first failure, but fields already copied into
        /// _helper stay copied. Document.Body is replaced only when every check passes.
        /// </summary>
        private bool CanSave()
        {
            int amountOfFiles;
            // The null check on _helper is reached only when CountFiles parses as an integer.
            if (int.TryParse(CountFiles.Text, out amountOfFiles))
            {
                if(_helper == null)
                {
                    ShowErrorMessage(SimpleResourceManager.Current.GetString("UndefinedErrorNullStructure"));
                    return false;     
                }
                _helper.FilesCount = amountOfFiles;
            }
            else
            {
                ShowErrorMessage(SimpleResourceManager.Current.GetString("AmountOfFilesNumberValue"));
                return false;
            }
            if (string.IsNullOrEmpty(UpdateVersion.Text))
            {
                ShowInformationMessage(SimpleResourceManager.Current.GetString("VersionNotFilled"));
                return false;
            }
            int dotCount = UpdateVersion.Text.Split(new[] { "." }, StringSplitOptions.None).Length;
            if ( dotCount != 5)
            {
                ShowInformationMessage(SimpleResourceManager.Current.GetString("WrongVersionFormat"));
                return false;
            }
            _helper.UpdateVersion = UpdateVersion.Text;
            _helper.ReleaseDate = ReleaseDate.Value;

            try
            {
                // If serialization throws, its message is shown and Body keeps its previous value.
                Document.Body = _xmlWorker.GetXML(_helper);
            }
            catch(Exception ex)
            {
                ShowErrorMessage(ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// CanSave runs first so the sent document carries the current form data. Answering Yes
        /// raises an extra save, but Send is raised either way.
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

            if (MessageBox.Show(SimpleResourceManager.Current.GetString("SaveUpdateBeforeSend"),
                                SimpleResourceManager.Current.GetString("Warning"),
                                MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
            {
                InvokeFormFillComplete(new FormFillCompleteEventHandlerArgs(Clicked.SaveWithoutNew, Document));
            }
            InvokeFormFillComplete(new FormFillCompleteEventHandlerArgs(Clicked.Send, Document));
        }

        /// <summary>
        /// The module is removed from the selected file's list and from the module view.
        /// </summary>
        private void DelModuleBtn_Click(object sender, EventArgs e)
        {
            if (ModuleListView.SelectedObject != null)
            {
                UpdateInformation item = ((UpdateInformation)FileListView.SelectedObject);
                ModuleUsing module = (ModuleUsing)ModuleListView.SelectedObject;

                if(item.ModuleUsing.Contains(module))
                {
                    item.ModuleUsing.Remove(module);
                }
                ModuleListView.RemoveObject(ModuleListView.SelectedObject);

                
            }
            else
            {
                ShowInformationMessage(SimpleResourceManager.Current.GetString("ChooseModule"));
            }
        }

        /// <summary>
        /// Drops the loader and the pending file, then forces a full collection and waits for
        /// finalizers on the UI thread before the form closes.
        /// </summary>
        private void UpdateOFMForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_updateFileHelper != null)
            {
                _updateFileHelper = null;
            }
            if (_information != null)
            {
                _information = null;
            }
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        /// <summary>
        /// Overwrites the selected file's comment with the text box content; does nothing when no
        /// file is selected.
        /// </summary>
        private void buttonComentSet_Click(object sender, EventArgs e)
        {
            if (FileListView.SelectedObject != null)
            {
                (FileListView.SelectedObject as UpdateInformation).Comment = Comment.Text;
            }
        }

        private void ModuleList_KeyPress(object sender, KeyPressEventArgs e)
        {
            ComboboxAutoCompleteHelper.AutoComplete(sender as ComboBox, e, true);
        }

        /// <summary>
        /// Disposes the designer container only when it was created, then lets the base form
        /// release its own controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates only the nine controls declared in this class. FileListView, ModuleListView and
        /// the text and date fields are inherited and only get resources and handlers here. Each
        /// SetChildIndex(…, 0) brings a control to the front, so the last one called ends topmost.
        /// All event handlers are wired here, so both constructors must call this method.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UpdateOFMForm));
            this.FileBrowserbtn = new System.Windows.Forms.Button();
            this.AddFileBtn = new System.Windows.Forms.Button();
            this.DelFilebtn = new System.Windows.Forms.Button();
            this.ModuleList = new System.Windows.Forms.ComboBox();
            this.AddModuleBtn = new System.Windows.Forms.Button();
            this.DelModuleBtn = new System.Windows.Forms.Button();
            this.SaveBtn = new System.Windows.Forms.Button();
            this.SendBtn = new System.Windows.Forms.Button();
            this.buttonComentSet = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.FileListView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ModuleListView)).BeginInit();
            this.SuspendLayout();
            // 
            // CountFiles
            // 
            resources.ApplyResources(this.CountFiles, "CountFiles");
            // 
            // FileListView
            // 
            resources.ApplyResources(this.FileListView, "FileListView");
            this.FileListView.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.FileListView_ItemSelectionChanged);
            // 
            // ModuleListView
            // 
            resources.ApplyResources(this.ModuleListView, "ModuleListView");
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            // 
            // UpdateVersion
            // 
            resources.ApplyResources(this.UpdateVersion, "UpdateVersion");
            // 
            // FileName
            // 
            resources.ApplyResources(this.FileName, "FileName");
            // 
            // Comment
            // 
            resources.ApplyResources(this.Comment, "Comment");
            // 
            // ReleaseDate
            // 
            resources.ApplyResources(this.ReleaseDate, "ReleaseDate");
            // 
            // lbCountFiles
            // 
            resources.ApplyResources(this.lbCountFiles, "lbCountFiles");
            // 
            // lbFiles
            // 
            resources.ApplyResources(this.lbFiles, "lbFiles");
            // 
            // Modules
            // 
            resources.ApplyResources(this.Modules, "Modules");
            // 
            // lbUpdateVersion
            // 
            resources.ApplyResources(this.lbUpdateVersion, "lbUpdateVersion");
            // 
            // lbFileName
            // 
            resources.ApplyResources(this.lbFileName, "lbFileName");
            // 
            // lbComment
            // 
            resources.ApplyResources(this.lbComment, "lbComment");
            // 
            // lbReleaseDate
            // 
            resources.ApplyResources(this.lbReleaseDate, "lbReleaseDate");
            // 
            // FileBrowserbtn
            // 
            resources.ApplyResources(this.FileBrowserbtn, "FileBrowserbtn");
            this.FileBrowserbtn.BackColor = System.Drawing.SystemColors.Control;
            this.FileBrowserbtn.Name = "FileBrowserbtn";
            this.FileBrowserbtn.UseVisualStyleBackColor = false;
            this.FileBrowserbtn.Click += new System.EventHandler(this.FileBrowserbtn_Click);
            // 
            // AddFileBtn
            // 
            resources.ApplyResources(this.AddFileBtn, "AddFileBtn");
            this.AddFileBtn.BackColor = System.Drawing.SystemColors.Control;
            this.AddFileBtn.Name = "AddFileBtn";
            this.AddFileBtn.UseVisualStyleBackColor = false;
            this.AddFileBtn.Click += new System.EventHandler(this.AddFileBtn_Click);
            // 
            // DelFilebtn
            // 
            resources.ApplyResources(this.DelFilebtn, "DelFilebtn");
            this.DelFilebtn.BackColor = System.Drawing.SystemColors.Control;
            this.DelFilebtn.Name = "DelFilebtn";
            this.DelFilebtn.UseVisualStyleBackColor = false;
            this.DelFilebtn.Click += new System.EventHandler(this.DelFilebtn_Click);
            // 
            // ModuleList
            // 
            resources.ApplyResources(this.ModuleList, "ModuleList");
            this.ModuleList.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.ModuleList.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.ModuleList.FormattingEnabled = true;
            this.ModuleList.Items.AddRange(new object[] {
            resources.GetString("ModuleList.Items"),
            resources.GetString("ModuleList.Items1"),
            resources.GetString("ModuleList.Items2"),
            resources.GetString("ModuleList.Items3"),
            resources.GetString("ModuleList.Items4"),
            resources.GetString("ModuleList.Items5"),
            resources.GetString("ModuleList.Items6")});
            this.ModuleList.Name = "ModuleList";
            this.ModuleList.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ModuleList_KeyPress);
            // 
            // AddModuleBtn
            // 
            resources.ApplyResources(this.AddModuleBtn, "AddModuleBtn");
            this.AddModuleBtn.BackColor = System.Drawing.SystemColors.Control;
            this.AddModuleBtn.Name = "AddModuleBtn";
            this.AddModuleBtn.UseVisualStyleBackColor = false;
            this.AddModuleBtn.Click += new System.EventHandler(this.AddModuleBtn_Click);
            // 
            // DelModuleBtn
            // 
            resources.ApplyResources(this.DelModuleBtn, "DelModuleBtn");
            this.DelModuleBtn.BackColor = System.Drawing.SystemColors.Control;
            this.DelModuleBtn.Name = "DelModuleBtn";
            this.DelModuleBtn.UseVisualStyleBackColor = false;
            this.DelModuleBtn.Click += new System.EventHandler(this.DelModuleBtn_Click);
            // 
            // SaveBtn
            // 
            resources.ApplyResources(this.SaveBtn, "SaveBtn");
            this.SaveBtn.BackColor = System.Drawing.SystemColors.Control;
            this.SaveBtn.Name = "SaveBtn";
            this.SaveBtn.UseVisualStyleBackColor = false;
            this.SaveBtn.Click += new System.EventHandler(this.SaveBtn_Click);
            // 
            // SendBtn
            // 
            resources.ApplyResources(this.SendBtn, "SendBtn");
            this.SendBtn.BackColor = System.Drawing.SystemColors.Control;
            this.SendBtn.Name = "SendBtn";
            this.SendBtn.UseVisualStyleBackColor = false;
            this.SendBtn.Click += new System.EventHandler(this.SendBtn_Click);
            // 
            // buttonComentSet
            // 
            resources.ApplyResources(this.buttonComentSet, "buttonComentSet");
            this.buttonComentSet.BackColor = System.Drawing.SystemColors.Control;
            this.buttonComentSet.Image = global::DALDATIX.UpdateWorker.Properties.Resources.Accept;
            this.buttonComentSet.Name = "buttonComentSet";
            this.buttonComentSet.UseVisualStyleBackColor = false;
            this.buttonComentSet.Click += new System.EventHandler(this.buttonComentSet_Click);
            // 
            // UpdateOFMForm
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.buttonComentSet);
            this.Controls.Add(this.SendBtn);
            this.Controls.Add(this.SaveBtn);
            this.Controls.Add(this.DelModuleBtn);
            this.Controls.Add(this.DelFilebtn);
            this.Controls.Add(this.AddFileBtn);
            this.Controls.Add(this.AddModuleBtn);
            this.Controls.Add(this.ModuleList);
            this.Controls.Add(this.FileBrowserbtn);
            this.Name = "UpdateOFMForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.UpdateOFMForm_FormClosing);
            this.Controls.SetChildIndex(this.lbCountFiles, 0);
            this.Controls.SetChildIndex(this.lbFiles, 0);
            this.Controls.SetChildIndex(this.Modules, 0);
            this.Controls.SetChildIndex(this.lbUpdateVersion, 0);
            this.Controls.SetChildIndex(this.lbComment, 0);
            this.Controls.SetChildIndex(this.lbFileName, 0);
            this.Controls.SetChildIndex(this.lbReleaseDate, 0);
            this.Controls.SetChildIndex(this.UpdateVersion, 0);
            this.Controls.SetChildIndex(this.ReleaseDate, 0);
            this.Controls.SetChildIndex(this.Comment, 0);
            this.Controls.SetChildIndex(this.FileName, 0);
            this.Controls.SetChildIndex(this.FileBrowserbtn, 0);
            this.Controls.SetChildIndex(this.ModuleList, 0);
            this.Controls.SetChildIndex(this.AddModuleBtn, 0);
            this.Controls.SetChildIndex(this.buttonCancel, 0);
            this.Controls.SetChildIndex(this.AddFileBtn, 0);
            this.Controls.SetChildIndex(this.DelFilebtn, 0);
            this.Controls.SetChildIndex(this.CountFiles, 0);
            this.Controls.SetChildIndex(this.FileListView, 0);
            this.Controls.SetChildIndex(this.ModuleListView, 0);
            this.Controls.SetChildIndex(this.DelModuleBtn, 0);
            this.Controls.SetChildIndex(this.SaveBtn, 0);
            this.Controls.SetChildIndex(this.SendBtn, 0);
            this.Controls.SetChildIndex(this.buttonComentSet, 0);
            ((System.ComponentModel.ISupportInitialize)(this.FileListView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ModuleListView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
