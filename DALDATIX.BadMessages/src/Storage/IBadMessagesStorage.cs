/*
 * Storage contract for bad messages: list unhandled and handled messages, remove one, re-read one
 * in another encoding, and save a ticket that marks it handled.
 */
using DALDATIX.BadMessages.ValueObjects;
using System.Collections.Generic;
using System.Text;

namespace DALDATIX.BadMessages.Storage
{
    public interface IBadMessagesStorage
    {
        IEnumerable<IBadMessage> GetUnhandledBadMessagesList();

        void RemoveBadMessage(IBadMessage badMessage);

        void ReloadBadMessageInGivenEncoding(IBadMessage badMessage, Encoding encoding);

        void SaveBadMessageTicket(IBadMessage badMessage, IBadMessageTicket messageTicket);

        IEnumerable<IBadMessage> GetHandledBadMessagesList();
    }
}
