/*
 * Runs a server and a client against each other over loopback on a free port. The server's
 * connect, message and disconnect events each set a wait handle, and the client answers every
 * message it receives by filling in the content and sending the same message back. The test
 * connects and checks that the server sees the client's module name. It then sends a request,
 * waits for the echoed answer, closes the client and waits for the server to report the
 * disconnect. Each wait is capped at 5000 ms, so a lost event fails the test instead of hanging
 * it.
 */
using System.Net;
using System.Net.Sockets;
using System.Threading;
using DALDATIX.Messager.Client;
using DALDATIX.Messager.Common;
using DALDATIX.Messager.Common.Configuration;
using DALDATIX.Messager.Common.Enums;
using DALDATIX.Messager.Server;
using Xunit;

namespace Client.Tests
{
    public class MessagerClientTests
    {
        /// <summary>
        /// Port 0 lets the OS pick an unused port. The listener is stopped at once so the server
        /// can bind that same number.
        /// </summary>
        private static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Parse("127.0.0.1"), 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        [Fact]
        public void ClientAnswersServerRequestAndDisconnects()
        {
            var address = IPAddress.Parse("127.0.0.1");
            int port = FreePort();
            using (var server = new MessagerServer(new ConnectionParameters("SFM.AdminARM", address, port)))
            {
                var connected = new ManualResetEvent(false);
                var answered = new ManualResetEvent(false);
                var disconnected = new ManualResetEvent(false);
                ClientInfo serverSideClient = null;
                Message answer = null;
                // All three handlers are attached before Start, so an event raised right after the
                // client connects is not missed.
                server.ClientConnected += (s, e) => { serverSideClient = e.Client; connected.Set(); };
                server.MessageReceived += (s, e) => { answer = e.Message; answered.Set(); };
                server.ClientDisconnected += (s, e) => disconnected.Set();
                server.Start();

                var client = new MessagerClient(new ConnectionParameters("Организация", address, port));
                // The client echoes a request for its open forms, as BaseLogic does for RequestAllForms.
                client.MessageReceived += (s, e) =>
                {
                    e.Message.MessageContent = new[] { "Документы" };
                    client.SendMessageToServer(e.Message);
                };
                client.Connect();

                Assert.True(client.Connected);
                Assert.True(connected.WaitOne(5000));
                Assert.Equal("Организация", serverSideClient.ModuleName);

                server.SendMessageTo(serverSideClient, MessagerType.RequestAllForms, null);
                Assert.True(answered.WaitOne(5000));
                Assert.Equal(MessagerType.RequestAllForms, answer.MessagerType);
                Assert.Equal(new[] { "Документы" }, (string[])answer.MessageContent);

                client.Close();
                Assert.True(disconnected.WaitOne(5000));
                Assert.False(client.Connected);
            }
        }
    }
}
