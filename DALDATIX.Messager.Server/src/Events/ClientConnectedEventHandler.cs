/*
 * Signature that handlers of a server's ClientConnected event must match.
 */
namespace DALDATIX.Messager.Server.Events
{
    public delegate void ClientConnectedEventHandler(object sender, ClientConnectedEventArgs e);
}
