namespace DALDATIX.DataManager.Common.Types
{
    /// <summary>
    /// Статус операции (OperationStatusId в документе).
    /// </summary>
    public enum OperationStatusTypeEnum
    {
        Executed = 1,
        Failure = 2,
        Suspended = 3
    }
}
