using DALDATIX.FormWorkerInterfaces.FormCbnHelper.Enums;
using DALDATIX.FormWorkerInterfaces.FormCbnHelper.FounderInfo;
using System.Xml.Serialization;

namespace DALDATIX.FormWorkerInterfaces.FormCbnHelper
{
    /// <summary>
    /// Класс описывает сведения о участнике СН
    /// </summary>
    public class Founders
    {
        /// <summary>
        /// Конструктор
        /// </summary>
        public Founders()
        {
            // A new founder starts with PersonType.Empty and both founder objects created, so
            // whichever one Type selects can be filled without a null check.
            Type = PersonType.Empty;
            founderAC = new FounderAC();
            founderUR = new FounderUR();
        }

        /// <summary>
        /// Тип физ. лица
        /// </summary>
        [XmlElement("PersonType")]
        public PersonType Type { get; set; }

        /// <summary>
        /// Учредитель - физ. лицо
        /// </summary>
        [XmlElement("FounderAC")]
        public FounderAC founderAC { get; set; }

        /// <summary>
        /// Учредитель - юр. лицо
        /// </summary>
        [XmlElement("founderUR")]
        public FounderUR founderUR { get; set; }
    }
}
