using System;
using System.Collections.Generic;
using DALDATIX.ProxyTransport.Enums;
using DALDATIX.ProxyTransport.Helper;
using System.Windows.Forms;
using DALDATIX.ProxyTransport.Events;
using FtpFastiWrapper.Enums;
using DALDATIX.DataManager.Common.Enums;

namespace DALDATIX.ProxyTransport.Interfaces
{
    /// <summary>
    /// Contract for a single transport behind the proxy, identified by TransportType. Unlike the
    /// proxy it exposes explicit Connect with a ConnectionType, CheckIncomingProcessComplete and
    /// CloseInformationWindows, but no DocumentsNotFoundTransprot event.
    /// </summary>
    public interface ISDFOTransport
    {
        #region ------ properties ------
        /// <summary>
        /// transport type (get)
        /// </summary>
        TransportType TransportType{get;}

        /// <summary>
        /// Status of transporter (set / get)
        /// </summary>
        ProxyTransportStatus Status { get; set; }

        /// <summary>
        /// is init
        /// </summary>
        bool IsInit { get; }

        /// <summary>
        /// Form, which will use for invoke
        /// </summary>
        Form InvokerForm { set; }

        /// <summary>
        /// allow auto check incoming files
        /// </summary>
        bool IsCheckIncomingAuto { get; set; }

        /// <summary>
        /// Settable set of message types this transport works with. As an IEnumerable it may be
        /// lazily evaluated, so it may be enumerated again on each use; assign a materialized
        /// collection if it must stay fixed.
        /// </summary>
        IEnumerable<MessageType> NecessaryTypes { get; set; }
        #endregion

        #region ------- Methods ----------
        /// <summary>
        /// method send 1 message
        /// </summary>
        /// <param name="message">TransportMessage message</param>
        void Send(TransportMessage message);

        /// <summary>
        /// Same flag as IProxyTransport.Send(message, isboosterlogic); the proxy can forward the
        /// value it receives.
        /// </summary>
        void Send(TransportMessage transportMessage, bool isboosterlogic);
        /// <summary>
        /// method send list of messages
        /// </summary>
        /// <param name="messages">List<TransportMessage></param>
        void Send(List<TransportMessage> messages);
        /// <summary>
        /// Implementations are expected to report completion through IsInit.
        /// </summary>
        void Init();
        /// <summary>
        /// The flag mirrors the one on Send; the returned int array has the same shape as
        /// IProxyTransport.CheckIncoming.
        /// </summary>
        int[] CheckIncoming(bool isboosterlogic);
        #endregion

        #region ------- Events --------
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
        /// event after invoke proccess ReceiveData
        /// </summary>
        event EventHandler ReceiveDataProcessComplete;

        /// <summary>
        /// event after invoke proccess CheckIncoming
        /// </summary>
        event EventHandler CheckIncomingProcessComplete;
        /// <summary>
        /// event which is throwed when quote messages was changed
        /// </summary>
        event QuoteMessagesChangedEventHandler QuoteMessagesChanged;

        /// <summary>
        /// Raised when a received file fails processing and is saved to the bad folder, as the
        /// proxy's matching event describes.
        /// </summary>
        event BadDocumentSaveEventHandler BadDocumentSave;
        #endregion
        /// <summary>
        /// Spelled Disconect here while the proxy declares Disconnect, so implementers must match
        /// each spelling exactly.
        /// </summary>
        void Disconect();
        bool IsConnect();
        /// <summary>
        /// Returns a bool result for the given ConnectionType, while IsConnect reports the current
        /// state separately.
        /// </summary>
        bool Connect(ConnectionType connectionType);
        /// <summary>
        /// The seconds argument is a delay or timeout whose use is up to the implementation; it
        /// touches UI windows, so call it on the InvokerForm thread.
        /// </summary>
        void CloseInformationWindows(int seconds);

    }
}
