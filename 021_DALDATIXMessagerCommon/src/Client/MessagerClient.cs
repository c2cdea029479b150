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
    /// Клиент мессагера: подключается к MessagerServer по TCP, представляется сообщением
    /// ConnectionRequest и дальше обменивается с сервером сообщениями MessageBinarySerializer.
    /// </summary>
    public sealed class MessagerClient : IDisposable
    {
        private readonly object _syncRoot = new object();
        private readonly ConnectionParameters _serverParameters;
        private TcpClient _tcpClient;
        private NetworkStream _networkStream;
        private bool _isDisposed;

        public event MessageReceivedEventHandler MessageReceived;
        public event EventHandler ConnectionEstablished;
        public event EventHandler ConnectionClosed;

        public MessagerClient(ConnectionParameters serverParameters)
        {
            _serverParameters = serverParameters;
        }

        public ClientInfo ClientInfo { get; private set; }

        public bool Connected
        {
            get
            {
                lock (_syncRoot)
                {
                    return _networkStream != null;
                }
            }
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

        /// <summary>
        /// Подключается к серверу. Сервер отвечает на ConnectionRequest тем же сообщением, а при отказе - DisconnectionRequest.
        /// </summary>
        public void Connect()
        {
            if (_serverParameters == null || _serverParameters.IPAddress == null)
            {
                throw new NotSetConnectionParametersException();
            }

            lock (_syncRoot)
            {
                if (_isDisposed || _networkStream != null)
                {
                    return;
                }

                var tcpClient = new TcpClient(_serverParameters.IPAddress.AddressFamily);
                try
                {
                    tcpClient.Connect(_serverParameters.IPAddress, _serverParameters.Port);
                    NetworkStream stream = tcpClient.GetStream();

                    // The address is parsed from text: the IPAddress singletons (Loopback, Any) are not serialisable on every runtime.
                    IPAddress localAddress = IPAddress.Parse(((IPEndPoint)tcpClient.Client.LocalEndPoint).Address.ToString());
                    var request = new Message(new ClientInfo(_serverParameters.ModuleName, localAddress), MessagerType.ConnectionRequest, null);
                    byte[] bytes = MessageBinarySerializer.Serialize(request);
                    stream.Write(bytes, 0, bytes.Length);
                    stream.Flush();

                    Message answer = MessageBinarySerializer.Deserialize(stream);
                    if (answer.MessagerType != MessagerType.ConnectionRequest)
                    {
                        throw new CommunicateException(answer.MessagerType.ToString());
                    }

                    ClientInfo = answer.Client;
                    _tcpClient = tcpClient;
                    _networkStream = stream;
                }
                catch (SocketException ex)
                {
                    tcpClient.Close();
                    throw new CommunicateException(ex.Message, ex);
                }
                catch (Exception)
                {
                    tcpClient.Close();
                    throw;
                }
            }

            var listener = new Thread(Listen) { IsBackground = true };
            listener.Start(_networkStream);

            Raise(ConnectionEstablished);
        }

        /// <summary>
        /// Отправляет сообщение серверу. Без соединения сообщение не отправляется.
        /// </summary>
        public void SendMessageToServer(Message message)
        {
            byte[] bytes = MessageBinarySerializer.Serialize(message);
            lock (_syncRoot)
            {
                if (_networkStream == null)
                {
                    return;
                }

                try
                {
                    _networkStream.Write(bytes, 0, bytes.Length);
                    _networkStream.Flush();
                }
                catch (Exception ex)
                {
                    throw new CommunicateException(ex.Message, ex);
                }
            }
        }

        /// <summary>
        /// Сообщает серверу об отключении и закрывает соединение.
        /// </summary>
        public void Close()
        {
            lock (_syncRoot)
            {
                if (_networkStream != null)
                {
                    try
                    {
                        byte[] bytes = MessageBinarySerializer.Serialize(new Message(ClientInfo, MessagerType.DisconnectionRequest, null));
                        _networkStream.Write(bytes, 0, bytes.Length);
                        _networkStream.Flush();
                    }
                    catch (Exception)
                    {
                        // ignored
                    }
                }

                _isDisposed = true;
            }

            Disconnect();
        }

        public void Dispose()
        {
            Close();
        }

        private void Listen(object arg)
        {
            var stream = (NetworkStream)arg;
            while (true)
            {
                Message message;
                try
                {
                    message = MessageBinarySerializer.Deserialize(stream);
                }
                catch (Exception)
                {
                    // The stream is closed or broken: a message that cannot be read ends the connection.
                    break;
                }

                if (message.MessagerType == MessagerType.DisconnectionRequest)
                {
                    break;
                }

                MessageReceivedEventHandler handler = MessageReceived;
                if (handler != null)
                {
                    handler(this, new MessageReceivedEventArgs(message));
                }
            }

            lock (_syncRoot)
            {
                if (_networkStream != stream)
                {
                    return;
                }
            }

            Disconnect();
        }

        private void Disconnect()
        {
            lock (_syncRoot)
            {
                if (_tcpClient == null)
                {
                    return;
                }

                _tcpClient.Close();
                _tcpClient = null;
                _networkStream = null;
            }

            Raise(ConnectionClosed);
        }

        private void Raise(EventHandler target)
        {
            EventHandler handler = target;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }
}
