using System.Text;
using DALDATIX.ProxyTransport.Enums;
using DALDATIX.DataManager.Common.Enums;

namespace DALDATIX.ProxyTransport.Helper
{
    /// <summary>
    /// WorkStation transport.
    /// </summary>
    public class TransportInternalMessage
    {
        /// <summary>
        /// TransportType property.
        /// </summary>
        public TransportType TransportType { get; set; }
        
        /// <summary>
        /// All message sent in the encrypted form.
        /// </summary>
        public byte[] Message { get; set; }
        
        /// <summary>
        /// Sender property.
        /// </summary>
        public string Sender { get; set; }
        
        /// <summary>
        /// Receiver property.
        /// </summary>
        public string Receiver { get; set; }
        
        /// <summary>
        /// Message type.
        /// </summary>
        public MessageType Type { get; set; }
        
        /// <summary>
        /// File name property.
        /// </summary>
        public string FileName { get; set; }
        
        /// <summary>
        /// Encoding property.
        /// </summary>
        public Encoding Encoding { get; set; }
    }
}
