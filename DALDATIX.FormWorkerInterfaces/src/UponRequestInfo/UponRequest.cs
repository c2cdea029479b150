/*
 * XML root of an upon-request reply: its own identifier, the original document's identifier, a
 * comment, the attachments, a version marker and a response time.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace DALDATIX.FormWorkerInterfaces.UponRequestInfo
{
    [XmlRoot("Root")]
    public class UponRequest
    {

        public UponRequest()
        {
            ListFiles = new List<Attachment>();
        }

        private string _uponrequestguid;
        [XmlElement("DocumentUniqueIdentifier")]
        public string UponRequestGuid
        {
            get
            {
                // Reading it while unset generates and keeps an uppercase hyphenated GUID;
                // assigning null or empty makes the next read generate a new one.
                if (string.IsNullOrEmpty(_uponrequestguid))
                {
                    _uponrequestguid = Guid.NewGuid().ToString("D").ToUpper();
                }
                return _uponrequestguid;
            }
            set
            {
                if (_uponrequestguid != value)
                {
                    _uponrequestguid = value;
                }
            }
        }

        [XmlElement("OriginalDocumentGuid")]
        public string RequestGuid { get; set; }

        public string Comment { get; set; }

        #region Objects

        private string _responseDateTime;
        [XmlArray("Attachments")]
        [XmlArrayItem("Attachment", typeof(Attachment))]
        public List<Attachment> ListFiles { get; set; }

        #endregion

        /// <summary>
        /// Always returns UponRequestVersion.Second and discards assignments, so serialized XML
        /// carries the marker that UponRequestFileWorker checks.
        /// </summary>
        public string Version { get { return UponRequestVersion.Second; } set { } }

        public string ResponseDateTime
        {
            get
            {
                // Stamped with local time on first read; the setter discards values, so a
                // deserialized object reports its own first-read time.
                if (string.IsNullOrEmpty(_responseDateTime))
                {
                    _responseDateTime = DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss");
                }
                return _responseDateTime;
            }
            set { }
        }

    }
}
