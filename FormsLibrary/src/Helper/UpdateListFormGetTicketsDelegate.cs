/*
 * Same signature as DocumentsFormGetTicketsDelegate, but a separate delegate type.
 */
using System.Collections.Generic;
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace FormsLibrary.Helper
{
    public delegate List<ITicketInfo> UpdateListFormGetTicketsDelegate(IDocumentInfo documentInfo);    
}
