/*
 * Root model of an update package: header fields plus a list of UpdateInformation entries, with
 * attributes that map them to XML elements for XmlSerializer. The document identifier is created
 * lazily: the first read of an unset value makes a new Guid, and later reads return that same
 * Guid. Version always returns the fixed format Guid, and its setter discards whatever value it is
 * given.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace DALDATIX.UpdateWorker.Helper
{
    [XmlRoot("Root")]
    public class UpdateHelper
    {
        #region sys

        private Guid requestguid;
        private readonly Guid version = new Guid("DC2C8F81-F9B9-4b1a-B8F0-07572507B60E");

        /// <summary>
        /// Конструктор
        /// </summary>
        public UpdateHelper()
        {
            // The list starts empty, so FillClass and other callers can add entries without a null
            // check.
            this.Informations = new List<UpdateInformation>();
        }

        #endregion

        #region xml

        /// <summary>
        /// FilesCount
        /// </summary>
        [XmlElement]
        public int FilesCount { get; set; }

        /// <summary>
        /// UpdateVersion
        /// </summary>
        [XmlElement]
        public string UpdateVersion { get; set; }

        /// <summary>
        /// ReleaseDate
        /// </summary>
        [XmlElement(DataType = "date")]
        public DateTime? ReleaseDate { get; set; }

        /// <summary>
        /// Description
        /// </summary>
        [XmlElement]
        public string Description { get; set; }

        /// <summary>
        /// Informations
        /// </summary>
        [XmlArray("UpdateInformations")]
        [XmlArrayItem("UpdateInformation", typeof(UpdateInformation))]
        public List<UpdateInformation> Informations { get; set; }


        /// <summary>
        /// Guid документа
        /// </summary>
        public Guid DocumentUniqueIdentifier
        {
            get
            {
                // Guid.Empty counts as unset, so assigning Guid.Empty through the setter makes the
                // next read generate a fresh Guid.
                if (requestguid == Guid.Empty)
                    requestguid = Guid.NewGuid();

                return requestguid;
            }
            set
            {
                if (value != requestguid)
                    requestguid = value;
            }
        }

        /// <summary>
        /// Guid версии формата
        /// </summary>
        public Guid Version
        {
            get { return version; }
            set { }
        }

        #endregion
    }
}
