/*
 * Contract for turning a bad message into a ticket and dispatching that ticket.
 */
using DALDATIX.BadMessages.ValueObjects;

namespace DALDATIX.BadMessages.Services
{
    public interface IBadMessagesTicketService
    {
        IBadMessageTicket CreateTicket(IBadMessage badMessage);

        void SendTicket(IBadMessageTicket badMessageTicket);
    }
}
