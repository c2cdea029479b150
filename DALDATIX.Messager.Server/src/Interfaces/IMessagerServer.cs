/*
 * Contract for a message server. Start begins accepting clients, the three events report arrivals,
 * departures and incoming messages, and SendMessageTo and SendMessageToAll push messages out.
 * Close and Dispose end the service, while IsDisposed, Started and Clients expose its current
 * state.
 */
using System;
using System.Collections.Generic;
using DALDATIX.Messager.Common;
using DALDATIX.Messager.Common.Configuration;
using DALDATIX.Messager.Common.Enums;
using DALDATIX.Messager.Common.Events;
using DALDATIX.Messager.Server.Events;

namespace DALDATIX.Messager.Server.Interfaces
{
    public interface IMessagerServer :IDisposable
    {
        event ClientConnectedEventHandler ClientConnected;
        event ClientDisconnectedEventHandler ClientDisconnected;
        event MessageReceivedEventHandler MessageReceived;

        ClientInfo ServerInfo { get; }

        ConnectionParameters ServerParameters { get; }
        
        List<ClientInfo> Clients { get; }

        bool IsDisposed { get; }

        bool Started { get; }

        void Start();

        void SendMessageTo(ClientInfo clientInfo, MessagerType messageType, object messageContent);

        void SendMessageToAll(MessagerType messageType, object messageContent);

        void Close();
    }
}
