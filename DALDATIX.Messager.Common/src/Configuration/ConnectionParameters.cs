/*
 * Mutable holder of the server address, port and module name; MessagerClient passes the first two
 * to TcpClient.Connect and puts the name in its ConnectionRequest.
 */
using System;
using System.Net;

namespace DALDATIX.Messager.Common.Configuration
{
    [Serializable]
    public class ConnectionParameters
    {
        private string _moduleName;
        private IPAddress _ipAddress;
        private int _port;

        public string ModuleName {
            get { return _moduleName; }
            set { _moduleName = value; }
        }

        public IPAddress IPAddress {
            get { return _ipAddress; }
            set { _ipAddress = value; }
        }

        public int Port {
            get { return _port; }
            set { _port = value; }
        }

        /// <summary>
        /// Nothing is checked here; a null address or an invalid port fails only later, in Connect,
        /// as a CommunicateException.
        /// </summary>
        public ConnectionParameters(string moduleName, IPAddress ipAddress, int port)
        {
            _moduleName = moduleName;
            _ipAddress = ipAddress;
            _port = port;
        }
    }
}
