/*
 * Queue of transport messages whose Contains matches by exact FileName string.
 */
using System.Collections.Generic;

namespace DALDATIX.ProxyTransport.Helper
{
    /// <summary>
    /// Queue with check.
    /// </summary>
    internal class TransportQueue : Queue<TransportMessage>
    {
        /// <summary>
        /// Hides rather than overrides the base method, so calls through a
        /// Queue&lt;TransportMessage&gt; reference use reference equality instead.
        /// </summary>
        public new bool Contains(TransportMessage item)
        {
            foreach (var value in this)
            {
                if(value.FileName.Equals(item.FileName))
                    return true;
            }
            
            return false;   
        }
    }
}
