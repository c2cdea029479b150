/*
 * Keeps the import and export folder paths as notifying properties and binds them to the InPath
 * and OutPath text boxes once the control loads. Typing updates a property on each keystroke. A
 * browse button opens a folder dialog and writes the chosen folder through the same setter, so the
 * box shows it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FormsLibrary.Controls
{
    /// <summary>
    /// Panel exposing the import and export document folders. Each property is the binding source
    /// for its text box.
    /// </summary>
    public class FileSystemSettingsControl : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Both paths start as null and are written only through their property setters.
        /// </summary>
        string _pathImportDocuments;
        string _pathExportDocuments;

        private IContainer components;
        private TextBox InPath;
        private TextBox OutPath;
        private Label label1;
        private Label label2;
        private Button BrowseOutPath;
        private Button BrowseInPath;

        /// <summary>
        /// Each text box binding subscribes to this event to learn when a path set in code should
        /// be redrawn.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        public FileSystemSettingsControl()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Bindings are added on load, so folder values set before that appear once the boxes
            // bind.
            InitializeBinding();
        }

        public string PathImportDocuments
        {
            get { return _pathImportDocuments; }
            set
            {
                // The equality check keeps the binding's write-back from raising PropertyChanged
                // again for the same text.
                if (_pathImportDocuments != value)
                {
                    _pathImportDocuments = value;
                    OnPropertyChanged("PathImportDocuments");
                }
            }
        }

        /// <summary>
        /// Bound to OutPath and updated the same way as the import path.
        /// </summary>
        public string PathExportDocuments
        {
            get { return _pathExportDocuments; }
            set
            {
                if (_pathExportDocuments != value)
                {
                    _pathExportDocuments = value;
                    OnPropertyChanged("PathExportDocuments");
                }
            }
        }

        private void BrowseInPath_Click(object sender, EventArgs e)
        {
            // Cancelling the folder dialog keeps the stored path. The export path behaves the same
            // way.
            PathImportDocuments = SelectFolderPath(PathImportDocuments);
        }

        private void BrowseOutPath_Click(object sender, EventArgs e)
        {
            PathExportDocuments = SelectFolderPath(PathExportDocuments);
        }

        private void InitializeBinding()
        {
            // The property names must match exactly, or DataBindings.Add throws ArgumentException.
            // Each binding reads the current path into its box when it is created.
            AddTextBoxBinding(InPath, "PathImportDocuments");
            AddTextBoxBinding(OutPath, "PathExportDocuments");
        }

        private void AddTextBoxBinding(IBindableComponent targetTextBox, string sourcePropertyName)
        {
            // Each keystroke updates the property rather than waiting for validation.
            targetTextBox.DataBindings.Add("Text", this, sourcePropertyName,
                                           false, DataSourceUpdateMode.OnPropertyChanged);
        }

        /// <summary>
        /// Example: the export path is "D:\out" and the user confirms "D:\new", so "D:\new" is
        /// returned. On cancel "D:\out" is returned unchanged and no event is raised.
        /// </summary>
        private static string SelectFolderPath(string path)
        {
            using (FolderBrowserDialog fbd = new FolderBrowserDialog())
            {
                if (fbd.ShowDialog() == DialogResult.OK)
                {
                    return fbd.SelectedPath;
                }
            }

            return path;
        }

        private void OnPropertyChanged(string propertyName)
        {
            // Skips raising the event when there are no subscribers, as before OnLoad adds the
            // bindings.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FileSystemSettingsControl));
            this.InPath = new TextBox();
            this.OutPath = new TextBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.BrowseOutPath = new Button();
            this.BrowseInPath = new Button();
            this.SuspendLayout();
            // 
            // InPath
            // 
            resources.ApplyResources(this.InPath, "InPath");
            this.InPath.Name = "InPath";
            // 
            // OutPath
            // 
            resources.ApplyResources(this.OutPath, "OutPath");
            this.OutPath.Name = "OutPath";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // BrowseOutPath
            // 
            resources.ApplyResources(this.BrowseOutPath, "BrowseOutPath");
            this.BrowseOutPath.BackColor = SystemColors.Control;
            this.BrowseOutPath.Name = "BrowseOutPath";
            this.BrowseOutPath.UseVisualStyleBackColor = false;
            this.BrowseOutPath.Click += new EventHandler(this.BrowseOutPath_Click);
            // 
            // BrowseInPath
            // 
            resources.ApplyResources(this.BrowseInPath, "BrowseInPath");
            this.BrowseInPath.BackColor = SystemColors.Control;
            this.BrowseInPath.Name = "BrowseInPath";
            this.BrowseInPath.UseVisualStyleBackColor = false;
            this.BrowseInPath.Click += new EventHandler(this.BrowseInPath_Click);
            // 
            // FileSystemSettingsControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Azure;
            this.Controls.Add(this.BrowseInPath);
            this.Controls.Add(this.BrowseOutPath);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.OutPath);
            this.Controls.Add(this.InPath);
            this.Name = "FileSystemSettingsControl";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
