/*
 * One chunk of an attachment: its name, declared length and bytes, which XmlSerializer writes as
 * base64.
 */
using System;
using System.Xml.Serialization;

namespace DALDATIX.FormWorkerInterfaces.UponRequestInfo
{
    public class BrokenFileInfo
    {
        [XmlElement]
        public string Name { get; set; }
        [XmlElement]
        public int? Length { get; set; }
        [XmlElement]
        public byte[] Buffer { get; set; }
    }
}
