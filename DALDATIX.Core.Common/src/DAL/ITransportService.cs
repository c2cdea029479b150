/*
 * Contract for sending a Message or a Receipt over a chosen TransportType.
 */
using DALDATIX.Core.Common.BL.Models;

namespace DALDATIX.Core.Common.DAL
{
    /// <summary>
    /// Интерфейс для доставки сообщений
    /// </summary>
    public interface ITransportService
    {
        void SendMessage(Message message, TransportType transport);

        void SendReceipt(Receipt receipt, TransportType transport);
    }
}
