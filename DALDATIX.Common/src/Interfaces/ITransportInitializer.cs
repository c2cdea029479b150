/*
 * Builds a proxy transport for a module's message types, optionally over several transports, and
 * returns active transports: many for Ofm, one for Sfm.
 */
using System.Collections.Generic;
using DALDATIX.ProxyTransport.Interfaces;
using DALDATIX.DataManager.Common.Enums;

namespace DALDATIX.Common.Interfaces
{
    public interface ITransportInitializer
    {
        IProxyTransport LoadModuleProxyTransport(List<MessageType> moduleMessageTypes, bool useMultipleTransports);
        IEnumerable<ISDFOTransport> GetOfmActiveTransport();
        ISDFOTransport GetSfmActiveTransport();
    }
}
