using System.Xml;
using DALDATIX.DataManager.Common.Enums;
using DALDATIX.ProxyTransport.Enums;

namespace DALDATIX.ProxyTransport.Helper
{
    /// <summary>
    /// Type for transport works.
    /// </summary>
    public class TransportMessage
    {
        /// <summary>
        /// Trasport type.
        /// </summary>
        public TransportType TransportType { get; set; }
        
        /// <summary>
        /// Подписанное сообщение.
        /// </summary>
        public XmlDocument SignedMessage { get; set; }
        
        /// <summary>
        /// Сообщение.
        /// </summary>
        public XmlDocument Message { get; set; }
        
        /// <summary>
        /// Message as byte.
        /// </summary>
        public byte[] MessageBytes { get; set; }
        
        /// <summary>
        /// Message ID.
        /// </summary>
        public long MessageID { get; set; }
        
        /// <summary>
        /// Message type.
        /// </summary>
        public MessageType MessageType { get; set; }
        
        /// <summary>
        /// Sender.
        /// </summary>
        public string Sender { get; set; }
        
        /// <summary>
        /// Receiver.
        /// </summary>
        public string Receiver { get; set; }
        
        /// <summary>
        /// Валиден ли ЭЦП сообщения.
        /// </summary>
        public SignatureValidateStatus IsEdsValid { get; set; }
        
        /// <summary>
        /// File name.
        /// </summary>
        public string FileName { get; set; }
        
        /// <summary>
        /// Message number.
        /// </summary>
        public int? MessageNumber { get; set; }

        /// <summary>
        /// Проставлен ли признак что документ является битым.
        /// </summary>
        public bool IsBad { get; set; }
    }
}
