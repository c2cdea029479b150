/*
 * Raises a plain EventHandler with EventArgs.Empty, and does nothing when no handler is
 * subscribed.
 */
using System;

namespace FormsLibrary.Extensions
{
    public static class EventExtensions
    {
        public static void RaiseEvent(this EventHandler eventHandler, object sender)
        {
            if (eventHandler != null)
            {
                eventHandler(sender, EventArgs.Empty);
            }
        }
    }
}
