/*
 * Extracts attachments from an upon-request XML document, and joins an attachment's parts into
 * bytes through AttachmentHelper.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using DALDATIX.FormWorkerInterfaces.Helper.XmlHelper;
using DALDATIX.ResourceHandler;

namespace DALDATIX.FormWorkerInterfaces.UponRequestInfo
{
    public class UponRequestFileWorker
    {
        private readonly AttachmentHelper _attachmentHelper = new AttachmentHelper();
    
        public List<Attachment> GetFiles(XmlDocument uponRequestXml)
        {

            XmlNode root = uponRequestXml.DocumentElement;
            // A document without a root element, or without a Version element, yields null.
            if (root == null)
                return null;
     
            var versionNode = root["Version"];
            if (versionNode != null)
            {

                // Both sides are uppercased before comparing; only UponRequestVersion.Second is
                // deserialized as UponRequest.
                if (versionNode.InnerText.ToUpper().Equals(UponRequestVersion.Second.ToUpper()))
                {
                    var strustOfAddiationalData = new XMLWorker<UponRequest>();
                    var upoenRequest = strustOfAddiationalData.FillClass(uponRequestXml);
                    List<Attachment> list = upoenRequest.ListFiles;
                    return list;
                }
                // Any other version throws a plain Exception with a localized message.
                throw new Exception(SimpleResourceManager.Current.GetString("WrongResponseId"));
            }
            return null;
        }

        public byte[] Convert(Attachment attachment)
        {
            return _attachmentHelper.ConvertToBytes(attachment.BrokenFilesInfo);
        }

    }
}
