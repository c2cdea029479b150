/*
 * Carries the ClientInfo of a newly accepted client to ClientConnected subscribers. The value is
 * fixed at construction and can only be read afterwards.
 */
using System;
using DALDATIX.Messager.Common;

namespace DALDATIX.Messager.Server.Events
{
    public class ClientConnectedEventArgs : EventArgs
    {
        private readonly ClientInfo _client;

        public ClientInfo Client
        {
            get { return _client; }
        }

        public ClientConnectedEventArgs(ClientInfo clientInfo)
        {
            _client = clientInfo;
        }
    }
}
