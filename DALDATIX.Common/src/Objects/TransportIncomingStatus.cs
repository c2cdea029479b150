namespace DALDATIX.Common.Objects
{
    /// <summary>
    /// Values of TransportIncomingLog.Status: the codes that TransportLogsForm shows as received,
    /// sent and error.
    /// </summary>
    public static class TransportIncomingStatus
    {
        public const int NewEsf = 0;
        public const int SendEsf = 1;
        public const int EsfProcessedWithErrors = 2;
    }
}
