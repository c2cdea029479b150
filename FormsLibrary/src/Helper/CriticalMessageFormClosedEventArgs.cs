/*
 * Reports which Message a critical message form closed on and whether the user confirmed it. Both
 * values stay writable after construction.
 */
using System;
using DALDATIX.Messager.Common;

namespace FormsLibrary.Helper
{
    public class CriticalMessageFormClosedEventArgs : EventArgs
    {
        public Message Message { get; set; }

        public bool Confirmed { get; set; }

        public CriticalMessageFormClosedEventArgs(Message message, bool confirmed)
        {
            Message = message;
            Confirmed = confirmed;
        }
    }
}
