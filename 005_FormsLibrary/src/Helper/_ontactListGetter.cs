using System.Collections.Generic;
using DALDATIX.DataManager.Common.Enums;
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace FormsLibrary.Helper
{
   /// <summary>
   /// The name begins with a Cyrillic letter, so it only matches when typed exactly as declared;
   /// returns the contacts of the given organisation and type.
   /// </summary>
   public delegate List<IContactInfo> СontactListGetter(IOrganizationShotInfo selectOrganizationShotInfo, ContactType status);
}
