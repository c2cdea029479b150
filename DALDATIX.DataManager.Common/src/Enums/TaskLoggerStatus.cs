/*
 * Log selection kinds numbered 0 to 3, with All at 0 as the default.
 */
namespace DALDATIX.DataManager.Common.Enums
{
    public enum TaskLoggerStatus
    {
        All = 0,
        AllErrors = 1,
        AllGoods = 2,
        AllRunning = 3
    }
}
