/*
 * An attached file for XML exchange: its name, its total byte length, and its bytes split into
 * BrokenFileInfo parts.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace DALDATIX.FormWorkerInterfaces.UponRequestInfo
{
    public class Attachment
    {
        public Attachment()
        {
            BrokenFilesInfo = new List<BrokenFileInfo>();
        }


        [XmlElement("FileName")]
        public string fName { get; set; }
        
        /// <summary>
        /// Excluded from XML, so only the parts carry the bytes.
        /// </summary>
        [XmlIgnore]
        public byte[] Content { get; set; }

        [XmlElement("Length")]
        public int fLength { get; set; }

        [XmlArray("BrokenFilesInfo")]
        [XmlArrayItem("BrokenFileInfo", typeof(BrokenFileInfo))]
        public List<BrokenFileInfo> BrokenFilesInfo { get; set; }


    }
}
