/*
 * Shows a system update document and lets the user act on its contents. Fill turns the document's
 * XML body into an UpdateHelper, shows its description, version, release date and modules, and
 * lists the files of the module named "DB" as scripts. The run button sends the selected script's
 * text to subscribers of FormFillComplete, and the save button writes its bytes to a file. The
 * training button gathers the files of every other module and raises ModulesTrainingUpdate. The
 * buttons rely on state that only Fill sets, so Fill has to run first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using ObjectListViewComponent;
using DALDATIX.DataManager.Common.Enums;
using DALDATIX.DataManager.Common.Interfaces.Forms;
using DALDATIX.DataManager.Common.Interfaces.Objects;
using DALDATIX.FileWorker;
using DALDATIX.FormWorkerInterfaces.Enums;
using DALDATIX.FormWorkerInterfaces.Helper;
using DALDATIX.FormWorkerInterfaces.Helper.XmlHelper;
using DALDATIX.FormWorkerInterfaces.Interfaces;
using DALDATIX.FormWorkerInterfaces.Objects;
using DALDATIX.ResourceHandler;
using DALDATIX.UpdateWorker.Delegates;
using DALDATIX.UpdateWorker.Helper;

namespace DALDATIX.UpdateWorker
{
    public class SfmUpdateFormV2 : Form, ISfmUpdateForm, ISDFOForm, IPermissionsForm
    {
        #region members
        /// <summary>
        /// Used by Fill to deserialize the document body into an UpdateHelper.
        /// </summary>
        private readonly XMLWorker<UpdateHelper> _xmlWorker = new XMLWorker<UpdateHelper>();

        /// <summary>
        /// Stays null until Fill succeeds; TrainingUpdateBtn_Click checks it and raises no event
        /// before a document has loaded.
        /// </summary>
        private UpdateHelper _helper;

        private List<ModuleInfo> _modules = new List<ModuleInfo>();

        protected bool _isNew;

        /// <summary>
        /// Filled by Fill from the module named "DB"; while it stays empty, Fill leaves the script
        /// buttons as the designer set them.
        /// </summary>
        private List<ModuleFileInfo> _scripts = new List<ModuleFileInfo>();

        /// <summary>
        /// Raised by the run-script handler with Clicked.RunScript and a document that holds the
        /// script text.
        /// </summary>
        public event FormFillCompleteEventHandler FormFillComplete;

        /// <summary>
        /// Raised by the training-update handler with the files of every module except "DB".
        /// </summary>
        public event SfmUpdateFormEventHandler ModulesTrainingUpdate;
        #endregion

        private IContainer components;
        private GroupBox groupBox1;
        private ObjectListView UpdateModules;
        private OLVColumn olvModuleName;
        private Button TrainingUpdateBtn;
        private GroupBox groupBox2;
        private Button RunScriptBtn;
        private ObjectListView ScriptsListView;
        private OLVColumn olvScripts;
        protected DALDATIX.CustomControls.NullableDateTimePicker ReleaseDate;
        protected TextBox UpdateVersion;
        protected Label lbUpdateVersion;
        protected Label lbReleaseDate;
        protected Label label5;
        private RichTextBox Description;
        private Button SaveScriptBtn;

        /// <summary>
        /// Конструктор по-умолчанию (используется при создании нового документа)
        /// </summary>
        public SfmUpdateFormV2()
        {
            InitializeComponent();
            // Set after InitializeComponent, because the control only exists once that call has
            // run.
            ReleaseDate.BackColor = Color.Azure;
        }

        /// <summary>
        /// Конструктор (используется при редактировании существующего документа)
        /// </summary>
        /// <param name="document">Документ модуля обновления системы</param>
        public SfmUpdateFormV2(IDocument document)
        {
            InitializeComponent();
            ReleaseDate.BackColor = Color.Azure;
            // Only stores the document; nothing is shown until Fill is called.
            this.Document = document;
            _isNew = false;
        }

        public IDocument Document { get; set; }

        public void Fill()
        {
            // With no document, Fill does nothing and the controls keep their designer values.
            if (Document == null)
                return;
            // Any exception from deserializing or converting is shown in an error box, and the
            // controls filled before the failure keep their new values.
            try
            {
                //Получаем структуру документа
                _helper = _xmlWorker.FillClass(Document.Body);
                //Заполнение, используя полученную структуру
                Description.Text = _helper.Description;
                UpdateVersion.Text = _helper.UpdateVersion;
                ReleaseDate.Value = _helper.ReleaseDate;
                //Заполнение модулей обновления
                var moduleHelper = new ModuleHelper();
                _modules = moduleHelper.Convert(_helper.Informations);
                UpdateModules.SetObjects(_modules);
                //Выводим файлы скриптов обновления БД в список
                foreach (var moduleInfo in _modules)
                {
                    // The match is case-sensitive, and break keeps only the first "DB" module. A
                    // module with a null Name throws, and the catch below reports it.
                    if (moduleInfo.Name.Equals("DB"))
                    {
                        _scripts = moduleInfo.FileInfo;
                        break;
                    }
                }
                if (_scripts.Count > 0)
                {
                    ScriptsListView.SetObjects(_scripts);
                    RunScriptBtn.Enabled = true;
                    SaveScriptBtn.Enabled = true;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, SimpleResourceManager.Current.GetString("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // ScriptsListView has MultiSelect off, so at most one script can be selected.
            if (ScriptsListView.SelectedObject != null)
            {
                var moduleFileInfo = (ModuleFileInfo) ScriptsListView.SelectedObject;
                try
                {
                    // EmptyDocumentGetter has to be assigned by the owner before this runs; if it
                    // is null, the call throws and the catch shows the message.
                    var document = EmptyDocumentGetter();
                    // Encoding.Default is the system code page in .NET Framework, so the script
                    // bytes must use it. A null buffer gives an empty script.
                    document.HtmlContent = moduleFileInfo.Buffer != null
                                      ?  Encoding.Default.GetString(moduleFileInfo.Buffer)
                                      : string.Empty;
                    InvokeFormFillComplete(new FormFillCompleteEventHandlerArgs(Clicked.RunScript, document));
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, SimpleResourceManager.Current.GetString("Error"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            else
            {
                MessageBox.Show(SimpleResourceManager.Current.GetString("ChooseScriptAndRepeatOperation"), SimpleResourceManager.Current.GetString("Information"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        public SfmUpdateFormEmptyDocumentGetter EmptyDocumentGetter { get; set; }

        private void InvokeModulesTrainingUpdate(UpdateFormEventArgs args)
        {
            // The handler is copied to a local, so an unsubscribe between the null check and the
            // call cannot leave a null delegate.
            var handler = ModulesTrainingUpdate;
            if (handler != null) handler(this, args);
        }

        protected virtual void InvokeFormFillComplete(FormFillCompleteEventHandlerArgs args)
        {
            var handler = FormFillComplete;
            if (handler != null) handler(this, args);
        }

        public void SetPermissions(ModuleRole role, string moduleName)
        {
        }

        private void TrainingUpdateBtn_Click(object sender, EventArgs e)
        {
            if (_helper != null)
            {
                // Builds one SfmUpdateModuleInfo per module other than "DB". Modules are matched
                // by name, as in Fill.
                List<SfmUpdateModuleInfo> moduleInfos = new List<SfmUpdateModuleInfo>();
                foreach (var module in _modules)
                {
                    if (!module.Name.Equals("DB"))
                    {
                        var info = new SfmUpdateModuleInfo();
                        info.ModuleName = module.Name;
                        foreach (var file in module.FileInfo)
                        {
                            // The module's own files keep their bare names.
                            info.UpdateFiles.Add(new UpdateFile(file.Name, file.Buffer));
                        }
                        foreach (var resource in module.Resources)
                        {
                            foreach (var file in resource.FileInfo)
                            {
                                // Resource files are prefixed with the resource's Value and a
                                // backslash. For example, Value "Images" and file "a.png" give
                                // "Images\a.png".
                                info.UpdateFiles.Add(new UpdateFile(resource.Value + "\\" + file.Name, file.Buffer));
                            }
                        }
                        moduleInfos.Add(info);
                    }
                }
                // Version and date come from _helper, not from the UpdateVersion and ReleaseDate
                // controls, so edits made in the form are not passed on.
                InvokeModulesTrainingUpdate(new UpdateFormEventArgs(moduleInfos, _helper.UpdateVersion, _helper.ReleaseDate));
            }
        }

        private void SaveScriptBtn_Click(object sender, EventArgs e)
        {
            if (ScriptsListView.SelectedObject != null)
            {
                var moduleFileInfo = (ModuleFileInfo) ScriptsListView.SelectedObject;
                try
                {
                    string fileName;
                    // The dialog suggests the script's name; if it returns false, nothing is
                    // written and no message is shown.
                    if (FileWorker.FileWorker.TrySelectSaveFileDialog(moduleFileInfo.Name,
                        SimpleResourceManager.Current.GetString("SaveFile"),
                        SimpleResourceManager.Current.GetString("SqlTextFiles"), out fileName))
                    {
                        FileWorker.FileWorker.WriteAllBytes(fileName, moduleFileInfo.Buffer, FileMode.OpenOrCreate);
                        MessageBox.Show(SimpleResourceManager.Current.GetString("Saved"), SimpleResourceManager.Current.GetString("Information"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            else
            {
                MessageBox.Show(SimpleResourceManager.Current.GetString("ChooseScriptToSaveAndRepeatOperation"), SimpleResourceManager.Current.GetString("Information"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Disposes the designer's component container before the base form is disposed.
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
        /// Texts, sizes and positions come from the form's resources through ApplyResources. The
        /// click handlers are wired here, with RunScriptBtn bound to button1_Click.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SfmUpdateFormV2));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.UpdateModules = new ObjectListViewComponent.ObjectListView();
            this.olvModuleName = new ObjectListViewComponent.OLVColumn();
            this.TrainingUpdateBtn = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.SaveScriptBtn = new System.Windows.Forms.Button();
            this.ScriptsListView = new ObjectListViewComponent.ObjectListView();
            this.olvScripts = new ObjectListViewComponent.OLVColumn();
            this.RunScriptBtn = new System.Windows.Forms.Button();
            this.UpdateVersion = new System.Windows.Forms.TextBox();
            this.lbUpdateVersion = new System.Windows.Forms.Label();
            this.lbReleaseDate = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.Description = new System.Windows.Forms.RichTextBox();
            this.ReleaseDate = new DALDATIX.CustomControls.NullableDateTimePicker();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.UpdateModules)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ScriptsListView)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.AliceBlue;
            this.groupBox1.Controls.Add(this.UpdateModules);
            this.groupBox1.Controls.Add(this.TrainingUpdateBtn);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // UpdateModules
            // 
            this.UpdateModules.AllColumns.Add(this.olvModuleName);
            resources.ApplyResources(this.UpdateModules, "UpdateModules");
            this.UpdateModules.BackColor = System.Drawing.Color.FloralWhite;
            this.UpdateModules.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvModuleName});
            this.UpdateModules.Cursor = System.Windows.Forms.Cursors.Default;
            this.UpdateModules.FullRowSelect = true;
            this.UpdateModules.GridLines = true;
            this.UpdateModules.Name = "UpdateModules";
            this.UpdateModules.ShowGroups = false;
            this.UpdateModules.UseCompatibleStateImageBehavior = false;
            this.UpdateModules.View = System.Windows.Forms.View.Details;
            // 
            // olvModuleName
            // 
            this.olvModuleName.AspectName = "Name";
            this.olvModuleName.HeaderFont = null;
            resources.ApplyResources(this.olvModuleName, "olvModuleName");
            // 
            // TrainingUpdateBtn
            // 
            resources.ApplyResources(this.TrainingUpdateBtn, "TrainingUpdateBtn");
            this.TrainingUpdateBtn.BackColor = System.Drawing.SystemColors.Control;
            this.TrainingUpdateBtn.Name = "TrainingUpdateBtn";
            this.TrainingUpdateBtn.UseVisualStyleBackColor = false;
            this.TrainingUpdateBtn.Click += new System.EventHandler(this.TrainingUpdateBtn_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.Color.AliceBlue;
            this.groupBox2.Controls.Add(this.SaveScriptBtn);
            this.groupBox2.Controls.Add(this.ScriptsListView);
            this.groupBox2.Controls.Add(this.RunScriptBtn);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // SaveScriptBtn
            // 
            this.SaveScriptBtn.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.SaveScriptBtn, "SaveScriptBtn");
            this.SaveScriptBtn.Name = "SaveScriptBtn";
            this.SaveScriptBtn.UseVisualStyleBackColor = false;
            this.SaveScriptBtn.Click += new System.EventHandler(this.SaveScriptBtn_Click);
            // 
            // ScriptsListView
            // 
            this.ScriptsListView.AllColumns.Add(this.olvScripts);
            this.ScriptsListView.BackColor = System.Drawing.Color.FloralWhite;
            this.ScriptsListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvScripts});
            this.ScriptsListView.Cursor = System.Windows.Forms.Cursors.Default;
            this.ScriptsListView.FullRowSelect = true;
            this.ScriptsListView.GridLines = true;
            this.ScriptsListView.HideSelection = false;
            resources.ApplyResources(this.ScriptsListView, "ScriptsListView");
            this.ScriptsListView.MultiSelect = false;
            this.ScriptsListView.Name = "ScriptsListView";
            this.ScriptsListView.ShowGroups = false;
            this.ScriptsListView.UnfocusedHighlightBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.ScriptsListView.UnfocusedHighlightForegroundColor = System.Drawing.Color.Red;
            this.ScriptsListView.UseCompatibleStateImageBehavior = false;
            this.ScriptsListView.UseCustomSelectionColors = true;
            this.ScriptsListView.View = System.Windows.Forms.View.Details;
            // 
            // olvScripts
            // 
            this.olvScripts.AspectName = "Name";
            this.olvScripts.FillsFreeSpace = true;
            this.olvScripts.HeaderFont = null;
            resources.ApplyResources(this.olvScripts, "olvScripts");
            // 
            // RunScriptBtn
            // 
            resources.ApplyResources(this.RunScriptBtn, "RunScriptBtn");
            this.RunScriptBtn.BackColor = System.Drawing.SystemColors.Control;
            this.RunScriptBtn.Name = "RunScriptBtn";
            this.RunScriptBtn.UseVisualStyleBackColor = false;
            this.RunScriptBtn.Click += new System.EventHandler(this.button1_Click);
            // 
            // UpdateVersion
            // 
            this.UpdateVersion.BackColor = System.Drawing.Color.FloralWhite;
            resources.ApplyResources(this.UpdateVersion, "UpdateVersion");
            this.UpdateVersion.Name = "UpdateVersion";
            // 
            // lbUpdateVersion
            // 
            resources.ApplyResources(this.lbUpdateVersion, "lbUpdateVersion");
            this.lbUpdateVersion.Name = "lbUpdateVersion";
            // 
            // lbReleaseDate
            // 
            resources.ApplyResources(this.lbReleaseDate, "lbReleaseDate");
            this.lbReleaseDate.Name = "lbReleaseDate";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // Description
            // 
            this.Description.BackColor = System.Drawing.Color.FloralWhite;
            resources.ApplyResources(this.Description, "Description");
            this.Description.Name = "Description";
            // 
            // ReleaseDate
            // 
            resources.ApplyResources(this.ReleaseDate, "ReleaseDate");
            this.ReleaseDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.ReleaseDate.Name = "ReleaseDate";
            this.ReleaseDate.NullValue = " ";
            this.ReleaseDate.Value = new System.DateTime(2009, 11, 19, 0, 0, 0, 0);
            // 
            // SfmUpdateFormV2
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Azure;
            this.Controls.Add(this.label5);
            this.Controls.Add(this.Description);
            this.Controls.Add(this.ReleaseDate);
            this.Controls.Add(this.UpdateVersion);
            this.Controls.Add(this.lbUpdateVersion);
            this.Controls.Add(this.lbReleaseDate);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "SfmUpdateFormV2";
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.UpdateModules)).EndInit();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ScriptsListView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// The explicit ISDFOForm and IPermissionsForm members forward to the matching Form
        /// members, so callers using those interfaces get plain Form behavior.
        /// </summary>
        void ISDFOForm.Show()
        {
            base.Show();
        }

        void ISDFOForm.Close()
        {
            base.Close();
        }

        /// <summary>
        /// Getting or setting through the interface reads or changes the form's own MdiParent.
        /// </summary>
        Form ISDFOForm.MdiParent
        {
            get
            {
                return base.MdiParent;
            }
            set
            {
                base.MdiParent = value;
            }
        }

        bool IPermissionsForm.IsDisposed
        {
            get
            {
                return base.IsDisposed;
            }
        }
    }
}
