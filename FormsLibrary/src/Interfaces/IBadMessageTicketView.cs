/*
 * View contract for one bad-message ticket: callers set BadMessageTicket and BadMessage, open it
 * with ShowDialog, and hear send and close requests through two events. They end it with Close and
 * read HasErrors.
 */
using System;
using DALDATIX.Core.Common;
using DALDATIX.BadMessages.ValueObjects;

namespace FormsLibrary.Interfaces
{
    public interface IBadMessageTicketView
    {
        IBadMessageTicket BadMessageTicket { get; set; }

        IBadMessage BadMessage { get; set; }        

        /// <summary>
        /// Событие соявляющееся при команде об отправки тикета в GIS
        /// </summary>
        event EventHandler SendTicketRequested;
        
        event EventHandler FormClosingRequested;

        System.Windows.Forms.DialogResult ShowDialog();
        
        void Close();

        bool HasErrors { get;}        
    }
}
