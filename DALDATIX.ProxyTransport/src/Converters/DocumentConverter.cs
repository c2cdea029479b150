/*
 * Wraps outgoing XML documents into a transport envelope and unwraps incoming ones, signing and
 * verifying through an ICryptoService. DocumentToConvert fills a ConvertBuilder with the type, a
 * local time stamp, sender, receiver, the original root XML and, on request, a Base64 signature.
 * ConvertToDocument and Verify read the envelope back through its TransportType, SignedData/Data
 * and SignedData/Signature elements. Signing and verifying both work on the same byte form: an XML
 * 1.0 declaration naming the document's encoding, then the root element, encoded in that encoding.
 * Subclasses define how the stored signature text becomes bytes, and the crypto service is
 * initialized lazily on first use.
 */
using System;
using System.Linq;
using System.Xml;
using DALDATIX.DataManager.Common.Enums;
using DALDATIX.ProxyTransport.Enums;
using DALDATIX.ProxyTransport.Exceptions;
using DALDATIX.ProxyTransport.Helper;
using DALDATIX.ProxyTransport.Interfaces;

namespace DALDATIX.ProxyTransport.Converters
{
    internal abstract class DocumentConverter : IDocumentConverter
    {
        private readonly ICryptoService _cryptoService;
        private readonly int? _transportType;
        private static readonly object SyncRoot = new object();
        private static IDocumentConverter _currentInstance;

        /// <summary>
        /// Holds the most recently constructed converter, because every constructor assigns itself
        /// here; creating a second converter replaces the first. The lock only guards the reference
        /// read and write.
        /// </summary>
        public static IDocumentConverter CurrentInstance
        {
            get { lock (SyncRoot) return _currentInstance; }
            set { lock (SyncRoot) _currentInstance = value; }
        }

        #region .protected'Поля

        protected ICryptoService CryptoService
        {
            get { return _cryptoService; }
        }

        protected int? TransportType
        {
            get { return _transportType; }
        }

        #endregion

        #region .protected'Конструкторы

        protected DocumentConverter(ICryptoService cryptoService)
            : this(cryptoService, null)
        {
            
        }

        /// <summary>
        /// Rejects a null crypto service, so CryptoService is never null afterwards. transportType
        /// may be null, which is what the one-argument constructor passes.
        /// </summary>
        protected DocumentConverter(ICryptoService cryptoService, int? transportType)
        {
            if(cryptoService == null) throw new ArgumentNullException("cryptoService");
            _cryptoService = cryptoService;
            _transportType = transportType;
            CurrentInstance = this;
        }

        #endregion

        #region .Методы

        #region .abstract'Методы

        /// <summary>
        /// Turns the signature text found in the envelope back into the bytes handed to
        /// ICryptoService.Verify. encoding is the received document's encoding, for subclasses that
        /// fall back to raw text.
        /// </summary>
        public abstract byte[] ProcessingSiganture(string base64Signature, System.Text.Encoding encoding);

        #endregion

        #region .virtual'Методы

        public virtual XmlDocument DocumentToConvert(XmlDocument originalDocument, string sender, string receiver, bool needToSign, TransportType transportType)
        {
            // TransportType is stored as the enum's integer in decimal text. The time stamp is
            // local time in day.month.year hours:minutes:seconds form.
            var convert = new ConvertBuilder
                              {
                                  TransportType = ((int)transportType).ToString(),
                                  TimeStamp = DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss"),
                              };

            if (originalDocument != null && originalDocument.DocumentElement != null)
            {
                convert.OriginalData = originalDocument.DocumentElement.OuterXml;
            }

            convert.Sender = sender;
            convert.Receiver = receiver;

            // A signature is attached only when signing produced text. SignOriginalDocument
            // returns empty when there is no service and null when there is no root, and in both
            // cases the envelope goes out unsigned.
            if (needToSign)
            {
                string signature = SignOriginalDocument(originalDocument);
                if (!string.IsNullOrEmpty(signature))
                {
                    convert.Sign = signature;
                }
            }
            return convert.Build();
        }

        /// <summary>
        /// Returns an empty XmlDocument when the envelope lacks a root, SignedData or its Data
        /// child, and only Data's children are copied. transportType is null unless TransportType
        /// parses as an integer, e.g. "7" gives 7 but "x" gives null.
        /// </summary>
        public virtual XmlDocument ConvertToDocument(XmlDocument convert, out int? transportType)
        {
            var document = new XmlDocument();
            transportType = null;

            if (convert.DocumentElement != null)
            {
                XmlNode transportTypeNode = convert.DocumentElement["TransportType"];
                int transport;
                if(transportTypeNode != null && int.TryParse(transportTypeNode.InnerText, out transport))
                {
                    transportType = transport;
                }

                XmlNode signedData = convert.DocumentElement["SignedData"];
                if (signedData != null)
                {
                    XmlNode data = signedData["Data"];
                    if(data != null)
                    {
                        document.InnerXml = data.InnerXml;
                    }
                }
            }

            return document;
        }

