/*
 * File exchange through a database transport. Create builds a short message, and ReceiveData lists
 * messages and reports the outcome as a bool. GetFile and DeleteFile act on one message, and
 * SendData stores a named byte buffer from sender to receiver. Every operation except Create has a
 * second overload that adds an int direction.
 */
using System.Collections.Generic;

using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace DALDATIX.DataManager.Common.Interfaces.Managers
{
    public interface IDbTransportBase
    {
        IDbTransportShortMessage Create();
        
        /// <summary>
        /// Because messages is an out parameter, each implementation must assign it before
        /// returning, even when it returns false.
        /// </summary>
        bool ReceiveData(out List<IDbTransportShortMessage> messages);
        bool ReceiveData(out List<IDbTransportShortMessage> messages, int direction);
        
        void SendData(string sender, string receiver, string filename, byte[] buffer);
        void SendData(string sender, string receiver, string filename, byte[] buffer, int direction);

        byte[] GetFile(IDbTransportShortMessage message);
        byte[] GetFile(IDbTransportShortMessage message, int direction);

        void DeleteFile(IDbTransportShortMessage message);
        void DeleteFile(IDbTransportShortMessage message, int direction);
    }
}
