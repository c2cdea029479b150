using System;

namespace DALDATIX.ProxyTransport.Events
{
    /// <summary>
    /// Type that contains data for EventArgs
    /// </summary>
    public class ReceiveDataAllCountEventArgs : EventArgs
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="count">Count</param>
        public ReceiveDataAllCountEventArgs(int count)
        {
            // The count is fixed when the object is built, so handlers read it but cannot change
            // it.
            Count = count;
        }
        
        /// <summary>
        /// Count property
        /// </summary>
        public int Count { get; private set; }
    }
}
