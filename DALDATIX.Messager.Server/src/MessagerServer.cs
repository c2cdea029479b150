/*
 * Runs a TCP message server. Start opens a listener and a background thread that accepts
 * connections and runs a handshake on each one. When a client is accepted, that thread records it
 * in a shared dictionary and starts a background reader thread for it. Reader threads deserialize
 * messages and raise MessageReceived, or remove the client and raise ClientDisconnected when it
 * asks to leave or its connection drops. SendMessageTo and SendMessageToAll write serialized
 * messages to the recorded connections. One lock object guards the client dictionary, the started
 * and disposed flags and event subscription.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using DALDATIX.Messager.Common;
using DALDATIX.Messager.Common.Configuration;
using DALDATIX.Messager.Common.Enums;
using DALDATIX.Messager.Common.Events;
using DALDATIX.Messager.Common.Exceptions;
using DALDATIX.Messager.Server.Events;
using DALDATIX.Messager.Server.Interfaces;

namespace DALDATIX.Messager.Server
{
    public sealed class MessagerServer : IMessagerServer
    {
        #region fields
        private bool _isDisposed;
        /// <summary>
        /// Identity of the server itself; created empty and filled with the module name and address
        /// from the parameters when Start runs.
        /// </summary>
        private readonly ClientInfo _serverInfo;
        private ConnectionParameters _serverParameters;
        private bool _started;
        private readonly object _syncRoot = new object();
        private TcpListener _serverListener;
        /// <summary>
        /// Accepted connections keyed by the ClientInfo built during the handshake; the accept and
        /// client threads change it and senders read it, so changes happen under _syncRoot.
        /// </summary>
        private readonly Dictionary<ClientInfo, TcpClient> _clients = new Dictionary<ClientInfo, TcpClient>();
        #endregion

        #region events
        private event ClientConnectedEventHandler _clientConnected;

        private event ClientDisconnectedEventHandler _clientDisconnected;

        private event MessageReceivedEventHandler _messageReceived;
        #endregion

        #region constructors
        /// <summary>
        /// Leaves ServerParameters null, so they must be assigned before Start, or Start does
        /// nothing.
        /// </summary>
        public MessagerServer()
        {
            _serverInfo = new ClientInfo();
        }

        public MessagerServer(ConnectionParameters serverParameters)
        {
            _serverInfo = new ClientInfo();
            _serverParameters = serverParameters;
        }
        #endregion

        #region properties
        /// <summary>
        /// Subscription is serialized on _syncRoot; handlers are later invoked on the accept thread
        /// or a client thread, not on the subscriber's thread.
        /// </summary>
        public event ClientConnectedEventHandler ClientConnected
        {
            add
            {
                lock (_syncRoot)
                {
                    _clientConnected += value;
                }
            }

            remove
            {
                lock (_syncRoot)
                {
                    _clientConnected -= value;
                }
            }
        }

        public event ClientDisconnectedEventHandler ClientDisconnected
        {
            add
            {
                lock (_syncRoot)
                {
                    _clientDisconnected += value;
                }
            }

            remove
            {
                lock (_syncRoot)
                {
                    _clientDisconnected -= value;
                }
            }
        }

        public event MessageReceivedEventHandler MessageReceived
        {
            add
            {
                lock (_syncRoot)
                {
                    _messageReceived += value;
                }
            }

            remove
            {
                lock (_syncRoot)
                {
                    _messageReceived -= value;
                }
            }
        }

        /// <summary>
        /// Get the value indicating whether the service is started or not
        /// </summary>
        public bool Started
        {
            get
            {
                lock (_syncRoot)
                {
                    return _started;
                }
            }

            // Set true by the accept thread once it begins running, so a read right after Start
            // returns may still give false.
            private set
            {
                lock (_syncRoot)
                {
                    _started = value;
                }
            }
        }

        public ClientInfo ServerInfo
        {
            get { return _serverInfo; }
        }

        public ConnectionParameters ServerParameters
        {
            get { return _serverParameters; }
            set { _serverParameters = value; }
        }

        public bool IsDisposed
        {
            get
            {
                lock (_syncRoot)
                {
                    return _isDisposed;
                }
            }
        }

        public List<ClientInfo> Clients
        {
            get
            {
                lock (_syncRoot)
                {
                    // Returns a copy of the keys so callers can iterate while client threads add
                    // or remove entries.
                    return new List<ClientInfo>(_clients.Keys);
                }
            }
        }
        #endregion

        /// <summary>
        /// Start the server service
        /// </summary>
        public void Start()
        {
            // Without parameters the call returns silently and nothing is started.
            if (_serverParameters != null)
            {
                lock (_syncRoot)
                {
                    _serverListener = new TcpListener(_serverParameters.IPAddress, _serverParameters.Port);
                    try
                    {
                        _serverListener.Start();            
                    }
                    catch (SocketException ex)
                    {
                        // A bind failure, such as a port already in use, surfaces as
                        // CommunicateException carrying only the socket message.
                        throw new CommunicateException(ex.Message);
                    }
                    _serverInfo.ModuleName = _serverParameters.ModuleName;
                    _serverInfo.IPAddress = _serverParameters.IPAddress;
                    Thread serverThread = new Thread(HandleConnections);
                    serverThread.IsBackground = true;
                    // The accept loop runs on a background thread, so it does not keep the process
                    // alive on its own.
                    serverThread.Start();
                }
            }
        }

        public void SendMessageTo(ClientInfo clientInfo,MessagerType messageType, object messageContent)
        {
            try
            {
                Message messageEntity = new Message(clientInfo, messageType, messageContent);
                byte[] messageBytes = MessageBinarySerializer.Serialize(messageEntity);
                // An unknown client makes the indexer throw KeyNotFoundException; that, like any
                // serialization or write error, is caught below, so a failed send simply returns.
                if (_clients[clientInfo].Connected)
                {
                    NetworkStream networkStream = _clients[clientInfo].GetStream();
                    networkStream.Write(messageBytes, 0, messageBytes.Length);
                    networkStream.Flush();
                }
            }
            catch (Exception)
            {
                // ignored
            }
        }

        public void SendMessageToAll(MessagerType messageType, object messageContent)
        {
            // Iterates the snapshot from Clients; each send succeeds or fails on its own without
            // stopping the rest.
            foreach (var client in Clients)
            {
                SendMessageTo(client, messageType, messageContent);
            }
        }

        public ClientInfo GetClientByName(string clientName)
        {
            foreach (var clientView in Clients)
            {
                // Exact, case-sensitive match on module name; with several matches the snapshot
                // order decides which is returned, and null means none matched.
                if (clientView.ModuleName == clientName)
                {
                    return clientView;
                }
            }
            return null;
        }
        /// <summary>
        /// Close the server service
        /// </summary>
        public void Close()
        {
            // Close is only an alias for Dispose.
            Dispose();
        }

        /// <summary>
        /// cleanup
        /// </summary>
        public void Dispose()
        {
            lock (_syncRoot)
            {
                // Second and later calls do nothing, which matters because stopping the listener
                // makes the accept thread call Close again.
                if (!_isDisposed)
                {
                    if (_serverListener != null)
                    {
                        // Stopping the listener makes the blocked AcceptTcpClient throw
                        // SocketException, which ends the accept loop.
                        _serverListener.Stop();
                    }
                    // Iterates a copy of the connections rather than the dictionary itself.
                    foreach (var client in new List<TcpClient>(_clients.Values))
                    {
                        if (client != null && client.Connected)
                        {
                            client.Close();
                        }
                    }
                    _clients.Clear();
                    // The Started setter re-enters _syncRoot, which Monitor allows on the same
                    // thread.
                    Started = false;
                    _isDisposed = true;
                }                
            }
        }

        private void HandleConnections()
        {
            Started = true;        
            while (true)
            {
                TcpClient tcpClient;
                try
                {
                    // Blocks until a client connects.
                    tcpClient = _serverListener.AcceptTcpClient();

                }
                catch (SocketException)
                {
                    // Also reached after Dispose stops the listener; the repeated Close is then a
                    // no-op.
                    Close();
                    break;
                }

                try
                {
                    if (!tcpClient.Connected)
                    {
                        // A closed connection here ends the whole accept loop, not just this
                        // client.
                        break;
                    }
                    NetworkStream networkStream = tcpClient.GetStream();                    

                    //trans the connection authorization
                    Message requestMessage = MessageBinarySerializer.Deserialize(networkStream);

                    // Handshake: the first message must be a ConnectionRequest with a non-empty
                    // module name. For example, a request named Logger is recorded as
                    // ClientInfo("Logger", remote address), and the same message, now carrying
                    // that info, is echoed back as the acceptance.
                    if (!string.IsNullOrEmpty(requestMessage.Client.ModuleName) && requestMessage.MessagerType == MessagerType.ConnectionRequest)
                    {
                        System.Net.IPAddress ipAddress = ((System.Net.IPEndPoint)tcpClient.Client.RemoteEndPoint).Address;

                        // The address comes from the socket's remote endpoint and replaces
                        // whatever the client reported in its request.
                        ClientInfo clientInfo = new ClientInfo(requestMessage.Client.ModuleName, ipAddress);
                        //set client info
                        requestMessage.Client = clientInfo;
                        //add connection client to client list
                        lock (_syncRoot) { _clients.Add(clientInfo, tcpClient); }
                        //raise the connection event
                        InvokeClientConnected(new ClientConnectedEventArgs(clientInfo));
                        //handle other request
                        Thread clientThread = new Thread(HandleClient);
                        clientThread.IsBackground = true;
                        // The reader thread starts before the reply below is written, so it may
                        // already be reading while the acceptance is sent.
                        clientThread.Start(clientInfo);
                    }
                    else
                    {
                        //cannot find any connection info , send reject  signal
                        requestMessage.MessagerType = MessagerType.DisconnectionRequest;
                    }
                  
                    // Both outcomes reply by echoing the request: with its original type and the
                    // assigned ClientInfo on acceptance, or with DisconnectionRequest on
                    // rejection.
                    byte[] datainbytes = MessageBinarySerializer.Serialize(requestMessage);
                    networkStream.Write(datainbytes, 0, datainbytes.Length);
                }
                catch (MessageCastException)
                {
                    // An unreadable handshake skips this connection and keeps accepting others.
                    continue;
                }
                catch (SocketException)
                {
                    Started = false;
                    Dispose();
                    break;
                }
                catch (Exception ex)
                {
                    // Any other failure, including Add finding an equal ClientInfo already
                    // registered, stops the server and disposes every client.
                    Started = false;
                    Dispose();
                    break;
                }
            }
        }

        private void HandleClient(object arg)
        {
            ClientInfo clientInfoView = (ClientInfo) arg;
            // A null argument ends the thread at once.
            if (clientInfoView == null) return;

            TcpClient tcpClient;
            NetworkStream networkStream;
            try
            {
                // The client may already be gone, for example after Dispose cleared the
                // dictionary; the lookup then throws and the thread ends.
                tcpClient = _clients[clientInfoView];
                networkStream = tcpClient.GetStream();
            }
            catch (Exception ex)
            {
                return;
            }           

            while (true)
            {
                if (!tcpClient.Connected)
                {
                    break;
                }

                try
                {
                    Message message = MessageBinarySerializer.Deserialize(networkStream);
                    //client triggered the disconnection
                    if (message.MessagerType == MessagerType.DisconnectionRequest)
                    {
                        // The event is raised before removal, so handlers calling Clients still
                        // see this client.
                        InvokeClientDisconnected(new ClientDisconnectedEventArgs(clientInfoView));
                        lock (_syncRoot) { _clients[clientInfoView].Close(); _clients.Remove(clientInfoView); }
                        return;
                    }
                    else
                    {
                        InvokeMessageReceived(new MessageReceivedEventArgs(message));
                    }
                }
                catch (MessageCastException)
                {
                    // A read at the end of the stream fails too: the client has gone without a disconnection request.
                    if (tcpClient.Client.Poll(0, SelectMode.SelectRead) && tcpClient.Client.Available == 0)
                    {
                        break;
                    }
                    // Otherwise the unreadable message is skipped and reading continues on the
                    // same stream.
                    continue;
                }
                catch (IOException)
                {
                    // Removal and the event happen only when the socket reports disconnected;
                    // otherwise the thread ends but the entry stays in the dictionary.
                    if (!tcpClient.Connected)
                    {
                        lock (_syncRoot) { _clients.Remove(clientInfoView); }
                        InvokeClientDisconnected(new ClientDisconnectedEventArgs(clientInfoView));
                    }
                    return;
                }
                catch (Exception)
                {
                    if (!tcpClient.Connected)
                    {
                        lock (_syncRoot) { _clients.Remove(clientInfoView); }
                        InvokeClientDisconnected(new ClientDisconnectedEventArgs(clientInfoView));
                    }
                    return;
                }
            }
            // Reached when the loop sees Connected false or the peer closed after a failed read.
            lock (_syncRoot) { _clients.Remove(clientInfoView); }
            InvokeClientDisconnected(new ClientDisconnectedEventArgs(clientInfoView));
        }

        #region raise the event
        private void InvokeClientConnected(ClientConnectedEventArgs e)
        {
            // Copying the delegate first means an unsubscribe on another thread between the check
            // and the call cannot leave a null to invoke.
            var handler = _clientConnected;
            if (handler != null) handler(this, e);
        }

        private void InvokeClientDisconnected(ClientDisconnectedEventArgs e)
        {
            var handler = _clientDisconnected;
            if (handler != null) handler(this, e);
        }

        private void InvokeMessageReceived(MessageReceivedEventArgs e)
        {
            var handler = _messageReceived;
            if (handler != null) handler(this, e);
        }
        #endregion
    }
}
