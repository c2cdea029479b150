/*
 * Builds a ticket from a bad message by copying its fields, then wraps the ticket in a transport
 * message and hands it to the injected proxy transport. The ticket is serialized as the message
 * body, and the file name comes from the original message id. The only state is the transport, so
 * CreateTicket and SendTicket can be called in any combination.
 */
using DALDATIX.BadMessages.ValueObjects;
using DALDATIX.Common.Xml;
using DALDATIX.DataManager.Common.Enums;
using DALDATIX.ProxyTransport.Helper;
using DALDATIX.ProxyTransport.Interfaces;

namespace DALDATIX.BadMessages.Services
{
    public class BadMessagesTicketService : IBadMessagesTicketService
    {
        private readonly IProxyTransport _proxyTransport;

        public BadMessagesTicketService(IProxyTransport proxyTransport)
        {
            _proxyTransport = proxyTransport;
        }

        public IBadMessageTicket CreateTicket(IBadMessage badMessage)
        {
            // Guid and OriginalMessageId both receive the message's MessageId. Document and
            // Encoding are left unset here.
            return new BadMessageTicket
                {
                    Description = badMessage.ErrorDescription,
                    TransportType = badMessage.TransportType,
                    Name = badMessage.MessageName,
                    Sender = badMessage.Sender,
                    Receiver = badMessage.Receiver,
                    Guid = badMessage.MessageId,
                    Timestamp = badMessage.Timestamp,
                    OriginalMessageId = badMessage.MessageId
                };
        }

        public void SendTicket(IBadMessageTicket badMessageTicket)
        {
            _proxyTransport.Send(CreateTransportMessage(badMessageTicket));
        }

        private static TransportMessage CreateTransportMessage(IBadMessageTicket badMessageTicket)
        {
            // The outgoing message is always marked bad, with EdsIncorrect signature status, and
            // is addressed to the ticket's receiver.
            return new TransportMessage
                {
                    FileName = CreateNewNameBadMessageTicket(badMessageTicket.OriginalMessageId.ToString()),
                    IsEdsValid = SignatureValidateStatus.EdsIncorrect,
                    Message = GenericXmlSerializerUtils.Serialize(badMessageTicket),
                    MessageType = MessageType.BadMessage,
                    Receiver = badMessageTicket.Receiver,
                    TransportType = badMessageTicket.TransportType,
                    IsBad = true
                };
        }

        /// <summary>
        /// Guid.ToString uses the hyphenated format, so Guid.Empty gives
        /// "Ack2.00000000-0000-0000-0000-000000000000.xml".
        /// </summary>
        private static string CreateNewNameBadMessageTicket(string name)
        {
            string newName = string.Empty;
            newName = "Ack2." + name + ".xml";
            return newName;
        }
    }
}
