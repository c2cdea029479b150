/*
 * Client kinds counted up from OFM at 0, so UNDEFINED is implicitly 3 and the default value is
 * OFM.
 */
using DALDATIX.DataManager.Common.Exceptions;
using DALDATIX.DataManager.Common.Exceptions.Enums;

namespace DALDATIX.DataManager.Common.Enums
{
    public enum ClientType
    {
        OFM = 0,
        SFM,
        GARRONO,
        UNDEFINED
    }
}
