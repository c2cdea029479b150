/*
 * Declares a FileTransport subtype that adds no behaviour and passes its configuration and
 * document converter unchanged to the base constructor.
 */
using DALDATIX.ProxyTransport.Configuration;
using DALDATIX.ProxyTransport.Converters;

namespace DALDATIX.ProxyTransport.TransportWorker
{
    internal class BadMessagesTransport : FileTransport
    {
        public BadMessagesTransport(FileTransportConfig fileTransportConfig, IDocumentConverter documentConverter) : 
            base (fileTransportConfig, documentConverter)
        {
        }
    }
}
