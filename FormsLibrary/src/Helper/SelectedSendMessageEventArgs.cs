/*
 * Carries what to send: the MessagerType, an untyped content object and the target ClientInfo
 * list. The backing fields have no setters, so the values are fixed after construction. The list
 * itself is still the caller's instance and can still change.
 */
using System;
using System.Collections.Generic;
using DALDATIX.Messager.Common.Enums;
using DALDATIX.Messager.Common;

namespace FormsLibrary.Helper
{
    public class SelectedSendMessageEventArgs : EventArgs
    {
        private MessagerType _messagerType;
        private object _messageContent;
        private List<ClientInfo> _clients;

        public MessagerType MessageType
        {
            get { return _messagerType; }
        }

        public object MessageContent
        {
            get { return _messageContent; }
        }

        public List<ClientInfo> Clients
        {
            get { return _clients; }
        }

        public SelectedSendMessageEventArgs(MessagerType messagerType, object messageContent, List<ClientInfo> clients)
        {
            _messagerType = messagerType;
            _messageContent = messageContent;
            _clients = clients;
        }
    }
}
