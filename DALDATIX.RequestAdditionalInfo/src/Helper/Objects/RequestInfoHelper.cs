/*
 * Serializes a request body to and from XML with the root element "Root"; the form's XMLWorker
 * reads it. The identifier and the timestamp are filled lazily on first read. A new request
 * therefore gets values when it is serialized, while a deserialized one keeps its stored values.
 */
namespace DALDATIX.RequestAdditionalInfo.Helper.Objects
{
    using System;
    using System.Xml.Serialization;

    [XmlRoot("Root")]
    public class RequestInfoHelper
    {
        #region Properties
        [XmlElement("DocumentUniqueIdentifier")]
        public string RequestGuid
        {
            get
            {
                // A missing or empty identifier is replaced by a new GUID, uppercased and in
                // hyphenated "D" form (36 characters), and kept for later reads.
                if (string.IsNullOrEmpty(_requestguid))
                {
                    _requestguid = Guid.NewGuid().ToString("D").ToUpper();
                }
                return this._requestguid;
            }
            set
            {
                this._requestguid = value;
            }
        }

        public string OriginalDocumentGuid { get; set; }

        public int CountDays { get; set; }

        public string Description { get; set; }

        public string RequestDateTime
        {
            get
            {
                if (string.IsNullOrEmpty(_requestDateTime))
                {
                    // Local time with a two-digit day and month, a four-digit year and 24-hour
                    // time, separated by dots and colons.
                    _requestDateTime = DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss");
                }

                return this._requestDateTime;
            }
            // The setter keeps the value, so a deserialized time is kept; the first read
            // sets a new one only when none was given.
            set
            {
                this._requestDateTime = value;
            }
        }

        /// <summary>
        /// Always returns the same fixed value. The setter discards its input, so deserialization
        /// cannot change it.
        /// </summary>
        public string Version
        {
            get
            {
                return "20150420-17D6-4A90-B26F-8C1889CC0606";
            }
            set
            {

            }
        }

        #endregion

        #region fields
        private string _requestguid;
        private string _requestDateTime;
        #endregion
    }
}
