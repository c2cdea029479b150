using System.Net;
using System.Net.Sockets;
using System.Threading;
using DALDATIX.Messager.Client;
using DALDATIX.Messager.Common;
using DALDATIX.Messager.Common.Configuration;
using DALDATIX.Messager.Common.Enums;
using DALDATIX.Messager.Server;
using Xunit;

namespace Common.Tests
{
    public class MessagerClientTests
    {
        // ClientARM answers the admin's messenger: it connects by module name, receives, and replies.
        [Fact]
        public void ClientConnectsReceivesAndRepliesThroughTheServer()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            var server = new MessagerServer(new ConnectionParameters("Admin", IPAddress.Loopback, port));
            server.Start();
            var connected = new ManualResetEvent(false);
            var replied = new ManualResetEvent(false);
            Message reply = null;
            server.ClientConnected += (s, e) => connected.Set();
            server.MessageReceived += (s, e) => { reply = e.Message; replied.Set(); };
            var client = new MessagerClient(new ConnectionParameters("Client1", IPAddress.Loopback, port));
            client.MessageReceived += (s, e) => { e.Message.MessageContent = "ответ"; client.SendMessageToServer(e.Message); };

            client.Connect();
            Assert.True(connected.WaitOne(5000));
            server.SendMessageTo(server.GetClientByName("Client1"), MessagerType.RequestUpdateSettings, null);

            Assert.True(replied.WaitOne(5000));
            Assert.Equal(MessagerType.RequestUpdateSettings, reply.MessagerType);
            Assert.Equal("ответ", reply.MessageContent);
            client.Close();
            server.Close();
        }
    }
}
