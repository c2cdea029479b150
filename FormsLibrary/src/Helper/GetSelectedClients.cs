/*
 * Parameterless callback returning a ClientInfo list; IMessagerAdminForm.GetterSelectedClients
 * holds one.
 */
using System.Collections.Generic;
using DALDATIX.Messager.Common;

namespace FormsLibrary.Helper
{
    public delegate List<ClientInfo> GetSelectedClients();
}
