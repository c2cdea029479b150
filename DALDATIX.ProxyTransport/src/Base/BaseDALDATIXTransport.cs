/*
 * Base for message transports that sends and receives XML documents over a channel supplied by a
 * subclass, and reports progress through events. On the way out, Send stamps the sender and
 * message number, runs the document through the converter, encodes it to bytes and hands it to the
 * subclass's SendData. On the way in, CheckIncoming marks the transport busy and calls
 * ReceiveData; the subclass passes each received item to ProccesWorkIncomingMessage. That method
 * parses, converts and verifies the item, raises ReceiveMessage, and calls ReceiveSuccessfully
 * when the handlers accept it. Status ties the two paths together: a transport that is already
 * busy skips a plain incoming check. Every explicit interface event serialises subscription on
 * Locker.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using DALDATIX.DataManager.Common.Enums;
using DALDATIX.ProxyTransport.Converters;
using DALDATIX.ProxyTransport.Enums;
using DALDATIX.ProxyTransport.Events;
using DALDATIX.ProxyTransport.Exceptions;
using DALDATIX.ProxyTransport.Helper;
using DALDATIX.ProxyTransport.Interfaces;
using FtpFastiWrapper.Enums;
using FtpFastiWrapper.Exceptions;

namespace DALDATIX.ProxyTransport.Base
{
  
    /// <summary>
    /// Subclasses provide the channel itself (SendData, ReceiveData, ReceiveSuccessfully and the
    /// connection members); this class wraps those calls with status changes, conversion, logging,
    /// user prompts and events.
    /// </summary>
    public abstract class BaseDALDATIXTransport : ISDFOTransport
    {
        #region Protected


        /// <summary>
        /// Assigned only by the constructor that takes a converter, so with the parameterless
        /// constructor it stays null. VerifyDocument checks for that; in Send the conversion call
        /// lands in its catch and is rethrown as CryptoWorkException.
        /// </summary>
        private readonly IDocumentConverter _documentConverter;
        /// <summary>
        /// Reset to false at the start of every CheckIncoming call; being protected, subclasses can
        /// read it while ReceiveData runs.
        /// </summary>
        protected bool _stopCheckIncoming;
        /// <summary>
        /// Set by ProccesWorkIncomingMessage and cleared right after it is wrapped into event args.
        /// Send passes whatever value it holds at that moment, possibly null, into
        /// DocumentIsNotSentEventArgs.
        /// </summary>
        protected TransportMessage incomingMessage;
        /// <summary>
        /// Copied into the Sender of every outgoing message before conversion, so any Sender set by
        /// the caller is overwritten.
        /// </summary>
        protected string CurrentName;

        /// <summary>
        /// Receives the encoded bytes of one message. Send sorts its exceptions three ways:
        /// DocumentSendException, FtpFastiDynamicException and all others, and each is handled
        /// differently.
        /// </summary>
        protected abstract void SendData(TransportInternalMessage message, bool isboosterlogic);
        /// <summary>
        /// Returning false together with coderesult 0 means nothing was found, which leads to
        /// DocumentsNotFound in manual mode. The count array is returned unchanged to the caller of
        /// CheckIncoming.
        /// </summary>
        protected abstract bool ReceiveData(out int coderesult, out int[] count);

        /// <summary>
        /// Called only after the ReceiveMessage handlers have marked the message as received
        /// successfully.
        /// </summary>
        protected abstract void ReceiveSuccessfully(TransportInternalMessage transportMessage);

        /// <summary>
        /// Modal dialog, so it blocks the calling thread. In this class it is called only when
        /// IsCheckIncomingAuto is false.
        /// </summary>
        protected static void ShowErrorMessage(string message)
        {
            MessageBox.Show(message,
                            TransportHelper.GetGlobalMessage("Error"),
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
        }




        protected IDocumentConverter DocumentConverter { get { return _documentConverter; } }

        /// <summary>
        /// Held only while handlers are added or removed through the explicit interface events;
        /// raising an event does not take it.
        /// </summary>
        protected readonly object Locker = new object();

        #endregion

        public abstract void Init();
        public abstract void Disconect();
        public abstract bool IsConnect();
        public abstract bool Connect(ConnectionType connectionType);
        public abstract bool IsInit { get; }
        public abstract void CloseInformationWindows(int seconds);
        public abstract Form InvokerForm { set; }
        public abstract TransportType TransportType { get; }

        /// <summary>
        /// Leaves the converter null; only VerifyDocument tolerates that.
        /// </summary>
        protected BaseDALDATIXTransport()
        {
            Status = ProxyTransportStatus.Wait;
        }
        protected BaseDALDATIXTransport(IDocumentConverter documentConverter)
        {
            _documentConverter = documentConverter;
            Status = ProxyTransportStatus.Wait;
        }

        protected void Send(List<TransportMessage> messages,bool isboosterlogic)
        {
            // A null or empty list returns before any status change or event.
            if(messages==null||messages.Count==0)
            {
                return;
            }
            // When Status holds the enum's zero value and booster logic is on, no message is sent.
            // Each one is only announced through QuoteMessagesChanged with the flag true, and
            // Status is left as it is.
            if(Status==0)
            {
                if(isboosterlogic)
                {
                    foreach (TransportMessage m in messages)
                    {
                       
                            InvokeQuoteMessagesChanged(new QuoteMessagesChangedEventArgs(m, true));                  }
                    return;
                }
            }

            // Messages go out one at a time. If one fails, the user is asked whether to go on: Yes
            // moves to the next message, No abandons the rest of the batch.
            foreach (TransportMessage m in messages)
            {
                try
                {
                    Send(m, isboosterlogic);
                }
                catch (Exception e) //ошибка отпраивки этого сообщения
                {
                    if (MessageBox.Show(TransportHelper.GetGlobalMessage("Error")+": "+e.Message+"\n"+
                        TransportHelper.GetGlobalMessage("File")+" "+m.FileName+" "+TransportHelper.GetGlobalMessage("NotSended")+"\n"+
                        TransportHelper.GetGlobalMessage("ContinueNext"),
                                                    TransportHelper.GetGlobalMessage("Error"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning)==DialogResult.Yes)//продолжать ?
                    {
                        continue;
                    }
                    break;//сообщения все отменили
                }
            }
            // The single-message Send sets a busy status but never clears it, so a batch returns
            // to Wait here. The status event fires only if the value actually changed.
            if (Status != ProxyTransportStatus.Wait) //если так надо, меняем статус на жду
            {
                Status = ProxyTransportStatus.Wait;
                InvokeCheckIncomingStatusChanged(new TransportCheckIncomingStatusChangedEventArgs(Status));
            }
        }
        /// <summary>
        /// The public batch entry always uses booster logic.
        /// </summary>
        public virtual void Send(List<TransportMessage> messages)
        {
            Send(messages,true);
        }
       
        #region ISDFOTransport Members
        public bool IsCheckIncomingAuto { get; set; }
        public ProxyTransportStatus Status { get; set; }

        /// <summary>
        /// Посылка экземпляра класса TransportMessageData в соотвествии с настройками поставщика услуг
        /// </summary>
        /// <param name="transportMessage">Данные для отправки</param>
        public virtual void Send(TransportMessage transportMessage,bool isboosterlogic)
        {
            // If the connection for transfer fails, the method returns silently: no event is
            // raised and Status is unchanged.
            if(!Connect(ConnectionType.Transfer))
            {
                return;
            } 
            // Same zero-status rule as the batch overload: with booster logic the message is
            // announced through QuoteMessagesChanged instead of being sent.
            if (Status == 0)
            {
                if (isboosterlogic)
                {
                    InvokeQuoteMessagesChanged(new QuoteMessagesChangedEventArgs(transportMessage, true));
                    return;
                }

            }
            // The busy status is taken only from Wait. For example, Wait with booster logic
            // becomes Booster and Wait without it becomes CheckIncoming; a status that is already
            // busy is kept.
            if (Status == ProxyTransportStatus.Wait)
            {
                Status = isboosterlogic ? ProxyTransportStatus.Booster : ProxyTransportStatus.CheckIncoming;//если мы не заняты ставим занятость
            }
            transportMessage.Sender = CurrentName;

            // The number is written only when MessageNumber has a value and the document has the
            // /Root/MessageInformation/MessageNumber node. A missing node is skipped without
            // error.
            if (transportMessage.MessageNumber != null)
            {
                XmlNode xn = transportMessage.Message.SelectSingleNode("/Root/MessageInformation/MessageNumber");
                if (xn != null)
                {
                    xn.InnerText = transportMessage.MessageNumber.ToString();
                }            
            }
            XmlDocument convert;
            // Every conversion failure is logged and rethrown as CryptoWorkException, so callers
            // see conversion errors as that one type. The log is saved whether conversion succeeds
            // or fails.
            try
            {
                convert = _documentConverter.DocumentToConvert(transportMessage.Message, transportMessage.Sender, transportMessage.Receiver, true, TransportType);
            }
            catch (Exception e)
            {
                Logger.WriteMessage("Метод: xmlWorker.DocumentToConvert ошибка: " + e.Message+"\nStackTrace:\n"+e.StackTrace);
                throw new CryptoWorkException(e.Message, e);
            }
            finally
            {
                Logger.SaveLog();
            }
           

            byte[] message;            
            // The byte encoding comes from TransportHelper.GetEncoding applied to the converted
            // document rather than from a fixed encoding.
            message = GetEncoding(convert).GetBytes(convert.InnerXml);
            // Encoding is not set on the internal message here; only the bytes and the routing
            // fields are carried over.
            var transportInternalMessage = new TransportInternalMessage
                                               {
                                                   Message = message,
                                                   Receiver = transportMessage.Receiver,
                                                   Sender = transportMessage.Sender,
                                                   Type = transportMessage.MessageType,
                                                   FileName = transportMessage.FileName
                                               };            
            try
            {
      
                SendData(transportInternalMessage, isboosterlogic);
            }
            catch (DocumentSendException e)
            {
                // In auto mode a DocumentSendException puts the message back in the queue through
                // QuoteMessagesChanged and is swallowed. The method returns early, so
                // DocumentIsSent is not raised.
                if (IsCheckIncomingAuto)
                {
                    InvokeQuoteMessagesChanged(new QuoteMessagesChangedEventArgs(transportMessage, true));
                }
                else
                {
                    InvokeDocumentNotSended(new DocumentIsNotSentEventArgs(e.Message, e.CodeError, transportMessage, incomingMessage));
                }
                Logger.WriteMessage("Метод: SendData код ошибки: " + e.CodeError + " ошибка: " + e.Message);
     
                // In manual mode DocumentIsNotSent is raised and the exception is rethrown, so the
                // batch loop shows its Yes/No prompt.
                if(!IsCheckIncomingAuto)//если ручняя проверка то (перехват будет снаружи) эта ошибка важна выкидываем
                {
                    throw;
                }
                return;
            }
            catch (FtpFastiDynamicException ex)
            {
                // FTP errors, like other errors, always raise DocumentIsNotSent with code 0 and
                // are rethrown, whatever the mode.
                Logger.WriteMessage("Метод: SendData TransportInternalMessage.Type = " + transportInternalMessage.Type + " ошибка: " + ex.Message + "\nStackTrace:\n" + ex.StackTrace);
                InvokeDocumentNotSended(new DocumentIsNotSentEventArgs(ex.Message, 0, transportMessage, incomingMessage));
                throw;
            }
            catch (Exception e)
            {
                Logger.WriteMessage("Метод: SendData TransportInternalMessage.Type = " + transportInternalMessage.Type + " ошибка: " + e.Message + "\nStackTrace:\n" + e.StackTrace);
                InvokeDocumentNotSended(new DocumentIsNotSentEventArgs(e.Message, 0, transportMessage, incomingMessage));
                throw;
            }
            finally
            {
                Logger.SaveLog();
            }
            // SignedMessage is set only after SendData returns normally, and holds the converted
            // document that was actually sent.
            transportMessage.SignedMessage = convert;
            InvokeDocumentSended(new DocumentIsSentEventHandlerArgs(transportMessage));
            

        }
        /// <summary>
        /// The single-message public entry also always uses booster logic.
        /// </summary>
        public void Send(TransportMessage transportMessage)
        {
            Send(transportMessage, true);
        }

        public int[] CheckIncoming(bool isboosterlogic)
        {
            // count stays {0, 0} only on the early return; otherwise ReceiveData replaces it.
            _stopCheckIncoming = false;
            int[] count = { 0, 0 };
            // Booster logic cannot be combined with automatic checking; the exception is thrown
            // before any state changes.
            if(isboosterlogic&&IsCheckIncomingAuto)
            {
                throw new CheckIncomingException("Нельзя использовать ручную проверку новых документов при использовании автоматической проверки");
            }
            // A plain check on a busy transport returns {0, 0} with no events. A booster check
            // goes ahead even when busy; for example, status CheckIncoming becomes Booster.
            if(Status!=ProxyTransportStatus.Wait&&!isboosterlogic)//если мы заняты, если мы факторинг и это не факторинговая отправка
            {
                return count;
            }
            // Status stays busy for the whole receive and always ends as Wait. If ReceiveData
            // throws, Status still returns to Wait, but no completion events are raised.
            Status = isboosterlogic?ProxyTransportStatus.Booster:ProxyTransportStatus.CheckIncoming;
            InvokeCheckIncomingStatusChanged(new TransportCheckIncomingStatusChangedEventArgs(Status));
            int res;
            try
            {
            // DocumentsNotFound is raised only when ReceiveData returns false, the result code is
            // 0 and the mode is manual. A non-zero code raises nothing here.
            if (!ReceiveData(out res, out count) &&res==0&&!IsCheckIncomingAuto)
            {
                InvokeDocumentsNotFound(new DocumentsNotFoundEventArgs(TransportType));
            }
            // Raised after every ReceiveData call that returns normally, whether or not anything
            // was found.
            InvokeCheckIncomingProcessComplete();
            }
            finally
            {
            Status = ProxyTransportStatus.Wait;
            InvokeCheckIncomingStatusChanged(new TransportCheckIncomingStatusChangedEventArgs(Status));
            }
            return count;
        }

        /// <summary>
        /// Проверка подписи средствами криптопровайдера
        /// </summary>
        public virtual SignatureValidateStatus VerifyDocument(XmlDocument convert)
        {
            // Without a converter the method returns the status value -1 and performs no
            // verification.
            return _documentConverter == null ? (SignatureValidateStatus)(-1) : _documentConverter.Verify(convert);
        }

        
        /// <summary>
        /// Subclasses call this for each received item. It turns raw bytes into a TransportMessage
        /// and hands it to the ReceiveMessage subscribers.
        /// </summary>
        protected virtual void ProccesWorkIncomingMessage(TransportInternalMessage receiverMessageData)
        {  
            var xmlDoc = new XmlDocument();
            // Keeps the original whitespace of the document that goes to verification, because
            // signature checks on XML are sensitive to it.
            xmlDoc.PreserveWhitespace = true;
            using (var ms = new MemoryStream(receiverMessageData.Message))
            {
                try
                {
                    // With an explicit Encoding the bytes are decoded through a StreamReader.
                    // Without one, XmlDocument works out the encoding from the bytes themselves.
                    if (receiverMessageData.Encoding != null)
                    {
                        var sr = new StreamReader(ms, receiverMessageData.Encoding);
                        xmlDoc.Load(sr);
                    }
                    else
                    {
                        xmlDoc.Load(ms);
                    }
                }
                catch (Exception)
                {

                }
            }
            
            {
                XmlDocument doc = null;

                {
                    var verifyStatus = SignatureValidateStatus.NoValidate;

                    if (xmlDoc != null)
                    {
                        try
                        {
                            int? result;
                            // The signed original xmlDoc is what gets verified, not the converted
                            // doc, and conversion runs before verification.
                            doc = _documentConverter.ConvertToDocument(xmlDoc, out result);
                            verifyStatus = VerifyDocument(xmlDoc);
                        }
                        catch (CryptoWorkException e)
                        {
                            Logger.WriteMessage("xmlWorker.(Verify) ошибка: " + e.Message + "\nStackTrace:\n" + e.StackTrace);
                            if (!IsCheckIncomingAuto)
                            {
                                ShowErrorMessage(e.Message);
                            }
                        }
                        catch (Exception e)
                        {
                            // Any other exception is logged, shown in manual mode, and ends
                            // processing without raising ReceiveMessage.
                            Logger.WriteMessage("xmlWorker.(Verify или ConvertToDocument) ошибка: " + e.Message + "\nStackTrace:\n" + e.StackTrace);
                            if (!IsCheckIncomingAuto)
                            {
                                ShowErrorMessage(e.Message);
                            }
                            return;
                        }
                        finally
                        {
                            Logger.SaveLog();
                        }
                    }
                    // The message carries three forms of the data: Message is the converted
                    // document, SignedMessage the parsed original, and MessageBytes the raw bytes
                    // received.
                    incomingMessage = new TransportMessage
                                          {
                                              Message = doc,
                                              SignedMessage = xmlDoc,
                                              MessageType = receiverMessageData.Type,
                                              Receiver = receiverMessageData.Receiver,
                                              Sender = receiverMessageData.Sender,
                                              IsEdsValid = verifyStatus,
                                              FileName = receiverMessageData.FileName,
                                              TransportType = TransportType,
                                              MessageBytes = receiverMessageData.Message    
                                          };

                    {//InvokeReceiveMessage в конце этой функции должен выполняться
                        var receiveData = new ReceiveDataEventHadlerArgs(incomingMessage);
                        // The field is cleared before the event is raised, so the handlers hold
                        // the only reference to the message through the args.
                        incomingMessage = null;//ссылку на входящее сообщение стираем(типо оно теперь будет обработано в InvokeReceiveMessage и дальше)
                        receiveData.TransportType = TransportType;
                        InvokeReceiveMessage(receiveData);
                        // ReceiveSuccessfully runs only when the args report IsReceiveSuccessfully
                        // after the handlers have run; if there are no subscribers, that depends
                        // only on the args' own value.
                        if (receiveData.IsReceiveSuccessfully)
                        {
                            ReceiveSuccessfully(receiverMessageData);
                        }
                    }                    
                }
               
            }
        }
        /// <summary>
        /// Must be set before IsNecessaryContains is called, because a foreach over null throws
        /// NullReferenceException.
        /// </summary>
        public IEnumerable<MessageType> NecessaryTypes { get; set; }
        protected bool IsNecessaryContains(MessageType value)
        {
            // Linear scan using Equals: true on the first match, false for an empty sequence.
            foreach (MessageType messageType in NecessaryTypes)
            {
                if (messageType.Equals(value))
                {
                    return true;
                }
            }
            return false;
        }
        protected static Encoding GetEncoding(XmlDocument document)
        {
            // Same encoding lookup that Send uses to turn the converted XML into bytes.
            return TransportHelper.GetEncoding(document);
        }
        #endregion
        #region для всяких событий
        #region CheckIncomingProcessComplete
        private event EventHandler CheckIncomingProcessComplete;
        protected virtual void InvokeCheckIncomingProcessComplete()
        {
            // The handler is copied to a local before the null check, so an unsubscribe on another
            // thread between the check and the call cannot make it null.
            EventHandler handler = CheckIncomingProcessComplete;
            if (handler != null) handler(this, EventArgs.Empty);
        }
        /// <summary>
        /// Explicit interface implementation: subscribers must go through ISDFOTransport, and add
        /// and remove are serialised on Locker.
        /// </summary>
        event EventHandler ISDFOTransport.CheckIncomingProcessComplete
        {
            add { lock (Locker) { CheckIncomingProcessComplete += value; } }
            remove { lock (Locker) { CheckIncomingProcessComplete -= value; } }
        }
        #endregion
        #region CheckIncomingStatusChanged
        private event TransportCheckIncomingStatusChangedEventHandler checkIncomingStatusChanged;
        protected void InvokeCheckIncomingStatusChanged(TransportCheckIncomingStatusChangedEventArgs args)
        {
            // Same local-copy pattern; raised when CheckIncoming enters or leaves a busy status
            // and after the batch Send resets to Wait.
            var handler = checkIncomingStatusChanged;
            if (handler != null)
            {
                handler(this, args);
            }
        }
        event TransportCheckIncomingStatusChangedEventHandler ISDFOTransport.CheckIncomingStatusChanged
        {
            add { lock (Locker) { checkIncomingStatusChanged += value; } }
            remove { lock (Locker) { checkIncomingStatusChanged -= value; } }
        }
        #endregion
        #region _receiveDataAllCount
        private event ReceiveDataAllCountEventHadler _receiveDataAllCount;
        /// <summary>
        /// Protected and not called in this class, so raising it is left to subclasses during
        /// receiving.
        /// </summary>
        protected void InvokeReceiveDataAllCount(ReceiveDataAllCountEventArgs args)
        {
            var handler = _receiveDataAllCount;
            if (handler != null)
            {
                handler(this, args);
            }
        }
        event ReceiveDataAllCountEventHadler ISDFOTransport.ReceiveDataAllCount
        {
            add { lock (Locker) { _receiveDataAllCount += value; } }
            remove { lock (Locker) { _receiveDataAllCount -= value; } }
        }
        #endregion
        #region _receiveDataProcessChanged
        private event ReceiveDataProcessChangedEventHandler _receiveDataProcessChanged;
        /// <summary>
        /// Protected hook that subclasses raise while a receive is in progress; it is not called
        /// from this class.
        /// </summary>
        protected void InvokeReceiveDataProcessChanged(ReceiveDataProcessChangedEventArgs args)
        {
            var handler = _receiveDataProcessChanged;
            if(handler!=null)
            {
                handler(this, args);
            }            
        }
        event ReceiveDataProcessChangedEventHandler ISDFOTransport.ReceiveDataProcessChanged
        {
            add { lock (Locker) { _receiveDataProcessChanged += value; } }
            remove { lock (Locker) {_receiveDataProcessChanged -= value; } }
        }
        #endregion
        #region _badDocumentSave
        private event BadDocumentSaveEventHandler _badDocumentSave;
        /// <summary>
        /// Protected raiser with no caller in this class; subclasses use it for received data they
        /// set aside.
        /// </summary>
        protected void InvokeBadDocumentSave(BadDocumentSaveEventArgs args)
        {
            var handler = _badDocumentSave;
            if(handler!=null)
            {
                handler(this, args);
            }            
        }
        event BadDocumentSaveEventHandler ISDFOTransport.BadDocumentSave
        {
            add { lock (Locker) { _badDocumentSave += value; } }
            remove { lock (Locker) { _badDocumentSave -= value; } }
        }
        #endregion
        #region _receiveDataProcessComplete
        private event EventHandler _receiveDataProcessComplete;
        event EventHandler ISDFOTransport.ReceiveDataProcessComplete
        {
            add { lock (Locker) { _receiveDataProcessComplete += value; } }
            remove { lock (Locker) { _receiveDataProcessComplete -= value; } }
        }
        /// <summary>
        /// Protected raiser with no caller here; subclasses decide when a receive is finished.
        /// </summary>
        protected void InvokeReceiveDataProcessComplete()
        {
            var handler = _receiveDataProcessComplete;
            if(handler!=null)
            {
                handler(this, EventArgs.Empty);
            }
        }
        #endregion
        #region DocumentsNotFound
        private event DocumentsNotFoundEventHandler DocumentsNotFound;
        /// <summary>
        /// Private, so only CheckIncoming raises it, and only in manual mode.
        /// </summary>
        private void InvokeDocumentsNotFound(DocumentsNotFoundEventArgs e)
        {
            DocumentsNotFoundEventHandler handler = DocumentsNotFound;
            if(handler!=null)
            {
                handler(this, e);
            }
        }
        event DocumentsNotFoundEventHandler ISDFOTransport.DocumentsNotFound
        {
            add { lock (Locker) { DocumentsNotFound += value; } }
            remove { lock (Locker) { DocumentsNotFound -= value; } }
        }
        #endregion
        #region ReceiveMessage
        private event ReceiveDataEventHadler ReceiveMessage;
        /// <summary>
        /// Internal so other types in the assembly can raise it; this class raises it once per
        /// processed incoming item.
        /// </summary>
        internal void InvokeReceiveMessage(ReceiveDataEventHadlerArgs args)
        {
            if(ReceiveMessage!=null)
            {
                ReceiveMessage(this,args);
            }
        }
        event ReceiveDataEventHadler ISDFOTransport.ReceiveMessage
        {
            add { lock (Locker) { ReceiveMessage += value; } }
            remove { lock (Locker) { ReceiveMessage -= value; } }
        }
        #endregion
        #region DocumentIsNotSent
        /// <summary>
        /// Declared as a public field-like event, so it uses the default accessors rather than
        /// Locker. It is raised for every send failure that reaches a handler in Send.
        /// </summary>
        public event DocumentIsNotSentEventHandler DocumentIsNotSent;
        protected virtual void InvokeDocumentNotSended(DocumentIsNotSentEventArgs args)
        {
            DocumentIsNotSentEventHandler handler = DocumentIsNotSent;
            if(handler!=null)
            {
                handler(this, args);
            }
        }
        #endregion
        #region QuoteMessagesChanged
        private event QuoteMessagesChangedEventHandler QuoteMessagesChanged;
        /// <summary>
        /// Raised when messages are queued instead of sent: in the zero-status booster path and on
        /// DocumentSendException in auto mode.
        /// </summary>
        internal void InvokeQuoteMessagesChanged(QuoteMessagesChangedEventArgs args)
        {
            QuoteMessagesChangedEventHandler handler = QuoteMessagesChanged;
            if (handler != null)
            {
                handler(this, args);
            }
        }

        event QuoteMessagesChangedEventHandler ISDFOTransport.QuoteMessagesChanged
        {
            add { lock (Locker)  { QuoteMessagesChanged += value; } }
            remove { lock (Locker) { QuoteMessagesChanged -= value; } }
        }
        #endregion

        #region DocumentIsSent
        private event DocumentIsSentEventHandler DocumentIsSent;
        /// <summary>
        /// Внутренний вызов DocumentIsSent
        /// </summary>
        /// <param name="args">Аргументы События</param>
        internal void InvokeDocumentSended(DocumentIsSentEventHandlerArgs args)
        {
            // Raised only at the end of a Send whose SendData call returned without throwing.
            DocumentIsSentEventHandler handler = DocumentIsSent;
            if(handler!=null)
            {
                handler(this, args);
            }
        }
        /// <summary>
        /// As with the other explicit events, adding and removing handlers locks Locker, but
        /// raising the event does not.
        /// </summary>
        event DocumentIsSentEventHandler ISDFOTransport.DocumentIsSent
        {
            add { lock (Locker){DocumentIsSent += value;}}
            remove { lock (Locker) { DocumentIsSent -= value; } }
        }
        #endregion
        #endregion
    }
}
