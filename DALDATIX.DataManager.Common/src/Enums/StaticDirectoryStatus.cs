/*
 * Status selector with Blocked 0, Active 1 and All 2, so the default is Blocked.
 */
namespace DALDATIX.DataManager.Common.Enums
{
    public enum StaticDirectoryStatus
    {
        Blocked=0,
        Active=1,
        All=2
    }
}