        /// <summary>
        /// Returns the cast value -1 instead of a crypto result when the root, SignedData, a
        /// non-empty Signature or Data is missing. Any other outcome comes from the crypto service
        /// or an exception.
        /// </summary>
        public virtual SignatureValidateStatus Verify(XmlDocument convert)
        {
            if (convert.DocumentElement != null)
            {
                XmlNode signedData = convert.DocumentElement["SignedData"];
                if(signedData != null)
                {
                    XmlNode signature = signedData["Signature"];
                    if(signature != null && !string.IsNullOrEmpty(signature.InnerText))
                    {
                        var encoding = GetEncoding(convert);

                        byte[] signatureData = ProcessingSiganture(signature.InnerText, encoding);

                        XmlNode data = signedData["Data"];
                        if(data != null)
                        {
                            var document = new XmlDocument();
                            // Only the first element child of Data is verified, matching the
                            // single root element signed on the sending side. First throws if Data
                            // has no element child.
                            var el = data
                                .SelectNodes("./*")
                                .OfType<XmlElement>()
                                .First();
                            
                            var importEl = document.ImportNode(el, true);
                            document.AppendChild(importEl);
                            // Rebuilds the declaration SignOriginalDocument puts in place before
                            // signing. XmlDocument.InnerXml includes that declaration, so the
                            // bytes given to Verify line up with the bytes that were signed.
                            var declaration = document
                                .CreateXmlDeclaration("1.0", encoding.HeaderName, null);
                            document.InsertBefore(declaration, document.DocumentElement);

                            var docData = encoding.GetBytes(document.InnerXml);

                            // Lazy start-up: an initialization failure, or a service that still
                            // reports not initialized, surfaces as CryptoWorkException, so callers
                            // handle one exception type.
                            if(!_cryptoService.IsInitialized)
                            {
                                try
                                {
                                    _cryptoService.Initialize();
                                }
                                catch (CryptoInitializeException ex)
                                {
                                    throw new CryptoWorkException(ex.Message, ex);
                                }

                                if(!_cryptoService.IsInitialized)
                                {
                                    throw new CryptoWorkException("Ошибка инициализации крипто сервиса");
                                }
                            }

                            return _cryptoService.Verify(docData, signatureData);
                        }
                    }
                }
            }

            return (SignatureValidateStatus)(-1);
        } 

        #endregion

        #region .private'Методы

        /// <summary>
        /// Подпись оригинального документа
        /// </summary>
        /// <returns>Возвращает строку Base64 с ЭЦП</returns>
        private string SignOriginalDocument(XmlDocument originalDocument)
        {
            if(_cryptoService == null)
            {
                return string.Empty;
            }

            // Changes the caller's document in place. A leading declaration is removed and a fresh
            // one with version 1.0 and the detected encoding is inserted before the root, the same
            // form Verify rebuilds.
            if (originalDocument != null && originalDocument.DocumentElement != null)
            {
                var encoding = GetEncoding(originalDocument);

                //описание кодировки и версии документа ставим такое же, как при проверке
                if(originalDocument.FirstChild.NodeType == XmlNodeType.XmlDeclaration)
                {
                    originalDocument.RemoveChild(originalDocument.FirstChild);
                }
                {
                    var declaration = originalDocument
                        .CreateXmlDeclaration("1.0", encoding.HeaderName, null);
                    originalDocument.InsertBefore(declaration, originalDocument.DocumentElement);
                }

                // The whole document text, declaration included, is signed in the detected
                // encoding rather than always in UTF-8.
                var data = encoding.GetBytes(originalDocument.InnerXml);

                try
                {
                    if(!_cryptoService.IsInitialized)
                    {
                        try
                        {
                            _cryptoService.Initialize();
                        }
                        catch (CryptoInitializeException ex)
                        {
                            throw new CryptoWorkException(ex.Message, ex);
                        }

                        if(!_cryptoService.IsInitialized)
                        {
                            throw new CryptoWorkException("Ошибка инициализации крипто сервиса");
                        }
                    }

                    var sign = _cryptoService.Sign(data);
                    return Convert.ToBase64String(sign);
                }
                catch (CryptoWorkException)
                {
                    throw;
                }
                catch (Exception ex)
                {
                    throw new CryptoWorkException("Ошибка вычисления ЭЦП:\n" + ex.Message, ex);
                }
            } 
            return null;
        }

        private static System.Text.Encoding GetEncoding(XmlDocument document)
        {
            return TransportHelper.GetEncoding(document);
        }
        #endregion

        #endregion
    }
}
