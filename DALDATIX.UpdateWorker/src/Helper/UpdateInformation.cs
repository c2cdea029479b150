/*
 * Describes one file in an update package: its name, comment, length, hash, the modules it lists
 * and the piece records used to rebuild it. Body holds the file's bytes but is excluded from
 * XmlSerializer output; XmlWorker writes it as Base64 instead.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace DALDATIX.UpdateWorker.Helper
{
    public class UpdateInformation
    {
        #region sys

        /// <summary>
        /// Конструктор
        /// </summary>
        public UpdateInformation()
        {
            // Both lists start empty, and FillClass adds to ModuleUsing right after construction.
            this.ModuleUsing = new List<ModuleUsing>();
            this.BrokenFilesInfo = new List<BrokenFileInfo>();
        }
        #endregion

        #region xml

        /// <summary>
        /// Имя файла
        /// </summary>
        [XmlElement]
        public string FileName { get; set; }

        /// <summary>
        /// Коментарий
        /// </summary>
        [XmlElement]
        public string Comment { get; set; }

        /// <summary>
        /// Length
        /// </summary>
        [XmlElement]
        public long? Length { get; set; }

        /// <summary>
        /// Hash
        /// </summary>
        public string Hash { get; set; }

        /// <summary>
        /// ModuleUsing
        /// </summary>
        [XmlArray("Using")]
        [XmlArrayItem("Use", typeof(ModuleUsing))]
        public List<ModuleUsing> ModuleUsing { get; set; }

        /// <summary>
        /// Тело
        /// </summary>
        [XmlIgnore]
        public byte[] Body { get; set; }

        /// <summary>
        /// BrokenFilesInfo
        /// </summary>
        [XmlArray("BrokenFilesInfo")]
        [XmlArrayItem("BrokenFileInfo", typeof(BrokenFileInfo))]
        public List<BrokenFileInfo> BrokenFilesInfo { get; set; }

        #endregion
    }
}
