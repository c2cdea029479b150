using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DALDATIX.ProxyTransport.Helper;
using DALDATIX.ProxyTransport;
using DALDATIX.ProxyTransport.Enums;
using DALDATIX.ProxyTransport.Events;

namespace DALDATIX.ProxyTransport.Interfaces
{
    /// <summary>
    /// Contract for the proxy that fronts one or more transports registered through CollectionAdd.
    /// It carries status, the invoke form and the auto-check setting for them, and re-exposes their
    /// events so callers subscribe in one place.
    /// </summary>
    public interface IProxyTransport
    {
        #region ------------- methods --------------------

        /// <summary>
        /// method is connected
        /// </summary>
        /// <returns>bool is connected or not</returns>
        bool IsConnect();
        
        /// <summary>
        /// method disconnected
        /// </summary>
        void Disconnect();

        /// <summary>
        /// method add transporter
        /// </summary>
        /// <param name="transport">ISDFOTransport transport</param>
        void CollectionAdd(ISDFOTransport transport);

        /// <summary>
        /// method send 1 message
        /// </summary>
        /// <param name="message">TransportMessage message</param>
        void Send(TransportMessage message);


        /// <summary>
        /// Overload that adds the isboosterlogic flag, which ISDFOTransport also takes on Send and
        /// CheckIncoming. The one-argument Send stays alongside it, so implementations must keep
        /// both paths consistent.
        /// </summary>
        void Send(TransportMessage message, bool isboosterlogic);

        /// <summary>
        /// method send list of messages
        /// </summary>
        /// <param name="messages">List<TransportMessage></param>
        void Send(List<TransportMessage> messages);

        /// <summary>
        /// метод инициализации проксирования
        /// </summary>
        void Init();
        #endregion

        #region ------------ properties --------------

        /// <summary>
        /// property status of proxy transporter
        /// </summary>
        ProxyTransportStatus Status { get; set; }

        /// <summary>
        /// Form, which will use for invoke
        /// </summary>
        Form InvokerForm { set; }

        /// <summary>
        /// Is init
        /// </summary>
        bool IsInit { get; }

        /// <summary>
        /// is auto receive
        /// </summary>
        bool IsCheckIncomingAuto { get; set; }

        /// <summary>
        /// Period of checking incoming data in seconds
        /// </summary>
        double CheckIncomingInterval { set; }
        #endregion

        /// <summary>
        /// Takes no isboosterlogic argument, unlike ISDFOTransport.CheckIncoming(bool), so the
        /// proxy itself chooses the flag it passes on. The result is an int array; its meaning is
        /// set by the implementation, and callers should allow for an empty array.
        /// </summary>
        int[] CheckIncoming();

        #region ---------- events --------------
        /// <summary>
        /// event receiving data
        /// </summary>
        event ReceiveDataEventHadler ReceiveMessage;

        /// <summary>
        /// event which is throwed when document is not found
        /// </summary>
        event DocumentsNotFoundEventHandler DocumentsNotFound;

        /// <summary>
        /// event which is throwed when document is sent by FTP
        /// </summary>
        event DocumentIsSentEventHandler DocumentIsSent;

        /// <summary>
        /// event which is throwed when document is NOT sent by FTP
        /// </summary>
        event DocumentIsNotSentEventHandler DocumentIsNotSent;

        /// <summary>
        /// event which is throwed when quote messages was changed
        /// </summary>
        event QuoteMessagesChangedEventHandler QuoteMessagesChanged;

        /// <summary>
        /// event which is throwed when changed CheckIncoming status
        /// </summary>
        event TransportCheckIncomingStatusChangedEventHandler CheckIncomingStatusChanged;

        /// <summary>
        /// event which showes all count of incoming messages
        /// </summary>
        event ReceiveDataAllCountEventHadler ReceiveDataAllCount;

        /// <summary>
        /// event which  shows count of incoming data
        /// </summary>
        event ReceiveDataProcessChangedEventHandler ReceiveDataProcessChanged;

        /// <summary>
        /// event after process ReceiveData is complete
        /// </summary>
        event EventHandler ReceiveDataProcessComplete;
        /// <summary>
        /// event which throws when something docs dont found (needs transport type)
        /// </summary>
        event DocumentsNotFoundTransprotEventHandler DocumentsNotFoundTransprot;

        /// <summary>
        /// event which thorws when receive file errors saves in bad folder
        /// </summary>
        event BadDocumentSaveEventHandler BadDocumentSave;
        #endregion
    }
}
