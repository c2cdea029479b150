/*
 * Holds the message-level fields of the form, each mapped onto one XML element. Every int? code
 * property except ReportsType and MessageNumber stores through a backing field whose setter turns
 * 0 and -1 into null, so an unselected list value is kept as absent rather than as a code; other
 * values, including negatives below -1, are stored as given. The two DateTime? properties are
 * serialized with DataType "date", so only the date part is written. Amounts and the participant
 * count are kept as strings and are not parsed here.
 */
using DALDATIX.FormWorkerInterfaces.Helper;
using System;
using System.Xml.Serialization;

namespace DALDATIX.FormWorkerInterfaces.FormCbnHelper
{
    /// <summary>
    /// Has no constructor, so every property starts as null until it is assigned or filled from
    /// XML.
    /// </summary>
    public class GeneralInformation
    {
        #region Fields

        // private fields
        private int? _iDViewOperationList;
        /// <summary>
        /// Backing fields for the code properties; only their setters write them, which keeps 0 and
        /// -1 out of every field.
        /// </summary>
        private int? _iDTypeOperationList;
        private int? _currencyCodeList;
        private int? _statusList;
        private int? _revocationReasonList;
        private int? _suspicionsCriterians;
        private int? _suspicionFirst;
        private int? _suspicionSecond;
        private int? _suspicionThird;

        #endregion

        #region Properties

        /// <summary>
        /// Тип подачи
        /// </summary>
        [XmlElement("ReportsType")]
        public int? ReportsType { get; set; }

        /// <summary>
        /// Номер сообщения
        /// </summary>
        [XmlElement("MessageNumber")]
        public int? MessageNumber { get; set; }

        /// <summary>
        /// Дата последнего изменения
        /// </summary>
        [XmlElement("LastModifyDate", DataType = "date")]
        public DateTime? LastModifyDate { get; set; }

        /// <summary>
        /// Вид сделки
        /// </summary>
        [XmlElement("IDViewOperation")]
        public int? IDViewOperationList
        {
            get { return _iDViewOperationList; }

            set
            {
                // Null is tested too: null == -1 and null == 0 are false in C#, so null falls
                // through to the comparison below and clears the field. Example: 7 stores 7, while
                // 0 or -1 stores null.
                if (value == -1
                    || value == 0)
                {
                    // Returning here keeps the rejected 0 or -1 from reaching the assignment
                    // below.
                    _iDViewOperationList = null;
                    return;
                }

                // The inequality test only avoids rewriting an equal value; the stored result is
                // the same as a plain assignment.
                if (_iDViewOperationList != value)
                {
                    _iDViewOperationList = value;
                }
            }
        }

        /// <summary>
        /// Тип сделки
        /// </summary>
        [XmlElement("IDTypeOperation")]
        public int? IDTypeOperationList
        {
            get { return _iDTypeOperationList; }

            set
            {
                // Mapped independently of the operation kind: clearing one with -1 leaves the
                // other untouched.
                if (value == -1
                    || value == 0)
                {
                    _iDTypeOperationList = null;
                    return;
                }

                if (_iDTypeOperationList != value)
                {
                    _iDTypeOperationList = value;
                }
            }
        }

        /// <summary>
        /// Номер операции
        /// </summary>
        [XmlElement("OperationNumber")]
        public string OperationNumber { get; set; }

        /// <summary>
        /// Название связанного документа операции
        /// </summary>
        [XmlElement("DocOperationName")]
        public string DocOperationName { get; set; }

        /// <summary>
        /// Дата связанного документа операции
        /// </summary>
        [XmlElement("DocOperationDate", DataType = "date")]
        public DateTime? DocOperationDate { get; set; }

        /// <summary>
        /// Номер связанного документа операции
        /// </summary>
        [XmlElement("DocOperationNumber")]
        public string DocOperationNumber { get; set; }

        /// <summary>
        /// Код валюты сделки
        /// </summary>
        [XmlElement("CurrencyCode")]
        public int? CurrencyCodeList
        {
            // Values other than 0 and -1 pass through unchecked, so any code not present in the
            // list is stored as given.
            get { return _currencyCodeList; }

            set
            {
                // An unselected currency sent as 0 or -1 is stored as null, not as a code; for
                // example, 12 stays 12.
                if (value == -1
                    || value == 0)
                {
                    _currencyCodeList = null;
                    return;
                }

                if (_currencyCodeList != value)
                {
                    _currencyCodeList = value;
                }
            }
        }

