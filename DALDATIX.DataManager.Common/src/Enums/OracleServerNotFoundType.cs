/*
 * Reasons a connection to an Oracle server can fail, numbered 0 to 7. HostNotFound is 0 and thus
 * the default, and Unknown is 7.
 */
using DALDATIX.DataManager.Common.Exceptions;
using DALDATIX.DataManager.Common.Exceptions.Enums;

namespace DALDATIX.DataManager.Common.Enums
{
    public enum OracleServerNotFoundType
    {
        HostNotFound = 0,
        ServerNotRegistered = 1,
        PortClosed = 2,
        ClientOracleNotInstalled = 3,
        TimeOutOcorupted = 4,
        BadConnection = 5,
        LoginFaild = 6,
        Unknown = 7
    }
}
