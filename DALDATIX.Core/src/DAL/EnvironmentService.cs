/*
 * Bundles the current user, module role, settings, language, module name and module object given
 * to the constructor. The properties can be set only inside the class, and GetUserName builds a
 * display name from the user.
 */
using ConfigurationHandler.Interfaces;
using DALDATIX.Core.BL.Models;
using DALDATIX.DataManager.Common.Enums;
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace DALDATIX.Core.DAL
{
	public class EnvironmentService
	{
		public EnvironmentService( IUser currentUser, ModuleRole role, ICustomSettings appSettings, string language, string moduleName, Module currentModule )
		{
			CurrentUser = currentUser;
			Role = role;
	        AppSettings = appSettings;
	        Language = language;
	        ModuleName = moduleName;
	        CurrentModule = currentModule;
		}

        public IUser CurrentUser { get; private set; }

        public ModuleRole Role { get; private set; }

        public ICustomSettings AppSettings { get; private set; }

        public string Language { get; private set; }

        public string ModuleName { get; private set; }

        public Module CurrentModule { get; private set; }

        public string GetUserName()
        {
            // Joins last, first and middle name with single spaces; a null part becomes empty,
            // which leaves extra spaces, and a null CurrentUser throws NullReferenceException.
            return string.Format( "{0} {1} {2}", CurrentUser.LastName, CurrentUser.FirstName, CurrentUser.MiddleName );
        }
    }
}
