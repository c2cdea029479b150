using DALDATIX.DataManager.Common.Enums;
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace DALDATIX.DataManager.DataObjects
{
    /// <summary>
    /// Один элемент Справочника Физ и Юр лиц
    /// </summary>
    internal class PitaPerDirectoryItem : IPitaPerDirectoryItem
    {
        #region Private Fields

        private int? id;
        private string countrys;
        private string document;
        private int? relationCode;
        private int? status;

        private string regData;
        private string regWho;
        private string address;
        private string fio;
        private string reasons;
        private string unp;
        private string dataBirth;

        /// <summary>
        /// The constructor does not assign this field, so Type keeps the enum's default value until
        /// it is set.
        /// </summary>
        private PitaDirectoryListType type;

        #endregion Private Fields

        #region IPitaPerDirectoryItem Members

        /// <summary>
        /// Идентификатор справочника
        /// </summary>
        public int? ID { get { return id; } set { id = value; } }

        public string Countrys { get { return countrys; } set { countrys = value; } }

        /// <summary>
        /// Серия, номер документа, на основании которого осуществлена регистрация
        /// </summary>
        public string Document { get { return document; } set { document = value; } }

        /// <summary>
        /// Код связного элемента
        /// </summary>
        public int? RelationCode { get { return relationCode; } set { relationCode = value; } }

        /// <summary>
        /// Статус активности
        /// </summary>
        public int? StatusActive { get { return status; } set { status = value; } }

        /// <summary>
        /// Документ, на основании которого осуществлена регистрация
        /// </summary>
        public string DocumentRegistrationData { get { return regData; } set { regData = value; } }

        /// <summary>
        /// Кем зарегистрирован
        /// </summary>
        public string DocumentRegWho { get { return regWho; } set { regWho = value; } }

        /// <summary>
        /// Адрес
        /// </summary>
        public string Address { get { return address; } set { address = value; } }

        /// <summary>
        /// ФИО
        /// </summary>
        public string FIO { get { return fio; } set { fio = value; } }

        /// <summary>
        /// В связи с чем приостановлен
        /// </summary>
        public string Reasons { get { return reasons; } set { reasons = value; } }

        /// <summary>
        /// УНП
        /// </summary>
        public string UNP { get { return unp; } set { unp = value; } }

        /// <summary>
        /// Дата рождения
        /// </summary>
        public string DataBirth { get { return dataBirth; } set { dataBirth = value; } }

        /// <summary>
        /// Тип сообщения беофипиту
        /// </summary>
        public PitaDirectoryListType Type { get { return type; } set { type = value; } }

        #endregion IPitaPerDirectoryItem Members

        #region Default Constructors

        public PitaPerDirectoryItem()
        {
        }

        /// <summary>
        /// Parameters do not follow field order: fio comes second and countrys third, while regData
        /// and regWho come near the end. Swapping strings by position compiles silently.
        /// relationCode and Type are left unset.
        /// </summary>
        public PitaPerDirectoryItem(int? id, string fio,
            string countrys, string dataBirth, string address, string document,
            string reasons, string regData, string regWho, string unp, int? status)
        {
            this.id = id;
            this.fio = fio;

            this.countrys = countrys;
            // The birth date is kept as a raw string, so no date parsing or validation happens
            // here.
            this.dataBirth = dataBirth;
            this.address = address;
            this.document = document;
            this.reasons = reasons;
            this.regData = regData;
            this.regWho = regWho;
            this.unp = unp;
            this.status = status;
        }

        #endregion Default Constructors
    }
}
