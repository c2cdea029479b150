/*
 * The version marker that UponRequest writes and UponRequestFileWorker requires.
 */
namespace DALDATIX.FormWorkerInterfaces.UponRequestInfo
{
    public class UponRequestVersion
    {
        public static string Second
        {
            get { return "20150520-4D1A-4535-A1C1-7FF055506F4E"; }
        }
    }
}
