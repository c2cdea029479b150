/*
 * Returns the IError for an integer error code.
 */
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace DALDATIX.DataManager.Common.Interfaces.Managers
{
    public interface IErrorManager 
    {
        IError GetError(int errorCode);
    }
}
