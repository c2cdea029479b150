/*
 * Asks the user for a new password in a modal dialog. If the dialog is confirmed, the password is
 * set for the current user through the user manager. The shared connection context then takes the
 * connection string from the configuration manager, and failures are shown through the information
 * manager.
 */
using DALDATIX.Common.Interfaces;
using DALDATIX.Core.DAL;
using DALDATIX.DataManager.Common.Exceptions;
using DALDATIX.DataManager.Common.Interfaces.Builders;
using DALDATIX.DataManager.Common.Interfaces.Objects;
using FormsLibrary;

namespace ClientARM.Controllers
{
	public class SetUserPasswordFormController
	{
		#region private readonly ...
		private readonly IManagerBuilder _builder;
		private readonly IUser _currentUser;
		private readonly IInformationManager _messageInformation;
		#endregion

		public SetUserPasswordFormController(IManagerBuilder builder, IInformationManager messageInformation, IUser currentUser)
		{
			_builder = builder;
			_messageInformation = messageInformation;
			_currentUser = currentUser;
		}

		public void Show()
		{
			UserSetPasswordForm form = new UserSetPasswordForm();
			// Only OK acts; any other dialog result leaves the password unchanged.
			if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				string pass = form.GetFormData();
				try
				{
					// If SetPassword throws, the next line is skipped, so the shared context keeps
					// its previous connection string.
					_builder.UserManager.SetPassword(_currentUser, pass);
					// The session goes on with the new password, its Entity Framework jobs too.
					ServiceLocator.Instance.Get<DBConnectionContext>().ConnectionString = _builder.ConfigurationManager.Connection.ConnectionString;
				}
				catch (AuthorizationException ex)
				{
					_messageInformation.ShowAuthorizationException(ex);
				}
				catch (DataManagerException ex)
				{
					_messageInformation.ShowError(ex);
				}
			}
		}
	}
}
