/*
 * Wraps an XML document in an ExportData envelope with sender, receiver, timestamp, transport type
 * and an optional signature, and later checks and unwraps such envelopes. FillConvert copies the
 * original root element into SignedData/Data. When signing is requested, it signs the UTF-8 bytes
 * of that root's markup through FtpFastiDynamic and stores the result as Base64 in Signature.
 * Verify reads the same Data and Signature nodes back and passes them to
 * FtpFastiDynamic.FerifySign. GetOriginal extracts the Data content and also stores a parsable
 * TransportType value on the instance, so a later FillConvert on the same worker writes it out
 * again.
 */
using System;
using System.Text;
using System.Xml;
using FtpFastiWrapper;

namespace DALDATIX.ProxyTransport.Helper.XmlHelper
{
    internal class XmlWorker
    {
        /// <summary>
        /// Leaves TransportType null, so FillConvert writes an empty TransportType element until
        /// GetOriginal or the setter assigns a value.
        /// </summary>
        internal XmlWorker()
        {
        } 

        internal XmlWorker(int? transportType)
        {
            TransportType = transportType;
        }

        public string Receiver { set; get; }
        public string Sender { set; get; }

        public int? TransportType { set; get; }

        public XmlDocument FillConvert(XmlDocument original)
        {
            // Signing is on by default, so this overload throws whenever the signing call fails.
            return FillConvert(original, true);
        }

        public XmlDocument FillConvert(XmlDocument original, bool isNeedUseCrypto)
        {
            var result = new XmlDocument();
            var xmldeclaration = result.CreateXmlDeclaration("1.0", "UTF-8", null);
            result.AppendChild(xmldeclaration);

            var express = result.CreateElement("ExportData");

            var signedDataNode = result.CreateElement("SignedData");
            var dataNode = result.CreateElement("Data");
            var senderElement = result.CreateElement("Sender");
            var receiverElement = result.CreateElement("Receiver");
            var timeStamp = result.CreateElement("TimeStamp");
            var signature = result.CreateElement("Signature");
            var transportTypeelement = result.CreateElement("TransportType");

            // The TransportType element is appended either way and stays empty when no value is
            // set.
            if (TransportType != null)
            {
                transportTypeelement.InnerText = TransportType.Value.ToString();
            }

            // Uses local time, not UTC, in a day-first format with a 24-hour clock.
            timeStamp.InnerText = DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss");

            result.AppendChild(express);
            express.AppendChild(signedDataNode);
            express.AppendChild(transportTypeelement);
            signedDataNode.AppendChild(senderElement);
            signedDataNode.AppendChild(receiverElement);
            signedDataNode.AppendChild(dataNode);
            signedDataNode.AppendChild(timeStamp);
            signedDataNode.AppendChild(signature);
            // A null document, or one with no root, leaves Data empty. When signing is requested,
            // it also leaves Signature empty instead of failing.
            if (original != null && original.DocumentElement != null)
            {
                dataNode.InnerXml = original.DocumentElement.OuterXml;
            }
            senderElement.InnerText = Sender;
            receiverElement.InnerText = Receiver;

            if (isNeedUseCrypto)
            {
                if (original != null && original.DocumentElement != null)
                {
                    // The signed bytes come from the root's OuterXml, the same text placed into
                    // Data, which is what Verify later reads back from Data's InnerXml.
                    var bytes = Encoding.GetEncoding("UTF-8").GetBytes(original.DocumentElement.OuterXml);

                    byte[] signedBuff;
                    int res = FtpFastiDynamic.Sign(bytes, bytes.Length, out signedBuff);
                    // Any non-zero status from Sign aborts the whole conversion with the library's
                    // description of that status.
                    if (res == 0)
                    {
                        signature.InnerText = Convert.ToBase64String(signedBuff);
                    }
                    else
                    {
                        throw new Exception("Ошибка произошла при вычислении ЭЦП.\nОписание: " +
                                            FtpFastiDynamic.GetErrorDescription(res));
                    }
                }
            }

            return result;
        }

        public bool Verify(XmlDocument signedDoc)
        {
            // A null signedDoc throws here. A missing SignedData, Signature or Data node, or an
            // empty signature, yields false instead.
            if (signedDoc.DocumentElement != null)
            {
                var signedData = signedDoc.DocumentElement["SignedData"];
                if (signedData != null)
                {
                    var signature = signedData["Signature"];
                    if (signature != null && !String.IsNullOrEmpty(signature.InnerText))
                    {
                        byte[] signBytes;
                        // Bytes are produced in the encoding named by the signed document's own
                        // declaration, not always UTF-8.
                        var encoding = GetEncoding(signedDoc);
                        try
                        {
                            signBytes = Convert.FromBase64String(signature.InnerText);
                        }
                        catch (FormatException)
                        {
                            // Text that is not valid Base64 is used as raw bytes in that same
                            // encoding instead of being rejected.
                            signBytes = encoding.GetBytes(signature.InnerText);
                        }
                        var dataNode = signedData["Data"];
                        if (dataNode != null)
                        {
                            var bytes = encoding.GetBytes(dataNode.InnerXml);
                            int res;
                            try
                            {
                                res = FtpFastiDynamic.FerifySign(bytes, bytes.Length, signBytes);
                            }
                            catch (Exception ex)
                            {
                                // Rewrapped with the same message, keeping the library exception
                                // as InnerException.
                                throw new Exception(ex.Message, ex);
                            }

                            switch (res)
                            {
                                case 0:
                                    return true;
                                // These three status codes count as an ordinary verification
                                // failure. Every other non-zero code throws with the library's
                                // description.
                                case 35:
                                case 38:
                                case 50:
                                    return false;
                                default:
                                    throw new Exception("Ошибка проверки ЭЦП.\n Причина: " +
                                                        FtpFastiDynamic.GetErrorDescription(res));
                            }
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Returns an empty document when the envelope has no root, SignedData or Data node.
        /// </summary>
        public XmlDocument GetOriginal(XmlDocument convert)
        {
            var result = new XmlDocument();
            if (convert.DocumentElement != null)
            {
                var transportTypeNode = convert.DocumentElement["TransportType"];
                int transportType;
                // Empty or non-numeric text leaves the current TransportType untouched, while a
                // parsed value overwrites it on this instance.
                if (transportTypeNode != null && int.TryParse(transportTypeNode.InnerText, out transportType))
                {
                    TransportType = transportType;
                }

                var signedData = convert.DocumentElement["SignedData"];
                if (signedData != null)
                {
                    var dataNode = signedData["Data"];
                    if (dataNode != null)
                    {
                        // Reparses Data's content, so for an envelope from FillConvert this yields
                        // the original element as the new document root.
                        result.InnerXml = dataNode.InnerXml;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// FirstChild must exist, so an empty document throws here. A declaration without an
        /// encoding attribute falls back to UTF-8.
        /// </summary>
        private static Encoding GetEncoding(XmlDocument document)
        {
            if (document.FirstChild.NodeType == XmlNodeType.XmlDeclaration)
            {
                var xmlDeclaration = (XmlDeclaration)document.FirstChild;
                // An encoding name that Encoding.GetEncoding does not know makes this throw.
                return String.IsNullOrEmpty(xmlDeclaration.Encoding)
                    ? Encoding.GetEncoding("UTF-8")
                    : Encoding.GetEncoding(xmlDeclaration.Encoding);
            }

            return Encoding.GetEncoding("UTF-8");
        }

    }
}
