/*
 * Takes a UserListType and returns a list of IShortUser objects.
 */
using System.Collections.Generic;
using DALDATIX.DataManager.Common.Enums;
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace FormsLibrary.Helper
{
   public delegate List<IShortUser> UsersListByStatusGetter(UserListType userStatus);
}
