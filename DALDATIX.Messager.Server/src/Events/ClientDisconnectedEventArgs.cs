/*
 * Carries the ClientInfo of a client that has left to ClientDisconnected subscribers. The value is
 * fixed at construction and can only be read afterwards.
 */
using System;
using DALDATIX.Messager.Common;

namespace DALDATIX.Messager.Server.Events
{
    public class ClientDisconnectedEventArgs : EventArgs
    {
        private readonly ClientInfo _client;

        public ClientInfo Client
        {
            get { return _client; }
        }

        public ClientDisconnectedEventArgs(ClientInfo clientInfo)
        {
            _client = clientInfo;
        }
    }
}