        /// <summary>
        /// Сумма сделки в валюте
        /// </summary>
        [XmlElement("AmountCurrency")]
        public string AmountCurrency { get; set; }

        /// <summary>
        /// Сумма сделки в тенге
        /// </summary>
        [XmlElement("AmountCurrencyTenge")]
        public string AmountCurrencyTenge { get; set; }

        /// <summary>
        /// Статус(ы) отправляемого сообщения
        /// </summary>
        [XmlElement("OperationStatuses")]
        public int? StatusList
        {
            get { return _statusList; }

            set
            {
                // Holds a single int code despite the plural element name; 0 and -1 clear it.
                if (value == -1
                    || value == 0)
                {
                    _statusList = null;
                    return;
                }

                // After the mapping, 0, -1 and null cannot be told apart, so code that needs to
                // know which was sent must check before assigning.
                if (_statusList != value)
                {
                    _statusList = value;
                }
            }
        }

        /// <summary>
        /// Основание(я) искл. или ежекв. сообщения
        /// </summary>
        [XmlElement("SubmissionsBasises")]
        public int? RevocationReasonList
        {
            get { return _revocationReasonList; }

            set
            {
                // Same mapping; a deserialized element holding 0 or -1 also ends up as null,
                // because XmlSerializer sets the value through this setter.
                if (value == -1
                    || value == 0)
                {
                    _revocationReasonList = null;
                    return;
                }

                if (_revocationReasonList != value)
                {
                    _revocationReasonList = value;
                }
            }
        }

        /// <summary>
        /// Критерий(ии) подозр
        /// </summary>
        [XmlElement("SuspicionsCriterians")]
        public int? SuspicionsCriterians
        {
            get { return _suspicionsCriterians; }

            set
            {
                // Kept separate from the three numbered suspicion slots below; none of these
                // setters reads or changes another.
                if (value == -1
                    || value == 0)
                {
                    _suspicionsCriterians = null;
                    return;
                }

                if (_suspicionsCriterians != value)
                {
                    _suspicionsCriterians = value;
                }
            }
        }

        /// <summary>
        /// Критерий подозрительности первый
        /// </summary>
        [XmlElement("SuspicionFirst")]
        public int? SuspicionFirst
        {
            get { return _suspicionFirst; }

            set
            {
                // Each slot is filtered on its own: setting SuspicionFirst to 0 leaves
                // SuspicionSecond and SuspicionThird as they were.
                if (value == -1
                    || value == 0)
                {
                    _suspicionFirst = null;
                    return;
                }

                if (_suspicionFirst != value)
                {
                    _suspicionFirst = value;
                }
            }
        }

        /// <summary>
        /// Критерий подозрительности второй
        /// </summary>
        [XmlElement("SuspicionSecond")]
        public int? SuspicionSecond
        {
            get { return _suspicionSecond; }

            set
            {
                // Example: 3 stores 3, and a later -1 resets it to null.
                if (value == -1
                    || value == 0)
                {
                    _suspicionSecond = null;
                    return;
                }

                if (_suspicionSecond != value)
                {
                    _suspicionSecond = value;
                }
            }
        }

        /// <summary>
        /// Критерий подозрительности третий
        /// </summary>
        [XmlElement("SuspicionThird")]
        public int? SuspicionThird
        {
            get { return _suspicionThird; }

            set
            {
                // Values below -1 are not filtered; for example, -2 is stored as -2.
                if (value == -1
                    || value == 0)
                {
                    _suspicionThird = null;
                    return;
                }

                if (_suspicionThird != value)
                {
                    _suspicionThird = value;
                }
            }
        }

        /// <summary>
        /// Описание возникших затруднений
        /// </summary>
        [XmlElement("DescriptionDifficulties")]
        public string DescriptionDifficulties { get; set; }

        /// <summary>
        /// Доп. сведения
        /// </summary>
        [XmlElement("MoreInformation")]
        public string MoreInformation { get; set; }

        /// <summary>
        /// Кол-во участников по сделкам
        /// </summary>
        [XmlElement("ParticipantCount")]
        public string ParticipantCount { get; set; }

        #endregion
    }
}
