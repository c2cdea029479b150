using System;
using System.Xml.Serialization;

namespace DALDATIX.FormWorkerInterfaces.FormCbnHelper
{
    /// <summary>
    /// Plain data holder; none of these properties maps 0 or -1 to null, so a zero code is kept and
    /// written as it is.
    /// </summary>
    [XmlRoot("RegistrationData")]
    public class RegistrationData
    {
        /// <summary>
        /// Номер входящего документа
        /// </summary>
        [XmlElement("IncomingNumber")]
        public string IncomingNumber { get; set; }

        /// <summary>
        /// Дата регистрации документа
        /// </summary>
        [XmlElement("RegDate")]
        public DateTime? RegDate { get; set; }

        /// <summary>
        /// Дата поступления документа
        /// </summary>
        [XmlElement("ReceiveDate")]
        public DateTime? ReceiveDate { get; set; }

        /// <summary>
        /// Номер состава сделки
        /// </summary>
        [XmlElement("Number")]
        public decimal? Number { get; set; }
        
        /// <summary>
        /// Дата состава сделки (добавленная дата)
        /// </summary>
        [XmlElement("Date")]
        public DateTime? Date { get; set; }
        
        /// <summary>
        /// Основание (КСФМ)
        /// </summary>
        [XmlElement("ReasonCode")]
        public int? ReasonCode { get; set; }
        
        /// <summary>
        /// Признак отслеживаемой операции (КФМ)
        /// </summary>
        [XmlElement("SfmCode")]
        public int? SfmCode { get; set; }

        /// <summary>
        /// Тип КФМ
        /// </summary>
        [XmlElement("SfmType")]
        public int? SfmType { get; set; }

        /// <summary>
        /// Код клиента
        /// </summary>
        [XmlElement("SfmMainCode")]
        public string SfmMainCode { get; set; }
        
        /// <summary>
        /// Фамилия клиента
        /// </summary>
        [XmlElement("LastName")]
        public string LastName { get; set; }

        /// <summary>
        /// Имя
        /// </summary>
        [XmlElement("FirstName")]
        public string FirstName { get; set; }

        /// <summary>
        /// Отчество
        /// </summary>
        [XmlElement("MiddleName")]
        public string MiddleName { get; set; }

        /// <summary>
        /// Наименование филиала
        /// </summary>
        [XmlElement("RegArea")]
        public string RegArea { get; set; }

        /// <summary>
        /// Код филиала (КРБТ)
        /// </summary>
        [XmlElement("RegAreaCode")]
        public int? RegAreaCode { get; set; }

        /// <summary>
        /// Код зоны или региона (КАТО)
        /// </summary>
        [XmlElement("RegDistrictCode")]
        public int? RegDistrictCode { get; set; }

        /// <summary>
        /// Код города или населенного пункта (КАТО)
        /// </summary>
        [XmlElement("RegCityCode")]
        public int? RegCityCode { get; set; }

        /// <summary>
        /// Код Основания операции
        /// </summary>
        [XmlElement("OperReasonCode")]
        public int? OperReasonCode { get; set; }
        
        /// <summary>
        /// Код Статуса (КСС)
        /// </summary>
        [XmlElement("RegStatus")]
        public int? RegStatus { get; set; }

        /// <summary>
        /// Код организации-отправителя
        /// </summary>
        [XmlElement("OrgCode")]
        public int? OrgCode { get; set; }

        /// <summary>
        /// Наименование организации-отправителя
        /// </summary>
        [XmlElement("Name")]
        public string Name { get; set; }

        /// <summary>
        /// Описание регистрации
        /// </summary>
        [XmlElement("RegDescription")]
        public string RegDescription { get; set; }

        /// <summary>
        /// Комментарий по статусу
        /// </summary>
        [XmlElement("RegStatusNote")]
        public string RegStatusNote { get; set; }

        /// <summary>
        /// Количество
        /// </summary>
        [XmlElement("ListCount")]
        public int? ListCount { get; set; }
    }
}
