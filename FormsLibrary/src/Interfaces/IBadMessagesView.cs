/*
 * Non-modal view contract for browsing bad messages. Data flows in through the Load methods
 * (message list, encodings, text and error info), and the view reports user actions through five
 * EventHandler events. Callers read BadMessageBody and can both read and set the selected encoding
 * and the selected message.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DALDATIX.BadMessages.ValueObjects;
using DALDATIX.Core.Common;

namespace FormsLibrary.Interfaces
{
    public interface IBadMessagesView
    {
        void Show();                
        void LoadBadMessagesList(IEnumerable<IBadMessage> badMessagesList);
        void LoadEncodingList(IEnumerable<Encoding> encodings);
        void LoadBadMessageText(string badMessageText);

        string BadMessageBody { get; }
        Encoding SelectedEncoding { get; set; }
        IBadMessage SelectedBadMessage { get; set; }
        void LoadBadMessageInfo(string errorDescription);
        
        event EventHandler SelectedEncodingChanged;
        event EventHandler SelectedBadMessageChanged;
        event EventHandler TryProcessBadMessageRequested;
        event EventHandler ReloadBadMessagesListRequested;
        event EventHandler ConvertToEncodingSpecifiedInDocumentRequested;
        
    }
}
