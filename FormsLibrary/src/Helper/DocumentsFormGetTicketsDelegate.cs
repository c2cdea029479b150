/*
 * Takes an IDocumentInfo and returns an ITicketInfo list; IDocumentsForm.TicketsGetter holds one.
 */
using System.Collections.Generic;
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace FormsLibrary.Helper
{
    public delegate List<ITicketInfo> DocumentsFormGetTicketsDelegate(IDocumentInfo documentInfo);    
}
