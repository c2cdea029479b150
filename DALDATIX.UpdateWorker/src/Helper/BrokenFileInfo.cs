using System;
using System.Xml.Serialization;

namespace DALDATIX.UpdateWorker.Helper
{
    /// <summary>
    /// Информация о части разбитого файла (кусок входного байт-массива).
    /// </summary>
    public class BrokenFileInfo
    {
        /// <summary>
        /// One chunk of a split file; Length is the chunk's byte count and Name is "file.N", where
        /// N is the chunk index.
        /// </summary>
        [XmlElement]
        public String Name { get; set; }

        [XmlElement]
        public Int32? Length { get; set; }

        [XmlElement]
        public Byte[] Buffer { get; set; }
    }
}
