/*
 * One organisation directory entry, implementing IPitaOrgDirectoryItem; each property reads and
 * writes its own private backing field, with no checks. The parameterless constructor leaves every
 * field at its default. The ten-argument constructor copies its arguments into the matching fields
 * but never sets relationCode or type. RelationCode therefore stays null and Type keeps the enum's
 * default value until their setters are called. The argument order differs from the field order,
 * and status is passed last.
 */
using DALDATIX.DataManager.Common.Enums;
using DALDATIX.DataManager.Common.Interfaces.Objects;
using System;

namespace DALDATIX.DataManager.DataObjects
{
    /// <summary>
    /// Один элемент Справочника Физ и Юр лиц
    /// </summary>
    internal class PitaOrgDirectoryItem : IPitaOrgDirectoryItem
    {
        #region Private Fields

        private int? id;
        private string name;
        private int? relationCode;
        /// <summary>
        /// Backs the StatusActive property; there is no property named Status.
        /// </summary>
        private int? status;

        private string regData;
        private string regWho;
        private string address;
        private string fio;
        private string reasons;
        private string unp;
        /// <summary>
        /// Nullable, so a missing date stays null.
        /// </summary>
        private DateTime? date;

        /// <summary>
        /// Assigned only through the Type setter; neither constructor sets it.
        /// </summary>
        private PitaDirectoryOrgStatus type;

        #endregion Private Fields

        #region IPitaOrgDirectoryItem Members

        /// <summary>
        /// Идентификатор справочника
        /// </summary>
        public int? ID { get { return id; } set { id = value; } }

        /// <summary>
        /// Наименование
        /// </summary>
        public string Name { get { return name; } set { name = value; } }

        /// <summary>
        /// Код связного элемента
        /// </summary>
        public int? RelationCode { get { return relationCode; } set { relationCode = value; } }

        /// <summary>
        /// Статус активности
        /// </summary>
        public int? StatusActive { get { return status; } set { status = value; } }

        /// <summary>
        /// Данные о регистрации
        /// </summary>
        public string RegistrationData { get { return regData; } set { regData = value; } }

        /// <summary>
        /// Кем выдан
        /// </summary>
        public string RegWho { get { return regWho; } set { regWho = value; } }

        /// <summary>
        /// Адрес
        /// </summary>
        public string Address { get { return address; } set { address = value; } }

        /// <summary>
        /// ФИО руководители ЮЛ
        /// </summary>
        public string FIO { get { return fio; } set { fio = value; } }

        /// <summary>
        /// В связи с чем приостановлена
        /// </summary>
        public string Reasons { get { return reasons; } set { reasons = value; } }

        /// <summary>
        /// УНП
        /// </summary>
        public string UNP { get { return unp; } set { unp = value; } }

        /// <summary>
        /// Дата
        /// </summary>
        public DateTime? Date { get { return date; } set { date = value; } }

        /// <summary>
        /// Тип сообщения беофипиту
        /// </summary>
        public PitaDirectoryOrgStatus Type { get { return type; } set { type = value; } }

        #endregion IPitaOrgDirectoryItem Members

        #region Default Constructors

        public PitaOrgDirectoryItem()
        {
        }

        /// <summary>
        /// Each argument is copied into the field of the same name. relationCode and type are not
        /// parameters, so RelationCode and Type have to be set afterwards when they are needed.
        /// </summary>
        public PitaOrgDirectoryItem(int? id, string name,
            string regData, string regWho, string address, string fio,
            string reasons, string unp, DateTime? date, int? status)
        {
            this.id = id;
            this.name = name;

            this.regData = regData;
            this.regWho = regWho;
            this.address = address;
            this.fio = fio;
            this.reasons = reasons;
            this.unp = unp;
            this.date = date;
            this.status = status;
        }

        #endregion Default Constructors
    }
}
