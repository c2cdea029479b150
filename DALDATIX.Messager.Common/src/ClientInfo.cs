/*
 * Names a messaging client by module and IP address so it can travel, serialized, inside a
 * Message.
 */
using System;
using System.Net;

namespace DALDATIX.Messager.Common
{
    [Serializable]
    public class ClientInfo
    {
        private string _moduleName;
        private IPAddress _ipAddress;

        public string ModuleName {
            get { return _moduleName; }
            set { _moduleName = value; }
        }

        public IPAddress IPAddress {
            get { return _ipAddress; }
            set { _ipAddress = value; }
        }

        public ClientInfo(string moduleName, IPAddress ipAddress)
        {
            _ipAddress = ipAddress;
            _moduleName = String.IsNullOrEmpty(moduleName) ? ipAddress.ToString() : moduleName;
        }

        public ClientInfo()
        {
            _ipAddress = IPAddress.Loopback;
            _moduleName = string.Empty;
        }
    }
}
