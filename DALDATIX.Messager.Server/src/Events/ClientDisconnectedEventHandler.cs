/*
 * Signature that handlers of a server's ClientDisconnected event must match.
 */
namespace DALDATIX.Messager.Server.Events
{
    public delegate void ClientDisconnectedEventHandler(object sender, ClientDisconnectedEventArgs e);
}
