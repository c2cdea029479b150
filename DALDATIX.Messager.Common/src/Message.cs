/*
 * Defines the message the messenger passes around, made of a client, a type and a content object
 * of any kind, and converts it to and from bytes with BinaryFormatter. Serialize writes the whole
 * message. Both Deserialize overloads attach a binder that resolves only a fixed set of types, and
 * they turn failures into MessageCastException. The byte-array overload keeps the cast error's
 * text, and the stream overload reports any failure without text.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Serialization;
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
            // The content object is shared with the original, not copied.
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
                // No binder is set on this side, so types are checked only when a message is read
                // back.
                f.Serialize(ms, message);
                return ms.ToArray();
            }
        }

        public static Message Deserialize(byte[] bytes)
        {
            using (var ms = new MemoryStream(bytes))
            {
                var f = new BinaryFormatter { Binder = new MessageBinder() };
                try
                {
                    // A type the binder rejects raises SerializationException, which is not caught
                    // here and reaches the caller as it is. Only InvalidCastException, raised when
                    // the root object is not a Message, is wrapped.
                    return (Message)f.Deserialize(ms);
                }
                catch (InvalidCastException exception)
                {
                    throw new MessageCastException(exception.Message);
                }
            }
        }

        public static Message Deserialize(Stream stream)
        {
            var f = new BinaryFormatter { Binder = new MessageBinder() };
            try
            {
                // Reads from the stream's current position and leaves the stream open for the
                // caller.
                return (Message)f.Deserialize(stream);
            }
            catch (Exception)
            {
                // Every failure here, binder rejections included, becomes a MessageCastException
                // without the original error text.
                throw new MessageCastException();
            }
        }

        /// <summary>
        /// Lets the formatter make only the types that messages carry: the message, its client and type, the
        /// client's address, and as content a string, a bool, a list of strings or an update error (an exception
        /// with the errors inside it); any other type stops the read.
        /// </summary>
        private sealed class MessageBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                // If the name can't be resolved, type is null, matches none of the checks below
                // and is rejected.
                Type type = Type.GetType(typeName + ", " + assemblyName);
                // IsAssignableFrom lets any Exception-derived type through, not just one exception
                // class.
                if (type == typeof(Message) || type == typeof(ClientInfo) || type == typeof(MessagerType) || type == typeof(IPAddress) ||
                    type == typeof(AddressFamily) || type == typeof(List<string>) || (type != null && typeof(Exception).IsAssignableFrom(type)))
                {
                    return type;
                }
                throw new SerializationException(typeName);
            }
        }
    }
}
