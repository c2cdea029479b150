/*
 * Connect opens the TCP connection and runs the handshake on the caller's thread. It then
 * publishes the client under _syncRoot and starts a background reader thread, which raises
 * MessageReceived for each incoming message until the stream fails or the server sends
 * DisconnectionRequest. Disconnect is the only place that clears _tcpClient, so the reader and
 * Dispose meet only there, and whichever clears it closes the socket. ConnectionClosed is raised
 * only when the reader itself ends its current connection.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using DALDATIX.Messager.Common;
using DALDATIX.Messager.Common.Configuration;
using DALDATIX.Messager.Common.Enums;
using DALDATIX.Messager.Common.Events;
using DALDATIX.Messager.Common.Exceptions;

namespace DALDATIX.Messager.Client
{
    /// <summary>
    /// Client side of MessagerServer: Connect sends a ConnectionRequest with the module name of the
    /// parameters, then every message the server sends raises MessageReceived until either side
    /// closes the connection. Connect can be called again after the connection is lost.
    /// </summary>
    public class MessagerClient : IDisposable
    {
        /// <summary>
        /// Guards _tcpClient and _isDisposed. SendMessageToServer holds it for the whole write, so
        /// the bytes of two messages never interleave on the stream.
        /// </summary>
        private readonly object _syncRoot = new object();
        private readonly ConnectionParameters _serverParameters;
        private TcpClient _tcpClient;
        /// <summary>
        /// Set in Connect before the handshake and kept after disconnection, so Dispose can reuse
        /// it in the DisconnectionRequest.
        /// </summary>
        private ClientInfo _clientInfo;
        private bool _isDisposed;

        public event EventHandler ConnectionEstablished;
        public event EventHandler ConnectionClosed;
        /// <summary>
        /// Raised on the reader thread, not the caller's thread; the next message is not read until
        /// the handlers return.
        /// </summary>
        public event MessageReceivedEventHandler MessageReceived;

        public MessagerClient(ConnectionParameters serverParameters)
        {
            _serverParameters = serverParameters;
        }

        public bool Connected
        {
            get { lock (_syncRoot) { return _tcpClient != null; } }
        }

        public bool IsDisposed
        {
            get { lock (_syncRoot) { return _isDisposed; } }
        }

        /// <summary>
        /// Blocks until the handshake answer arrives. Every failure comes out as a
        /// CommunicateException and leaves the client disconnected.
        /// </summary>
        public void Connect()
        {
            if (_serverParameters == null)
            {
                throw new NotSetConnectionParametersException();
            }
            var tcpClient = new TcpClient();
            try
            {
                tcpClient.Connect(_serverParameters.IPAddress, _serverParameters.Port);
                NetworkStream stream = tcpClient.GetStream();
                // The socket's local address, which is that of the interface used to reach the
                // server, identifies this client.
                var address = ((IPEndPoint)tcpClient.Client.LocalEndPoint).Address;
                _clientInfo = new ClientInfo(_serverParameters.ModuleName, address);
                Write(stream, new Message(_clientInfo, MessagerType.ConnectionRequest, null));
                // The server answers with the request itself, or with DisconnectionRequest when it
                // refuses the client.
                if (MessageBinarySerializer.Deserialize(stream).MessagerType != MessagerType.ConnectionRequest)
                {
                    throw new CommunicateException(MessagerType.DisconnectionRequest.ToString());
                }
            }
            catch (Exception ex)
            {
                tcpClient.Close();
                // A refusal already thrown as CommunicateException passes unchanged; any other
                // exception is wrapped with its message.
                throw ex as CommunicateException ?? new CommunicateException(ex.Message, ex);
            }
            lock (_syncRoot)
            {
                // Published only after the handshake, so until then Connected is false and
                // SendMessageToServer drops messages.
                _tcpClient = tcpClient;
            }
            new Thread(HandleServer) { IsBackground = true }.Start(tcpClient);
            // Raised after the reader has started, so a MessageReceived can arrive before
            // ConnectionEstablished.
            Raise(ConnectionEstablished);
        }

        /// <summary>
        /// Like MessagerServer.SendMessageTo, a message that cannot be sent is dropped.
        /// </summary>
        public void SendMessageToServer(Message message)
        {
            try
            {
                lock (_syncRoot)
                {
                    if (_tcpClient != null)
                    {
                        Write(_tcpClient.GetStream(), message);
                    }
                }
            }
            catch (Exception)
            {
                // ignored
            }
        }

        public void Close()
        {
            Dispose();
        }

        public void Dispose()
        {
            // Marked first, then the DisconnectionRequest is sent while _tcpClient is still set;
            // after Disconnect the send would be dropped.
            lock (_syncRoot)
            {
                _isDisposed = true;
            }
            // ClientInfo() holds IPAddress.Loopback, which Mono's BinaryFormatter cannot serialise; the connection's own info is sent.
            SendMessageToServer(new Message(_clientInfo, MessagerType.DisconnectionRequest, null));
            // Closing the socket makes the reader's Deserialize fail. Its own Disconnect then
            // returns false, so Close and Dispose never raise ConnectionClosed.
            Disconnect(null);
        }

        private void HandleServer(object arg)
        {
            var tcpClient = (TcpClient)arg;
            while (true)
            {
                Message message;
                try
                {
                    message = MessageBinarySerializer.Deserialize(tcpClient.GetStream());
                }
                catch (Exception)
                {
                    // A closed or broken stream ends the connection.
                    break;
                }
                if (message.MessagerType == MessagerType.DisconnectionRequest)
                {
                    break;
                }
                var handler = MessageReceived;
                if (handler != null) handler(this, new MessageReceivedEventArgs(message));
            }
            // The thread was given its own TcpClient so this returns false once Dispose closed it
            // or a later Connect replaced it. For example, after a reconnect the old reader stays
            // silent.
            if (Disconnect(tcpClient))
            {
                Raise(ConnectionClosed);
            }
        }

        /// <summary>
        /// Clears _tcpClient when it is expected, or in any case when expected is null. Returns
        /// true only to the caller that cleared it, and closes the socket outside the lock.
        /// </summary>
        private bool Disconnect(TcpClient expected)
        {
            TcpClient tcpClient;
            lock (_syncRoot)
            {
                tcpClient = _tcpClient;
                if (tcpClient == null || (expected != null && tcpClient != expected))
                {
                    return false;
                }
                _tcpClient = null;
            }
            tcpClient.Close();
            return true;
        }

        /// <summary>
        /// The message is serialised whole and written in one call. Exceptions propagate; Connect
        /// turns them into CommunicateException and SendMessageToServer swallows them.
        /// </summary>
        private static void Write(NetworkStream stream, Message message)
        {
            byte[] bytes = MessageBinarySerializer.Serialize(message);
            stream.Write(bytes, 0, bytes.Length);
            stream.Flush();
        }

        private void Raise(EventHandler handler)
        {
            if (handler != null) handler(this, EventArgs.Empty);
        }
    }
}
