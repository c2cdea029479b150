/*
 * Lets callers end the application through one interface method, ApplicationExit.
 */
namespace DALDATIX.Common.Interfaces
{
    public interface IExit
    {
        void ApplicationExit();
    }
}
