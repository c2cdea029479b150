using System.Collections.Generic;
using DALDATIX.DataManager.Common.Enums;
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace FormsLibrary.Helper
{
   /// <summary>
   /// Returns the contacts of the given organisation and type.
   /// </summary>
   public delegate List<IContactInfo> ContactListGetter(IOrganizationShotInfo selectOrganizationShotInfo, ContactType status);
}
