/*
 * Runs MessagerServer on a loopback port and talks to it over a raw TcpClient, using the same
 * MessageBinarySerializer the messages travel in. It also round-trips message contents through the
 * serializer alone. The server test waits for a received message and for the client leaving, each
 * capped at five seconds, so a missing event fails the test instead of hanging it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using DALDATIX.Messager.Common;
using DALDATIX.Messager.Common.Configuration;
using DALDATIX.Messager.Common.Enums;
using DALDATIX.Messager.Common.Exceptions;
using DALDATIX.Messager.Server;
using DALDATIX.Updater.Exceptions;
using Xunit;

namespace Transport.Tests
{
    public class MessagerServerTests
    {
        private static void Send(NetworkStream stream, Message message)
        {
            var bytes = MessageBinarySerializer.Serialize(message);
            stream.Write(bytes, 0, bytes.Length);
        }

        [Fact]
        public void ServerRaisesMessageReceived()
        {
            // Port 0 lets the system choose a free port. The listener is stopped at once so the
            // server can bind to that number.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();

            var server = new MessagerServer(new ConnectionParameters("Admin", IPAddress.Loopback, port));
            var received = new ManualResetEventSlim();
            var left = new ManualResetEventSlim();
            Message got = null;
            server.MessageReceived += (s, e) => { got = e.Message; received.Set(); };
            server.ClientDisconnected += (s, e) => left.Set();
            server.Start();
            using (var client = new TcpClient("127.0.0.1", port))
            {
                var stream = client.GetStream();
                var me = new ClientInfo("Client", IPAddress.Parse("127.0.0.1"));
                // A ConnectionRequest goes first, and a reply of the same type is awaited before
                // the normal message is sent.
                Send(stream, new Message(me, MessagerType.ConnectionRequest, null));
                Assert.Equal(MessagerType.ConnectionRequest, MessageBinarySerializer.Deserialize(stream).MessagerType);
                Send(stream, new Message(me, MessagerType.NormalMessage, "привет"));
                // Wait returns false after 5000 ms, which fails the assert.
                Assert.True(received.Wait(5000));
            }
            // The client closed its socket without a disconnection request, as a workplace that is ended does.
            Assert.True(left.Wait(5000));
            // The departed client is expected to be removed from Clients.
            Assert.Empty(server.Clients);
            server.Close();
            // got was set by the handler before received was signalled, so reading it after Close
            // is sound.
            Assert.Equal("привет", got.MessageContent);
        }

        [Serializable]
        public class Note
        {
            public string Text;
        }

        // What a workplace answers (its open forms, an update error) reads back; content of another type is refused.
        [Fact]
        public void DeserializeReadsOnlyTheTypesMessagesCarry()
        {
            var me = new ClientInfo("Client", IPAddress.Parse("127.0.0.1"));
            // Serializes a NormalMessage, reads it back from a MemoryStream and returns only its
            // content.
            Func<object, object> roundTrip = content => MessageBinarySerializer.Deserialize(new MemoryStream(
                MessageBinarySerializer.Serialize(new Message(me, MessagerType.NormalMessage, content)))).MessageContent;
            Assert.Equal(new List<string> { "Документы" }, roundTrip(new List<string> { "Документы" }));
            Assert.Equal("диск", ((Exception)roundTrip(new ModuleUpdaterException("нет", new IOException("диск")))).InnerException.Message);
            // Note is marked serializable yet is still refused with MessageCastException.
            Assert.Throws<MessageCastException>(() => roundTrip(new Note { Text = "привет" }));
        }
    }
}
