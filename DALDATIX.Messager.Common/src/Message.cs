/*
 * Defines the unit clients exchange, a sender, a MessagerType and any content, and converts it to
 * and from bytes with BinaryFormatter. Serialize walks the whole object graph, so ClientInfo and
 * the content must be serializable; both Deserialize overloads cast back to Message and report
 * failures as MessageCastException.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using DALDATIX.Messager.Common.Enums;
using DALDATIX.Messager.Common.Exceptions;

namespace DALDATIX.Messager.Common
{
    [Serializable]
    public class Message : ICloneable
    {
        private ClientInfo _client;
        private MessagerType _messagerType;
        private object _messageContent;

        public ClientInfo Client {
            get { return _client; }
            set { _client = value; }
        }

        public MessagerType MessagerType {
            get { return _messagerType; }
            set { _messagerType = value; }
        }
        
        public object MessageContent {
            get { return _messageContent; }
            set { _messageContent = value; }
        }

        public Message(ClientInfo client, MessagerType messagerType, object messageContent) 
        {
            _client = client;
            _messagerType = messagerType;
            _messageContent = messageContent;
        }

        public object Clone()
        {
            // Shallow copy: the clone shares the same ClientInfo and content objects, so changing
            // them through one message shows in the other.
            return new Message(_client, _messagerType, _messageContent);
        }
    }

    public static class MessageBinarySerializer
    {
        private static readonly Object Locker = new Object();
        public static byte[] Serialize(Message message) 
        {
            using(var ms = new MemoryStream())
            {
                var f = new BinaryFormatter();
                f.Serialize(ms, message);
                return ms.ToArray();
            }
        }

        public static Message Deserialize(byte[] bytes)
        {
            using (var ms = new MemoryStream(bytes))
            {
                var f = new BinaryFormatter();
                try
                {
                    return (Message)f.Deserialize(ms);
                }
                catch (InvalidCastException exception)
                {
                    // Only a wrong result type is rewrapped here, keeping its text but not the
                    // inner exception; other deserialization errors propagate unchanged.
                    throw new MessageCastException(exception.Message);
                }
            }
        }

        /// <summary>
        /// Reads from the stream's current position and leaves it open; every failure, not only a
        /// bad cast, becomes a MessageCastException with no detail.
        /// </summary>
        public static Message Deserialize(Stream stream)
        {
            var f = new BinaryFormatter();
            try
            {
                return (Message)f.Deserialize(stream);
            }
            catch (Exception)
            {
                throw new MessageCastException();
            }
        }
    }
}
