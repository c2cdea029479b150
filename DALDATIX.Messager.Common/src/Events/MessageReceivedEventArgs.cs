/*
 * Event payload that hands a received Message to subscribers; the message is fixed at construction
 * and read-only afterwards.
 */
using System;
namespace DALDATIX.Messager.Common.Events
{
    public class MessageReceivedEventArgs : EventArgs
    {
        private readonly Message _message;
        public Message Message {
            get { return _message; }
        }

        public MessageReceivedEventArgs(Message message)
        {
            _message = message;
        }
    }
}
