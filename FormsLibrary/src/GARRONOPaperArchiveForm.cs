/*
 * A window that lists paper archive records in a virtual list view and opens a report for the
 * chosen record. On load it installs the user column's display getter, then fills the list from
 * PaperArchivesGetter. UsersListGetter, PaperArchivesGetter and GetAchiveReport are called without
 * null checks, so they must be set before the form loads or a row is opened. Double-click and the
 * Open menu item both request the report by record ID, and both close controls share one handler.
 */
using System.Collections.Generic;
using GARRONO.Client.Delegates;

namespace FormsLibrary
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Collections.Generic;

    using FormsLibrary.Helper;
    using GARRONO.Client.Delegates;
    using ObjectListViewComponent;
    using DALDATIX.DataManager.Common.Enums;
    using DALDATIX.DataManager.Common.Interfaces.Objects;

    public class GARRONOPaperArchiveForm : Form
    {
        private IContainer components;
        private MenuStrip menuStrip1;
        private ToolStrip toolStrip1;
        protected FastObjectListView ListViewDocuments;
        private OLVColumn olvColumnID;
        private ToolStripMenuItem файлToolStripMenuItem;
        private ToolStripMenuItem закрытьToolStripMenuItem;
        private ToolStripButton toolStripButtonClose;
        private OLVColumn olvColumnDate;
        private OLVColumn olvColumnUser;
        private OLVColumn olvColumnDocCount;
        private OLVColumn olvColumnListCount;
        private ToolStripMenuItem DocumentToolStripMenuItem;
        private ToolStripMenuItem OpenDocumentToolStripMenuItem;

        /// <summary>
        /// Filled on the first user lookup and never reloaded afterwards, so later changes to the
        /// user list are not shown while the form is open.
        /// </summary>
        private List<IShortUser> userList { get; set; }

        public UsersListByStatusGetter UsersListGetter { get; set; }

        public PaperArchivesGetter PaperArchivesGetter { get; set; }

        public GetArchiveReport GetAchiveReport { get; set; }

        public GARRONOPaperArchiveForm()
        {
            InitializeComponent();
        }

        private void toolStripButtonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected virtual void SetAspectGetter()
        {
            // Turns the raw UserID aspect into a full name; derived forms can override this to
            // show something else.
            olvColumnUser.AspectGetter = (row, col) =>
                    this.GetUserValue(((IKFMPaperArchive)row).UserID);
        }

        private string GetUserValue(long id)
        {
            // Only the first call fetches the employee list; every later row reuses it.
            userList = userList ?? this.UsersListGetter(UserListType.GARRONO_EMPLOYEE);
            var user = userList.Find(u => u.ID == id);
            // An ID that is not in the list gives an empty cell; a match shows "LastName FirstName
            // MiddleName".
            if (null != user)
                return string.Format("{0} {1} {2}", user.LastName, user.FirstName, user.MiddleName);
            return string.Empty;
        }

        private void GARRONOPaperArchiveForm_Load(object sender, EventArgs e)
        {
            // Runs before SetObjects so the first rows drawn already use the name getter.
            SetAspectGetter();
            
            this.ListViewDocuments.SetObjects(PaperArchivesGetter());
        }

        private void OpenDocumentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // MultiSelect is off, so SelectedObject is the one selected row; with no selection
            // nothing happens.
            if (this.ListViewDocuments.SelectedObjects.Count > 0)
            {
                this.GetAchiveReport(((IKFMPaperArchive)this.ListViewDocuments.SelectedObject).ID);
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
            this.menuStrip1 = new MenuStrip();
            this.файлToolStripMenuItem = new ToolStripMenuItem();
            this.закрытьToolStripMenuItem = new ToolStripMenuItem();
            this.toolStrip1 = new ToolStrip();
            this.toolStripButtonClose = new ToolStripButton();
            this.ListViewDocuments = new FastObjectListView();
            this.olvColumnDate = new OLVColumn();
            this.olvColumnID = new OLVColumn();
            this.olvColumnUser = new OLVColumn();
            this.olvColumnDocCount = new OLVColumn();
            this.olvColumnListCount = new OLVColumn();
            this.DocumentToolStripMenuItem = new ToolStripMenuItem();
            this.OpenDocumentToolStripMenuItem = new ToolStripMenuItem();
            this.menuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            ((ISupportInitialize)(this.ListViewDocuments)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new ToolStripItem[] {
                this.файлToolStripMenuItem,
                this.DocumentToolStripMenuItem});
            this.menuStrip1.Location = new Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new Size(615, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // файлToolStripMenuItem
            // 
            this.файлToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                this.закрытьToolStripMenuItem});
            this.файлToolStripMenuItem.Name = "файлToolStripMenuItem";
            this.файлToolStripMenuItem.Size = new Size(48, 20);
            this.файлToolStripMenuItem.Text = "Файл";
            // 
            // закрытьToolStripMenuItem
            // 
            this.закрытьToolStripMenuItem.Name = "закрытьToolStripMenuItem";
            this.закрытьToolStripMenuItem.Size = new Size(152, 22);
            this.закрытьToolStripMenuItem.Text = "Закрыть";
            this.закрытьToolStripMenuItem.Click += new EventHandler(this.toolStripButtonClose_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
                this.toolStripButtonClose});
            this.toolStrip1.Location = new Point(0, 24);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(615, 25);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButtonClose
            // 
            this.toolStripButtonClose.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButtonClose.Image = FormsLibrary.Properties.Resources.Exit;
            this.toolStripButtonClose.ImageTransparentColor = Color.Magenta;
            this.toolStripButtonClose.Name = "toolStripButtonClose";
            this.toolStripButtonClose.Size = new Size(23, 22);
            this.toolStripButtonClose.Text = "Закрыть";
            this.toolStripButtonClose.Click += new EventHandler(this.toolStripButtonClose_Click);
            // 
            // ListViewDocuments
            // 
            this.ListViewDocuments.AllColumns.Add(this.olvColumnDate);
            this.ListViewDocuments.AllColumns.Add(this.olvColumnID);
            this.ListViewDocuments.AllColumns.Add(this.olvColumnUser);
            this.ListViewDocuments.AllColumns.Add(this.olvColumnDocCount);
            this.ListViewDocuments.AllColumns.Add(this.olvColumnListCount);
            this.ListViewDocuments.CheckBoxes = true;
            this.ListViewDocuments.Columns.AddRange(new ColumnHeader[] {
                this.olvColumnDate,
                this.olvColumnID,
                this.olvColumnUser,
                this.olvColumnDocCount,
                this.olvColumnListCount});
            this.ListViewDocuments.Cursor = Cursors.Default;
            this.ListViewDocuments.Dock = DockStyle.Fill;
            this.ListViewDocuments.Font = new Font("Arial", 8.25F);
            this.ListViewDocuments.FullRowSelect = true;
            this.ListViewDocuments.GridLines = true;
            this.ListViewDocuments.HideSelection = false;
            this.ListViewDocuments.Location = new Point(0, 49);
            this.ListViewDocuments.MultiSelect = false;
            this.ListViewDocuments.Name = "ListViewDocuments";
            this.ListViewDocuments.ShowGroups = false;
            this.ListViewDocuments.ShowImagesOnSubItems = true;
            this.ListViewDocuments.Size = new Size(615, 298);
            this.ListViewDocuments.TabIndex = 2;
            this.ListViewDocuments.UnfocusedHighlightBackgroundColor = Color.PaleTurquoise;
            this.ListViewDocuments.UseCompatibleStateImageBehavior = false;
            this.ListViewDocuments.UseCustomSelectionColors = true;
            this.ListViewDocuments.View = View.Details;
            this.ListViewDocuments.VirtualMode = true;
            this.ListViewDocuments.DoubleClick += new EventHandler(this.OpenDocumentToolStripMenuItem_Click);
            // 
            // olvColumnDate
            // 
            this.olvColumnDate.AspectName = "CreationDate";
            this.olvColumnDate.HeaderFont = null;
            this.olvColumnDate.Text = "Дата создания";
            this.olvColumnDate.Width = 96;
            // 
            // olvColumnID
            // 
            this.olvColumnID.AspectName = "ID";
            this.olvColumnID.HeaderFont = null;
            this.olvColumnID.Text = "Номер описи";
            this.olvColumnID.Width = 79;
            // 
            // olvColumnUser
            // 
            this.olvColumnUser.AspectName = "UserID";
            this.olvColumnUser.HeaderFont = null;
            this.olvColumnUser.Text = "Сотрудник КФМ";
            this.olvColumnUser.Width = 100;
            // 
            // olvColumnDocCount
            // 
            this.olvColumnDocCount.AspectName = "DocumentCount";
            this.olvColumnDocCount.HeaderFont = null;
            this.olvColumnDocCount.Text = "Кол-во документов";
            this.olvColumnDocCount.Width = 118;
            // 
            // olvColumnListCount
            // 
            this.olvColumnListCount.AspectName = "ListCount";
            this.olvColumnListCount.HeaderFont = null;
            this.olvColumnListCount.Text = "Кол-во листов";
            this.olvColumnListCount.Width = 94;
            // 
            // DocumentToolStripMenuItem
            // 
            this.DocumentToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                this.OpenDocumentToolStripMenuItem});
            this.DocumentToolStripMenuItem.Name = "DocumentToolStripMenuItem";
            this.DocumentToolStripMenuItem.Size = new Size(73, 20);
            this.DocumentToolStripMenuItem.Text = "Документ";
            // 
            // OpenDocumentToolStripMenuItem
            // 
            this.OpenDocumentToolStripMenuItem.Name = "OpenDocumentToolStripMenuItem";
            this.OpenDocumentToolStripMenuItem.Size = new Size(152, 22);
            this.OpenDocumentToolStripMenuItem.Text = "Открыть";
            this.OpenDocumentToolStripMenuItem.Click += new EventHandler(this.OpenDocumentToolStripMenuItem_Click);
            // 
            // GARRONOPaperArchiveForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(615, 347);
            this.Controls.Add(this.ListViewDocuments);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "GARRONOPaperArchiveForm";
            this.Text = "Описи бумажных форм";
            this.Load += new EventHandler(this.GARRONOPaperArchiveForm_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((ISupportInitialize)(this.ListViewDocuments)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
