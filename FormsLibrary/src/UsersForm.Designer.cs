namespace FormsLibrary
{
	partial class UsersForm
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UsersForm));
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.toolStripMenuItemFile = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItemFileExit = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemUser = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemUserUpdateUsersList = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItemUserRegistratedNew = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemUserEdit = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemUserChangeRole = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemUserChangePassword = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItemUserUnBlock = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemUserBlock = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemDismiss = new System.Windows.Forms.ToolStripMenuItem();
			this.ролиToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.редактированиеРолейToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.UsersListContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.contextStripMenuItemUserAdd = new System.Windows.Forms.ToolStripMenuItem();
			this.contextToolStripMenuItemUserEdit = new System.Windows.Forms.ToolStripMenuItem();
			this.contextToolStripMenuItemUserChangeRole = new System.Windows.Forms.ToolStripMenuItem();
			this.contextToolStripMenuItemUserChangePassword = new System.Windows.Forms.ToolStripMenuItem();
			this.contextToolStripMenuItem = new System.Windows.Forms.ToolStripSeparator();
			this.contextToolStripMenuItemUserUnlock = new System.Windows.Forms.ToolStripMenuItem();
			this.contextToolStripMenuItemUserLock = new System.Windows.Forms.ToolStripMenuItem();
			this.contextToolStripMenuItemDismiss = new System.Windows.Forms.ToolStripMenuItem();
			this.imageListBlocImage = new System.Windows.Forms.ImageList(this.components);
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.toolStripButtonUserUpdateUsersList = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButtonUserRegistratedNew = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonUserEdit = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonUserChangeRole = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonUserChangePassword = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButtonUserUnBlock = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonUserBlock = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonDismiss = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButtonFileExit = new System.Windows.Forms.ToolStripButton();
			this.labelComboBoxUsersStatus = new System.Windows.Forms.Label();
			this.comboBoxUsersStatus = new System.Windows.Forms.ComboBox();
			this.usersList = new ObjectListViewComponent.ObjectListView();
			this.usersLoginColumn = new ObjectListViewComponent.OLVColumn();
			this.usersListLastNameColumn = new ObjectListViewComponent.OLVColumn();
			this.usersListFirstNameColumn = new ObjectListViewComponent.OLVColumn();
			this.usersMiddleNameColumn = new ObjectListViewComponent.OLVColumn();
			this.usersIsEnabledColumn = new ObjectListViewComponent.OLVColumn();
			this.buttonHelp = new System.Windows.Forms.Button();
			this.labelComboBoxUserRole = new System.Windows.Forms.Label();
			this.comboBoxUserRoles = new System.Windows.Forms.ComboBox();
			this.menuStrip1.SuspendLayout();
			this.UsersListContextMenu.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.usersList)).BeginInit();
			this.SuspendLayout();
			// 
			// menuStrip1
			// 
			this.menuStrip1.AllowMerge = false;
			this.menuStrip1.BackColor = System.Drawing.Color.AliceBlue;
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripMenuItemFile,
			this.toolStripMenuItemUser,
			this.ролиToolStripMenuItem});
			resources.ApplyResources(this.menuStrip1, "menuStrip1");
			this.menuStrip1.Name = "menuStrip1";
			// 
			// toolStripMenuItemFile
			// 
			this.toolStripMenuItemFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripMenuItem1,
			this.toolStripMenuItemFileExit});
			this.toolStripMenuItemFile.Name = "toolStripMenuItemFile";
			resources.ApplyResources(this.toolStripMenuItemFile, "toolStripMenuItemFile");
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
			// 
			// toolStripMenuItemFileExit
			// 
			this.toolStripMenuItemFileExit.Image = global::FormsLibrary.Properties.Resources.Exit;
			this.toolStripMenuItemFileExit.Name = "toolStripMenuItemFileExit";
			resources.ApplyResources(this.toolStripMenuItemFileExit, "toolStripMenuItemFileExit");
			this.toolStripMenuItemFileExit.Click += new System.EventHandler(this.toolStripMenuItemFileExit_Click);
			// 
			// toolStripMenuItemUser
			// 
			this.toolStripMenuItemUser.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripMenuItemUserUpdateUsersList,
			this.toolStripMenuItem3,
			this.toolStripMenuItemUserRegistratedNew,
			this.toolStripMenuItemUserEdit,
			this.toolStripMenuItemUserChangeRole,
			this.toolStripMenuItemUserChangePassword,
			this.toolStripMenuSeparator,
			this.toolStripMenuItemUserUnBlock,
			this.toolStripMenuItemUserBlock,
			this.toolStripMenuItemDismiss});
			this.toolStripMenuItemUser.Name = "toolStripMenuItemUser";
			resources.ApplyResources(this.toolStripMenuItemUser, "toolStripMenuItemUser");
			// 
			// toolStripMenuItemUserUpdateUsersList
			// 
			this.toolStripMenuItemUserUpdateUsersList.Image = global::FormsLibrary.Properties.Resources.Update;
			this.toolStripMenuItemUserUpdateUsersList.Name = "toolStripMenuItemUserUpdateUsersList";
			resources.ApplyResources(this.toolStripMenuItemUserUpdateUsersList, "toolStripMenuItemUserUpdateUsersList");
			this.toolStripMenuItemUserUpdateUsersList.Click += new System.EventHandler(this.toolStripMenuItemUserUpdateUsersList_Click);
			// 
			// toolStripMenuItem3
			// 
			this.toolStripMenuItem3.Name = "toolStripMenuItem3";
			resources.ApplyResources(this.toolStripMenuItem3, "toolStripMenuItem3");
			// 
			// toolStripMenuItemUserRegistratedNew
			// 
			this.toolStripMenuItemUserRegistratedNew.Image = global::FormsLibrary.Properties.Resources.AddUser;
			this.toolStripMenuItemUserRegistratedNew.Name = "toolStripMenuItemUserRegistratedNew";
			resources.ApplyResources(this.toolStripMenuItemUserRegistratedNew, "toolStripMenuItemUserRegistratedNew");
			this.toolStripMenuItemUserRegistratedNew.Click += new System.EventHandler(this.toolStripMenuItemUserRegistratedNew_Click);
			// 
			// toolStripMenuItemUserEdit
			// 
			this.toolStripMenuItemUserEdit.Image = global::FormsLibrary.Properties.Resources.Edit;
			this.toolStripMenuItemUserEdit.Name = "toolStripMenuItemUserEdit";
			resources.ApplyResources(this.toolStripMenuItemUserEdit, "toolStripMenuItemUserEdit");
			this.toolStripMenuItemUserEdit.Click += new System.EventHandler(this.usersList_DoubleClick);
			// 
			// toolStripMenuItemUserChangeRole
			// 
			this.toolStripMenuItemUserChangeRole.Image = global::FormsLibrary.Properties.Resources.Users;
			this.toolStripMenuItemUserChangeRole.Name = "toolStripMenuItemUserChangeRole";
			resources.ApplyResources(this.toolStripMenuItemUserChangeRole, "toolStripMenuItemUserChangeRole");
			this.toolStripMenuItemUserChangeRole.Click += new System.EventHandler(this.toolStripMenuItemUserChangeRole_Click);
			// 
			// toolStripMenuItemUserChangePassword
			// 
			this.toolStripMenuItemUserChangePassword.Image = global::FormsLibrary.Properties.Resources.Protect;
			this.toolStripMenuItemUserChangePassword.Name = "toolStripMenuItemUserChangePassword";
			resources.ApplyResources(this.toolStripMenuItemUserChangePassword, "toolStripMenuItemUserChangePassword");
			this.toolStripMenuItemUserChangePassword.Click += new System.EventHandler(this.toolStripMenuItemUserChangePassword_Click);
			// 
			// toolStripMenuSeparator
			// 
			this.toolStripMenuSeparator.Name = "toolStripMenuSeparator";
			resources.ApplyResources(this.toolStripMenuSeparator, "toolStripMenuSeparator");
			// 
			// toolStripMenuItemUserUnBlock
			// 
			this.toolStripMenuItemUserUnBlock.Image = global::FormsLibrary.Properties.Resources.opened;
			this.toolStripMenuItemUserUnBlock.Name = "toolStripMenuItemUserUnBlock";
			resources.ApplyResources(this.toolStripMenuItemUserUnBlock, "toolStripMenuItemUserUnBlock");
			this.toolStripMenuItemUserUnBlock.Click += new System.EventHandler(this.toolStripMenuItemUserUnBlock_Click);
			// 
			// toolStripMenuItemUserBlock
			// 
			this.toolStripMenuItemUserBlock.Image = global::FormsLibrary.Properties.Resources.locked;
			this.toolStripMenuItemUserBlock.Name = "toolStripMenuItemUserBlock";
			resources.ApplyResources(this.toolStripMenuItemUserBlock, "toolStripMenuItemUserBlock");
			this.toolStripMenuItemUserBlock.Click += new System.EventHandler(this.toolStripMenuItemUserBlock_Click);
			// 
			// toolStripMenuItemDismiss
			// 
			this.toolStripMenuItemDismiss.Image = global::FormsLibrary.Properties.Resources.Dismiss;
			this.toolStripMenuItemDismiss.Name = "toolStripMenuItemDismiss";
			resources.ApplyResources(this.toolStripMenuItemDismiss, "toolStripMenuItemDismiss");
			this.toolStripMenuItemDismiss.Click += new System.EventHandler(this.toolStripMenuItemDismiss_Click);
			// 
			// ролиToolStripMenuItem
			// 
			this.ролиToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.редактированиеРолейToolStripMenuItem});
			this.ролиToolStripMenuItem.Name = "ролиToolStripMenuItem";
			resources.ApplyResources(this.ролиToolStripMenuItem, "ролиToolStripMenuItem");
			// 
			// редактированиеРолейToolStripMenuItem
			// 
			this.редактированиеРолейToolStripMenuItem.Name = "редактированиеРолейToolStripMenuItem";
			resources.ApplyResources(this.редактированиеРолейToolStripMenuItem, "редактированиеРолейToolStripMenuItem");
			// 
			// UsersListContextMenu
			// 
			this.UsersListContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.contextStripMenuItemUserAdd,
			this.contextToolStripMenuItemUserEdit,
			this.contextToolStripMenuItemUserChangeRole,
			this.contextToolStripMenuItemUserChangePassword,
			this.contextToolStripMenuItem,
			this.contextToolStripMenuItemUserUnlock,
			this.contextToolStripMenuItemUserLock,
			this.contextToolStripMenuItemDismiss});
			this.UsersListContextMenu.Name = "UsersListContextMenu";
			resources.ApplyResources(this.UsersListContextMenu, "UsersListContextMenu");
			this.UsersListContextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.UsersListContextMenu_Opening);
			// 
			// contextStripMenuItemUserAdd
			// 
			this.contextStripMenuItemUserAdd.Image = global::FormsLibrary.Properties.Resources.AddUser;
			this.contextStripMenuItemUserAdd.Name = "contextStripMenuItemUserAdd";
			resources.ApplyResources(this.contextStripMenuItemUserAdd, "contextStripMenuItemUserAdd");
			this.contextStripMenuItemUserAdd.Click += new System.EventHandler(this.contextStripMenuItemUserAdd_Click);
			// 
			// contextToolStripMenuItemUserEdit
			// 
			this.contextToolStripMenuItemUserEdit.Image = global::FormsLibrary.Properties.Resources.Edit;
			this.contextToolStripMenuItemUserEdit.Name = "contextToolStripMenuItemUserEdit";
			resources.ApplyResources(this.contextToolStripMenuItemUserEdit, "contextToolStripMenuItemUserEdit");
			this.contextToolStripMenuItemUserEdit.Click += new System.EventHandler(this.usersList_DoubleClick);
			// 
			// contextToolStripMenuItemUserChangeRole
			// 
			this.contextToolStripMenuItemUserChangeRole.Image = global::FormsLibrary.Properties.Resources.Users;
			this.contextToolStripMenuItemUserChangeRole.Name = "contextToolStripMenuItemUserChangeRole";
			resources.ApplyResources(this.contextToolStripMenuItemUserChangeRole, "contextToolStripMenuItemUserChangeRole");
			this.contextToolStripMenuItemUserChangeRole.Click += new System.EventHandler(this.toolStripMenuItemUserChangeRole_Click);
			// 
			// contextToolStripMenuItemUserChangePassword
			// 
			this.contextToolStripMenuItemUserChangePassword.Image = global::FormsLibrary.Properties.Resources.Protect;
			this.contextToolStripMenuItemUserChangePassword.Name = "contextToolStripMenuItemUserChangePassword";
			resources.ApplyResources(this.contextToolStripMenuItemUserChangePassword, "contextToolStripMenuItemUserChangePassword");
			this.contextToolStripMenuItemUserChangePassword.Click += new System.EventHandler(this.toolStripMenuItemUserChangePassword_Click);
			// 
			// contextToolStripMenuItem
			// 
			this.contextToolStripMenuItem.Name = "contextToolStripMenuItem";
			resources.ApplyResources(this.contextToolStripMenuItem, "contextToolStripMenuItem");
			// 
			// contextToolStripMenuItemUserUnlock
			// 
			this.contextToolStripMenuItemUserUnlock.Image = global::FormsLibrary.Properties.Resources.opened;
			this.contextToolStripMenuItemUserUnlock.Name = "contextToolStripMenuItemUserUnlock";
			resources.ApplyResources(this.contextToolStripMenuItemUserUnlock, "contextToolStripMenuItemUserUnlock");
			this.contextToolStripMenuItemUserUnlock.Click += new System.EventHandler(this.toolStripMenuItemUserUnBlock_Click);
			// 
			// contextToolStripMenuItemUserLock
			// 
			this.contextToolStripMenuItemUserLock.Image = global::FormsLibrary.Properties.Resources.locked;
			this.contextToolStripMenuItemUserLock.Name = "contextToolStripMenuItemUserLock";
			resources.ApplyResources(this.contextToolStripMenuItemUserLock, "contextToolStripMenuItemUserLock");
			this.contextToolStripMenuItemUserLock.Click += new System.EventHandler(this.toolStripMenuItemUserBlock_Click);
			// 
			// contextToolStripMenuItemDismiss
			// 
			this.contextToolStripMenuItemDismiss.Image = global::FormsLibrary.Properties.Resources.Dismissed;
			this.contextToolStripMenuItemDismiss.Name = "contextToolStripMenuItemDismiss";
			resources.ApplyResources(this.contextToolStripMenuItemDismiss, "contextToolStripMenuItemDismiss");
			this.contextToolStripMenuItemDismiss.Click += new System.EventHandler(this.toolStripMenuItemDismiss_Click);
			// 
			// imageListBlocImage
			// 
			this.imageListBlocImage.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListBlocImage.ImageStream")));
			this.imageListBlocImage.TransparentColor = System.Drawing.Color.Transparent;
			this.imageListBlocImage.Images.SetKeyName(0, "locked.png");
			this.imageListBlocImage.Images.SetKeyName(1, "Dismissed.png");
			// 
			// toolStrip1
			// 
			this.toolStrip1.BackColor = System.Drawing.Color.White;
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripButtonUserUpdateUsersList,
			this.toolStripSeparator1,
			this.toolStripButtonUserRegistratedNew,
			this.toolStripButtonUserEdit,
			this.toolStripButtonUserChangeRole,
			this.toolStripButtonUserChangePassword,
			this.toolStripSeparator,
			this.toolStripButtonUserUnBlock,
			this.toolStripButtonUserBlock,
			this.toolStripButtonDismiss,
			this.toolStripSeparator2,
			this.toolStripButtonFileExit});
			resources.ApplyResources(this.toolStrip1, "toolStrip1");
			this.toolStrip1.Name = "toolStrip1";
			// 
			// toolStripButtonUserUpdateUsersList
			// 
			this.toolStripButtonUserUpdateUsersList.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonUserUpdateUsersList.Image = global::FormsLibrary.Properties.Resources.Update;
			resources.ApplyResources(this.toolStripButtonUserUpdateUsersList, "toolStripButtonUserUpdateUsersList");
			this.toolStripButtonUserUpdateUsersList.Name = "toolStripButtonUserUpdateUsersList";
			this.toolStripButtonUserUpdateUsersList.Click += new System.EventHandler(this.toolStripMenuItemUserUpdateUsersList_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
			// 
			// toolStripButtonUserRegistratedNew
			// 
			this.toolStripButtonUserRegistratedNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonUserRegistratedNew.Image = global::FormsLibrary.Properties.Resources.AddUser;
			resources.ApplyResources(this.toolStripButtonUserRegistratedNew, "toolStripButtonUserRegistratedNew");
			this.toolStripButtonUserRegistratedNew.Name = "toolStripButtonUserRegistratedNew";
			this.toolStripButtonUserRegistratedNew.Click += new System.EventHandler(this.toolStripMenuItemUserRegistratedNew_Click);
			// 
			// toolStripButtonUserEdit
			// 
			this.toolStripButtonUserEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonUserEdit.Image = global::FormsLibrary.Properties.Resources.Edit;
			resources.ApplyResources(this.toolStripButtonUserEdit, "toolStripButtonUserEdit");
			this.toolStripButtonUserEdit.Name = "toolStripButtonUserEdit";
			this.toolStripButtonUserEdit.Click += new System.EventHandler(this.usersList_DoubleClick);
			// 
			// toolStripButtonUserChangeRole
			// 
			this.toolStripButtonUserChangeRole.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonUserChangeRole.Image = global::FormsLibrary.Properties.Resources.Users;
			resources.ApplyResources(this.toolStripButtonUserChangeRole, "toolStripButtonUserChangeRole");
			this.toolStripButtonUserChangeRole.Name = "toolStripButtonUserChangeRole";
			this.toolStripButtonUserChangeRole.Click += new System.EventHandler(this.toolStripMenuItemUserChangeRole_Click);
			// 
			// toolStripButtonUserChangePassword
			// 
			this.toolStripButtonUserChangePassword.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonUserChangePassword.Image = global::FormsLibrary.Properties.Resources.Protect;
			resources.ApplyResources(this.toolStripButtonUserChangePassword, "toolStripButtonUserChangePassword");
			this.toolStripButtonUserChangePassword.Name = "toolStripButtonUserChangePassword";
			this.toolStripButtonUserChangePassword.Click += new System.EventHandler(this.toolStripMenuItemUserChangePassword_Click);
			// 
			// toolStripSeparator
			// 
			this.toolStripSeparator.Name = "toolStripSeparator";
			resources.ApplyResources(this.toolStripSeparator, "toolStripSeparator");
			// 
			// toolStripButtonUserUnBlock
			// 
			this.toolStripButtonUserUnBlock.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonUserUnBlock.Image = global::FormsLibrary.Properties.Resources.opened;
			resources.ApplyResources(this.toolStripButtonUserUnBlock, "toolStripButtonUserUnBlock");
			this.toolStripButtonUserUnBlock.Name = "toolStripButtonUserUnBlock";
			this.toolStripButtonUserUnBlock.Click += new System.EventHandler(this.toolStripMenuItemUserUnBlock_Click);
			// 
			// toolStripButtonUserBlock
			// 
			this.toolStripButtonUserBlock.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonUserBlock.Image = global::FormsLibrary.Properties.Resources.locked;
			resources.ApplyResources(this.toolStripButtonUserBlock, "toolStripButtonUserBlock");
			this.toolStripButtonUserBlock.Name = "toolStripButtonUserBlock";
			this.toolStripButtonUserBlock.Click += new System.EventHandler(this.toolStripMenuItemUserBlock_Click);
			// 
			// toolStripButtonDismiss
			// 
			this.toolStripButtonDismiss.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonDismiss.Image = global::FormsLibrary.Properties.Resources.Dismiss;
			resources.ApplyResources(this.toolStripButtonDismiss, "toolStripButtonDismiss");
			this.toolStripButtonDismiss.Name = "toolStripButtonDismiss";
			this.toolStripButtonDismiss.Click += new System.EventHandler(this.toolStripMenuItemDismiss_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
			// 
			// toolStripButtonFileExit
			// 
			this.toolStripButtonFileExit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonFileExit.Image = global::FormsLibrary.Properties.Resources.Exit;
			resources.ApplyResources(this.toolStripButtonFileExit, "toolStripButtonFileExit");
			this.toolStripButtonFileExit.Name = "toolStripButtonFileExit";
			this.toolStripButtonFileExit.Click += new System.EventHandler(this.toolStripMenuItemFileExit_Click);
			// 
			// labelComboBoxUsersStatus
			// 
			resources.ApplyResources(this.labelComboBoxUsersStatus, "labelComboBoxUsersStatus");
			this.labelComboBoxUsersStatus.Name = "labelComboBoxUsersStatus";
			// 
			// comboBoxUsersStatus
			// 
			this.comboBoxUsersStatus.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
			this.comboBoxUsersStatus.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.comboBoxUsersStatus.FormattingEnabled = true;
			resources.ApplyResources(this.comboBoxUsersStatus, "comboBoxUsersStatus");
			this.comboBoxUsersStatus.Name = "comboBoxUsersStatus";
			this.comboBoxUsersStatus.SelectedIndexChanged += new System.EventHandler(this.comboBoxUsersStatus_SelectedIndexChanged);
			// 
			// usersList
			// 
			this.usersList.AllColumns.Add(this.usersLoginColumn);
			this.usersList.AllColumns.Add(this.usersListLastNameColumn);
			this.usersList.AllColumns.Add(this.usersListFirstNameColumn);
			this.usersList.AllColumns.Add(this.usersMiddleNameColumn);
			this.usersList.AllColumns.Add(this.usersIsEnabledColumn);
			resources.ApplyResources(this.usersList, "usersList");
			this.usersList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.usersLoginColumn,
			this.usersListLastNameColumn,
			this.usersListFirstNameColumn,
			this.usersMiddleNameColumn,
			this.usersIsEnabledColumn});
			this.usersList.ContextMenuStrip = this.UsersListContextMenu;
			this.usersList.Cursor = System.Windows.Forms.Cursors.Default;
			this.usersList.FullRowSelect = true;
			this.usersList.GridLines = true;
			this.usersList.LargeImageList = this.imageListBlocImage;
			this.usersList.Name = "usersList";
			this.usersList.ShowGroups = false;
			this.usersList.SmallImageList = this.imageListBlocImage;
			this.usersList.UseCompatibleStateImageBehavior = false;
			this.usersList.View = System.Windows.Forms.View.Details;
			this.usersList.SelectionChanged += new System.EventHandler(this.usersList_SelectionChanged);
			this.usersList.DoubleClick += new System.EventHandler(this.usersList_DoubleClick);
			this.usersList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.usersList_KeyDown);
			// 
			// usersLoginColumn
			// 
			this.usersLoginColumn.AspectName = "Login";
			this.usersLoginColumn.FillsFreeSpace = true;
			this.usersLoginColumn.HeaderFont = null;
			resources.ApplyResources(this.usersLoginColumn, "usersLoginColumn");
			// 
			// usersListLastNameColumn
			// 
			this.usersListLastNameColumn.AspectName = "LastName";
			this.usersListLastNameColumn.FillsFreeSpace = true;
			this.usersListLastNameColumn.HeaderFont = null;
			resources.ApplyResources(this.usersListLastNameColumn, "usersListLastNameColumn");
			// 
			// usersListFirstNameColumn
			// 
			this.usersListFirstNameColumn.AspectName = "FirstName";
			this.usersListFirstNameColumn.FillsFreeSpace = true;
			this.usersListFirstNameColumn.HeaderFont = null;
			resources.ApplyResources(this.usersListFirstNameColumn, "usersListFirstNameColumn");
			// 
			// usersMiddleNameColumn
			// 
			this.usersMiddleNameColumn.AspectName = "MiddleName";
			this.usersMiddleNameColumn.FillsFreeSpace = true;
			this.usersMiddleNameColumn.HeaderFont = null;
			resources.ApplyResources(this.usersMiddleNameColumn, "usersMiddleNameColumn");
			// 
			// usersIsEnabledColumn
			// 
			this.usersIsEnabledColumn.AspectName = "";
			this.usersIsEnabledColumn.FillsFreeSpace = true;
			this.usersIsEnabledColumn.HeaderFont = null;
			resources.ApplyResources(this.usersIsEnabledColumn, "usersIsEnabledColumn");
			// 
			// buttonHelp
			// 
			resources.ApplyResources(this.buttonHelp, "buttonHelp");
			this.buttonHelp.Image = global::FormsLibrary.Properties.Resources.Help_book_3d;
			this.buttonHelp.Name = "buttonHelp";
			this.buttonHelp.TabStop = false;
			this.buttonHelp.UseVisualStyleBackColor = true;
			this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
			// 
			// labelComboBoxUserRole
			// 
			resources.ApplyResources(this.labelComboBoxUserRole, "labelComboBoxUserRole");
			this.labelComboBoxUserRole.Name = "labelComboBoxUserRole";
			// 
			// comboBoxUserRoles
			// 
			this.comboBoxUserRoles.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
			this.comboBoxUserRoles.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.comboBoxUserRoles.DisplayMember = "Name";
			this.comboBoxUserRoles.FormattingEnabled = true;
			resources.ApplyResources(this.comboBoxUserRoles, "comboBoxUserRoles");
			this.comboBoxUserRoles.Name = "comboBoxUserRoles";
			this.comboBoxUserRoles.ValueMember = "ID";
			// 
			// UsersForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Azure;
			this.Controls.Add(this.labelComboBoxUserRole);
			this.Controls.Add(this.comboBoxUserRoles);
			this.Controls.Add(this.buttonHelp);
			this.Controls.Add(this.labelComboBoxUsersStatus);
			this.Controls.Add(this.toolStrip1);
			this.Controls.Add(this.menuStrip1);
			this.Controls.Add(this.comboBoxUsersStatus);
			this.Controls.Add(this.usersList);
			this.MainMenuStrip = this.menuStrip1;
			this.Name = "UsersForm";
			this.Load += new System.EventHandler(this.MainForm_Load);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.UsersForm_HelpRequested);
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.UsersListContextMenu.ResumeLayout(false);
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.usersList)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemFile;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemFileExit;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemUser;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemUserRegistratedNew;
		private ObjectListViewComponent.ObjectListView usersList;
		private ObjectListViewComponent.OLVColumn usersListLastNameColumn;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemUserUpdateUsersList;
		private ObjectListViewComponent.OLVColumn usersListFirstNameColumn;
		private ObjectListViewComponent.OLVColumn usersMiddleNameColumn;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemUserBlock;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
		private ObjectListViewComponent.OLVColumn usersLoginColumn;
		private ObjectListViewComponent.OLVColumn usersIsEnabledColumn;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemUserEdit;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemUserChangeRole;
		private System.Windows.Forms.ContextMenuStrip UsersListContextMenu;
		private System.Windows.Forms.ToolStripMenuItem contextToolStripMenuItemUserLock;
		private System.Windows.Forms.ToolStripMenuItem contextToolStripMenuItemUserEdit;
		private System.Windows.Forms.ToolStripMenuItem contextToolStripMenuItemUserChangeRole;
		private System.Windows.Forms.ToolStripSeparator contextToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuSeparator;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemUserUnBlock;
		private System.Windows.Forms.ToolStripMenuItem contextToolStripMenuItemUserUnlock;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemUserChangePassword;
		private System.Windows.Forms.ToolStripMenuItem contextToolStripMenuItemUserChangePassword;
		private System.Windows.Forms.ImageList imageListBlocImage;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripButton toolStripButtonFileExit;
		private System.Windows.Forms.ToolStripButton toolStripButtonUserUpdateUsersList;
		private System.Windows.Forms.ToolStripButton toolStripButtonUserRegistratedNew;
		private System.Windows.Forms.ToolStripButton toolStripButtonUserEdit;
		private System.Windows.Forms.ToolStripButton toolStripButtonUserChangeRole;
		private System.Windows.Forms.ToolStripButton toolStripButtonUserChangePassword;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator;
		private System.Windows.Forms.ToolStripButton toolStripButtonUserBlock;
		private System.Windows.Forms.ToolStripButton toolStripButtonUserUnBlock;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripMenuItem ролиToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem редактированиеРолейToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem contextStripMenuItemUserAdd;
		private System.Windows.Forms.Label labelComboBoxUsersStatus;
		private System.Windows.Forms.ComboBox comboBoxUsersStatus;
		private System.Windows.Forms.Button buttonHelp;
		private System.Windows.Forms.ToolStripButton toolStripButtonDismiss;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDismiss;
		private System.Windows.Forms.ToolStripMenuItem contextToolStripMenuItemDismiss;
		private System.Windows.Forms.Label labelComboBoxUserRole;
		private System.Windows.Forms.ComboBox comboBoxUserRoles;
	}
}
