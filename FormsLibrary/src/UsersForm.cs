/*
 * Shows a filterable list of users and turns menu, toolbar, context-menu, double-click and Enter
 * actions into events for the owner to handle; the form itself never changes a user. The owner
 * passes the role list to the constructor and sets a UsersListGetter delegate that fetches users
 * by status. GetUsersList calls that delegate with the status chosen in one combo box, then
 * filters the result by the role chosen in the other. Each per-user action checks the list's
 * selection: with nothing selected it shows a notice, otherwise it raises its event with the
 * selected IShortUser. SetPermissions hides actions by role and module name, and selection changes
 * enable or disable them by the user's state.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using DALDATIX.DataManager.Common.Enums;
using DALDATIX.DataManager.Common.Interfaces.Objects;
using DALDATIX.ResourceHandler;
using FormsLibrary.Helper;
using ObjectListViewComponent;
using srg = DALDATIX.ResourceHandler.SimpleResourceManager;

namespace FormsLibrary
{
	public partial class UsersForm : Form
	{
		/// <summary>
		/// Init must run before GetTranslations, which fills in the status texts Init creates. Both
		/// run before Load, where FillComboBox reads those texts. The roles list needs at least one
		/// entry, because its first entry is rewritten as the no-filter choice.
		/// </summary>
		public UsersForm(List<IRole> roles)
		{
			InitializeComponent();
			this.roles = roles;
			Init();
			GetTranslations();
			// Returns an index into imageListBlocImage: 1 (Dismissed.png) for a dismissed user, 0
			// (locked.png) for a blocked one, and -1 for no image. Dismissed is tested first, so a
			// dismissed user gets that image even if still enabled.
			usersLoginColumn.ImageGetter = delegate(object row, object col)
			{
				return (((IShortUser)row).IsDismissed) ? 1 :
					   ((IShortUser)row).IsEnabled ? -1 : 0;
			};
			// Fills the status column with a localized word, using the same dismissed-first order
			// as the image.
			usersIsEnabledColumn.AspectGetter = delegate(object row, object col)
			{
				return ((IShortUser)row).IsDismissed ? GetGlobalMessage("User.Dismissed") :
					   (((IShortUser)row).IsEnabled ? GetGlobalMessage("User.Active") : GetGlobalMessage("User.Blocked"));
			};
		}

		/// <summary>
		/// Для внешнего пользования списком пользователя
		/// </summary>
		public UsersListByStatusGetter UsersListGetter { get; set; }

		/// <summary>
		/// Index 0 is overwritten in GetTranslations, and the list becomes the role combo box's
		/// data source.
		/// </summary>
		private List<IRole> roles;
		/// <summary>
		/// Holds one entry per status choice, in combo box order; an entry's position is what
		/// GetUsersList maps to a list type.
		/// </summary>
		private List<ListStatusHelper> helperStatus = new List<ListStatusHelper>();

		/// <summary>
		/// Looks up a text shared across the program, whereas GetMessage passes this form so its
		/// lookup is form-specific.
		/// </summary>
		public string GetGlobalMessage(string name)
		{
			return srg.Current.GetString(name);
		}

		private string GetMessage(string name)
		{
			return srg.Current.GetString(this, name);
		}

		/// <summary>
		/// roles[0] becomes the all-roles entry with ID 0, which UpdateUsers treats as no role
		/// filter.
		/// </summary>
		private void GetTranslations()
		{
			foreach (ListStatusHelper helper in helperStatus)
			{
				helper.Value = GetMessage("Form.UsersForm.UsersStatus.Item" + helper.Index);
			}
			roles[0].Name = GetMessage("Form.UsersForm.UsersRole.Item0");
			roles[0].ID = 0;
		}

		private void Init()
		{
			// Creates exactly four status entries, indexes 0 to 3; their texts stay unset until
			// GetTranslations runs.
			for (int i = 0; i < 4; i++)
			{
				helperStatus.Add(new ListStatusHelper() { Name = "GuideItem" + i, Index = i, StatusTextName = "StatusLabelGuideAmount" + i });
			}
		}

		private void FillComboBox(List<IRole> roles)
		{
			for (int i = 0; i < helperStatus.Count; i++)
			{
				comboBoxUsersStatus.Items.Add(helperStatus[i].Value);
			}
			// Binding the data source selects the first role. The handler is attached only
			// afterwards, so binding does not trigger a fetch.
			comboBoxUserRoles.DataSource = roles;
			comboBoxUserRoles.SelectedValueChanged += comboBoxUserRoles_SelectedIndexChanged;
		}

		private void MainForm_Load(object sender, EventArgs e)
		{
			FillComboBox(roles);
			// Setting the index fires comboBoxUsersStatus_SelectedIndexChanged, which makes the
			// first fetch; by then the role combo box has a selected value to read.
			comboBoxUsersStatus.SelectedIndex = 0;
		}

		#region Обработчики (регистрация нового пользователя)

		public event UsersFormButtonClickEventHandler RegistratedNewUser;

		private void InvokeRegistratedNewUser(EventArgs args)
		{
			// Every Invoke method copies the event to a local first, so an unsubscribe between the
			// null check and the call cannot lead to calling null.
			UsersFormButtonClickEventHandler handler = RegistratedNewUser;
			if (handler != null)
				handler(this, args);
		}

		private void toolStripMenuItemUserRegistratedNew_Click(object sender, EventArgs e)
		{
			InvokeRegistratedNewUser(new EventArgs());
		}

		#endregion

		#region Обработчики (Редактирование пользователя)

		public event UsersFormSelectedUserEventHandler MainFormEditUser;

		private void InvokeMainFormEditUser(UsersFormEditUserEventArgs args)
		{
			UsersFormSelectedUserEventHandler handler = MainFormEditUser;
			if (handler != null)
				handler(this, args);
		}

		/// <summary>
		/// Reached from double-click, Enter, and the three Edit items, which are all wired to
		/// usersList_DoubleClick.
		/// </summary>
		private void EditUser()
		{
			if (usersList.SelectedObject == null)
			{
				MessageBox.Show(GetGlobalMessage("Edit.List.Operation.Cancel"),
								GetGlobalMessage("Title.Operation.Cancel"),
								MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			InvokeMainFormEditUser(new UsersFormEditUserEventArgs((IShortUser)usersList.SelectedObject));
		}

		#endregion

		#region Обработчики (Редактирование ролей пользователя)

		public event UsersFormSelectedUserEventHandler MainFormEditUserRoles;

		private void InvokeMainFormEditUserRoles(UsersFormEditUserEventArgs args)
		{
			UsersFormSelectedUserEventHandler handler = MainFormEditUserRoles;
			if (handler != null)
				handler(this, args);
		}

		private void EditUserRoles()
		{
			if (usersList.SelectedObject == null)
			{
				MessageBox.Show(GetGlobalMessage("Edit.Roles"),
								GetGlobalMessage("Title.Operation.Cancel"),
								MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			InvokeMainFormEditUserRoles(new UsersFormEditUserEventArgs((IShortUser)usersList.SelectedObject));
		}

		#endregion

		#region Обработчики (Обновление списка пользователей)

		public void UpdateUsers(List<IShortUser> cachedUsersList, int roleID)
		{
			// Clearing first means a null list leaves the view empty instead of showing old rows.
			// A roleID of 0 keeps everyone; otherwise a user stays when its Roles bit mask shares
			// a bit with roleID. For example, Roles 6 with roleID 2 gives 6 & 2 = 2 and is kept,
			// while roleID 1 gives 0 and is dropped.
			usersList.ClearObjects();
			if (cachedUsersList != null)
				usersList.SetObjects(cachedUsersList.Where(
					u => (roleID == 0 || (u.Roles & roleID) != 0)
					));
		}

		public void GetUsersList()
		{
			// Maps the status index to UserListType as 2 - index: 0 gives 2, 1 gives 1, 2 gives 0,
			// 3 gives -1. UsersListGetter must be set before this runs, and the role combo box
			// must hold a selected int ID.
			UpdateUsers(UsersListGetter((UserListType)(2 - comboBoxUsersStatus.SelectedIndex)), (int)comboBoxUserRoles.SelectedValue);
		}

		#endregion

		#region Обработчики (Блокировка/Разблокировка пользователя)

		public event UsersFormSelectedUserEventHandler MainFormBlockUser;

		private void InvokeMainFormBlockUser(UsersFormEditUserEventArgs args)
		{
			UsersFormSelectedUserEventHandler handler = MainFormBlockUser;
			if (handler != null)
				handler(this, args);
		}

		public event UsersFormSelectedUserEventHandler MainFormDismissUser;

		private void InvokeMainFormDismissUser(UsersFormEditUserEventArgs args)
		{
			UsersFormSelectedUserEventHandler handler = MainFormDismissUser;
			if (handler != null)
				handler(this, args);
		}

		private void usersList_KeyDown(object sender, KeyEventArgs e)
		{
			// Return edits the selected user, the same as a double-click.
			if (e.KeyCode == Keys.Return)
				EditUser();
		}

		private void UsersListContextMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// With no selection the context menu does not open at all, so its Add item is
			// unreachable too.
			if (usersList.SelectedObject == null)
				e.Cancel = true;
		}

		public event UsersFormSelectedUserEventHandler MainFormUnlockUser;

		private void InvokeMainFormUnlockUser(UsersFormEditUserEventArgs args)
		{
			UsersFormSelectedUserEventHandler handler = MainFormUnlockUser;
			if (handler != null)
				handler(this, args);
		}

		/// <summary>
		/// Block, unblock and dismiss only raise their events; the form does not refresh the list
		/// itself afterwards.
		/// </summary>
		private void BlockUser()
		{
			if (usersList.SelectedObject == null)
			{
				MessageBox.Show(GetGlobalMessage("Block.List.Operation.Cancel"),
								GetGlobalMessage("Title.Operation.Cancel"), MessageBoxButtons.OK,
								MessageBoxIcon.Information);
				return;
			}
			InvokeMainFormBlockUser(new UsersFormEditUserEventArgs((IShortUser)usersList.SelectedObject));
		}

		private void DismissUser()
		{
			if (usersList.SelectedObject == null)
			{
				MessageBox.Show(GetGlobalMessage("Dismiss.List.Operation.Cancel"),
					GetGlobalMessage("Title.Operation.Cancel"), MessageBoxButtons.OK,
					MessageBoxIcon.Information);
				return;
			}
			InvokeMainFormDismissUser(new UsersFormEditUserEventArgs((IShortUser)usersList.SelectedObject));
		}


		private void UnlockUser()
		{
			if (usersList.SelectedObject == null)
			{
				MessageBox.Show(GetGlobalMessage("Block.List.Operation.Cancel"),
								GetGlobalMessage("Title.Operation.Cancel"),
								MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			InvokeMainFormUnlockUser(new UsersFormEditUserEventArgs((IShortUser)usersList.SelectedObject));
		}

		#endregion

		#region Обработчики (Смена пароля пользователя)

		public event UsersFormSelectedUserEventHandler MainFormSetUserPassword;

		private void InvokeMainFormSetUserPassword(UsersFormEditUserEventArgs args)
		{
			UsersFormSelectedUserEventHandler handler = MainFormSetUserPassword;
			if (handler != null)
				handler(this, args);
		}

		private void SetUserPassword()
		{
			if (usersList.SelectedObject == null)
			{
				MessageBox.Show(GetGlobalMessage("Edit.List.Password.Cancel"),
								GetGlobalMessage("Title.Operation.Cancel"),
								MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			InvokeMainFormSetUserPassword(new UsersFormEditUserEventArgs((IShortUser)usersList.SelectedObject));
		}
		#endregion


		/// <summary>
		/// The menu item and the toolbar button both land here.
		/// </summary>
		private void toolStripMenuItemUserUpdateUsersList_Click(object sender, EventArgs e)
		{
			GetUsersList();
		}

		private void toolStripMenuItemUserBlock_Click(object sender, EventArgs e)
		{
			BlockUser();
		}

		private void toolStripMenuItemUserUnBlock_Click(object sender, EventArgs e)
		{
			UnlockUser();
		}

		private void toolStripMenuItemUserChangePassword_Click(object sender, EventArgs e)
		{
			SetUserPassword();
		}

		private void usersList_DoubleClick(object sender, EventArgs e)
		{
			EditUser();
		}

		private void toolStripMenuItemUserChangeRole_Click(object sender, EventArgs e)
		{
			EditUserRoles();
		}

		/// <summary>
		/// The toolbar exit button is wired here as well.
		/// </summary>
		private void toolStripMenuItemFileExit_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void contextStripMenuItemUserAdd_Click(object sender, EventArgs e)
		{
			// Raises the same event as the User menu's register item, with EventArgs.Empty.
			InvokeRegistratedNewUser(EventArgs.Empty);
		}
		private void comboBoxUsersStatus_SelectedIndexChanged(object sender, EventArgs e)
		{
			// A status change fetches again through UsersListGetter rather than only refiltering
			// the rows already shown.
			GetUsersList();
		}

		private void UsersForm_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			RunHelp();
		}

		private void buttonHelp_Click(object sender, EventArgs e)
		{
			RunHelp();
		}

		/// <summary>
		/// F1 and the Help button both end here, passing this form and the key UsersForm to
		/// ShowHelpInfo.GetHelp.
		/// </summary>
		private void RunHelp()
		{
			ShowHelpInfo.GetHelp(this, "UsersForm");
		}

		/// <summary>
		/// Устанавливает доступные для использования пункты меню
		/// </summary>
		/// <param name="role">Роль текущего пользователя в системе</param>
		/// <param name="moduleName">Название модуля, в котором работают пользователи</param>
		public void SetPermissions(ModuleRole role, string moduleName)
		{
			// The chained assignment gives every item the same value: add, edit and role change
			// show in the menu, toolbar and context menu only when the Administrator flag is set.
			toolStripMenuItemUserRegistratedNew.Visible = toolStripButtonUserRegistratedNew.Visible = contextStripMenuItemUserAdd.Visible =
			toolStripMenuItemUserEdit.Visible = toolStripButtonUserEdit.Visible = contextToolStripMenuItemUserEdit.Visible =
			toolStripMenuItemUserChangeRole.Visible = toolStripButtonUserChangeRole.Visible = contextToolStripMenuItemUserChangeRole.Visible =
				 (role.HasFlag(ModuleRole.Administrator));

			// The separators, password, unblock, block and dismiss items show for the
			// ProductionAccounting flag or when moduleName is "SFM.AdminARM".
			toolStripMenuSeparator.Visible = toolStripSeparator.Visible = contextToolStripMenuItem.Visible =
			toolStripMenuItemUserChangePassword.Visible = toolStripButtonUserChangePassword.Visible = contextToolStripMenuItemUserChangePassword.Visible =
			toolStripMenuItemUserUnBlock.Visible = toolStripButtonUserUnBlock.Visible = contextToolStripMenuItemUserUnlock.Visible =
			toolStripMenuItemUserBlock.Visible = toolStripButtonUserBlock.Visible = contextToolStripMenuItemUserLock.Visible =
			toolStripMenuItemDismiss.Visible = toolStripButtonDismiss.Visible = contextToolStripMenuItemDismiss.Visible =
				(role.HasFlag(ModuleRole.ProductionAccounting) || moduleName == "SFM.AdminARM");

			// The role filter appears only for "OFM.AdminARM". When hidden, the combo box keeps
			// the first entry selected at binding, whose ID is 0, so no role filtering happens.
			comboBoxUserRoles.Visible = labelComboBoxUserRole.Visible = moduleName == "OFM.AdminARM";

		}

		private void toolStripMenuItemDismiss_Click(object sender, EventArgs e)
		{
			DismissUser();
		}

		private void usersList_SelectionChanged(object sender, EventArgs e)
		{
			// The cast yields null with no selection, making IsSelected false, and the &&
			// short-circuits then keep User.IsEnabled from being read. A dismissed user disables
			// every per-user action. Block is enabled only for an enabled user and unblock only
			// for a disabled one; visibility from SetPermissions is set separately.
			IShortUser User = (IShortUser)usersList.SelectedObject;
			bool IsSelected = User != null && !User.IsDismissed;
			toolStripMenuItemUserEdit.Enabled = IsSelected;
			toolStripButtonUserEdit.Enabled = IsSelected;
			contextToolStripMenuItemUserEdit.Enabled = IsSelected;
			toolStripMenuItemUserChangeRole.Enabled = IsSelected;
			toolStripButtonUserChangeRole.Enabled = IsSelected;
			contextToolStripMenuItemUserChangeRole.Enabled = IsSelected;
			toolStripMenuItemUserChangePassword.Enabled = IsSelected;
			toolStripButtonUserChangePassword.Enabled = IsSelected;
			contextToolStripMenuItemUserChangePassword.Enabled= IsSelected;
			toolStripMenuItemUserUnBlock.Enabled = IsSelected && !User.IsEnabled;
			toolStripButtonUserUnBlock.Enabled = IsSelected && !User.IsEnabled;
			contextToolStripMenuItemUserUnlock.Enabled = IsSelected && !User.IsEnabled;
			toolStripMenuItemUserBlock.Enabled = IsSelected && User.IsEnabled;
			toolStripButtonUserBlock.Enabled = IsSelected && User.IsEnabled;
			contextToolStripMenuItemUserLock.Enabled = IsSelected && User.IsEnabled;
			toolStripMenuItemDismiss.Enabled = IsSelected;
			toolStripButtonDismiss.Enabled = IsSelected;
			contextToolStripMenuItemDismiss.Enabled = IsSelected;
		}

		private void comboBoxUserRoles_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Skips the fetch while no role is selected, such as when the data source is empty.
			if (comboBoxUserRoles.SelectedItem != null)
				GetUsersList();
		}
	}
}
