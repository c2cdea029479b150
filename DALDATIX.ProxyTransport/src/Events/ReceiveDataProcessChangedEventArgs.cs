using System;

namespace DALDATIX.ProxyTransport.Events
{
    /// <summary>
    /// Event that data has been loaded
    /// </summary>
    public class ReceiveDataProcessChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="count">Count</param>
        public ReceiveDataProcessChangedEventArgs(int count)
        {
            // Count is set once here and stays read-only for handlers that receive these
            // arguments.
            Count = count;
        }

        /// <summary>
        /// Count property
        /// </summary>
        public int Count { get; private set; }
    }
}
