/*
 * Offers the same five direction-less operations as IDbTransportBase but does not inherit it, so
 * neither interface can stand in for the other.
 */
using System.Collections.Generic;
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace DALDATIX.DataManager.Common.Interfaces.Managers
{
    public interface IDbTransportWeb
    {
        IDbTransportShortMessage Create();

        bool ReceiveData(out List<IDbTransportShortMessage> messages);

        void SendData(string sender, string receiver, string filename, byte[] buffer);

        byte[] GetFile(IDbTransportShortMessage message);

        void DeleteFile(IDbTransportShortMessage message);
    }
}
