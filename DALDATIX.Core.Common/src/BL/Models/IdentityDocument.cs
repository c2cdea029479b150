using System;
using System.Linq;
using System.Text;

using DALDATIX.Core.Common.BL.Interfaces;

namespace DALDATIX.Core.Common.BL.Models
{
    /// <summary>
    /// Identity document with value equality over all six fields so that identical documents group
    /// together.
    /// </summary>
    public class IdentityDocument : IIdentityDocument, IEquatable<IdentityDocument>
    {
        /// <summary>
        /// Инициализация класса с начальными значениями
        /// </summary>
        public IdentityDocument()
        { }

        /// <summary>
        /// Инициализация класса с начальными значениями
        /// </summary>
        public IdentityDocument(long documentNameID, string documentName, string number, string series, string issuedBy, DateTime? date)
        {
            DocumentNameID = documentNameID;
            DocumentName = documentName;
            Number = number;
            Series = series;
            IssuedBy = issuedBy;
            Date = date;
        }
        /// <summary>
        /// Дата выдачи
        /// </summary>
        public DateTime? Date { get; set; }
        /// <summary>
        /// Код типа документа
        /// </summary>
        public long DocumentNameID { get; set; }
        /// <summary>
        /// Наименование документа
        /// </summary>
        public string DocumentName { get; private set; }
        /// <summary>
        /// Кем выдан
        /// </summary>
        public string IssuedBy { get; set; }
        /// <summary>
        /// Номер
        /// </summary>
        public string Number { get; set; }
        /// <summary>
        /// Серия
        /// </summary>
        public string Series { get; set; }

        /// <summary>
        /// Проверка, заполнен ли UPZ. Проверка необходима для последующей группировки  для последующей группировки UPZ.
        /// </summary>
        public bool IsEmpty
        {
            get 
            {
                // DocumentNameID counts as unset when 0 or negative, not only when 0.
                return string.IsNullOrEmpty(DocumentName) && DocumentNameID <= 0 && string.IsNullOrEmpty(Number) && string.IsNullOrEmpty(Series) && string.IsNullOrEmpty(IssuedBy) && !Date.HasValue;
            }
        }

        public bool Equals(IdentityDocument other)
        {
            // other must not be null; it is dereferenced directly. Date equality compares the full
            // value, including time of day.
            return (DocumentName == other.DocumentName
                && DocumentNameID == other.DocumentNameID
                && Number == other.Number
                && Series == other.Series
                && IssuedBy == other.IssuedBy
                && Date == other.Date);
        }

        public override bool Equals(object other)
        {
            if (other == null)
                return false;

            if (GetType() != other.GetType())
                return false;

            return Equals((IdentityDocument)other);
        }

        public override int GetHashCode()
        {
            // Нужно чтобы два одинаковых объекта имели одинаковый хеш код
            return string.Format("{0}/{1}/{2}/{3}/{4}/{5}", DocumentNameID, DocumentName, Number, Series, IssuedBy, Date.HasValue ? Date.Value.ToString("dd.MM.yyyy") : null).GetHashCode();
        }

        /// <summary>
        /// Output starts with the name, then ", " before the number, then single spaces before
        /// series, issuer and date as dd.MM.yyyy.
        /// </summary>
        public override string ToString()
        {
            var sb = new StringBuilder();
            bool isNameCntatenated = false;
            if(!string.IsNullOrEmpty(DocumentName))
            {
                sb.Append(DocumentName);
                isNameCntatenated = true;
            }
            if(!string.IsNullOrEmpty(Number))
            {
                if (isNameCntatenated)
                    sb.Append(", ");
                sb.Append(Number);
                isNameCntatenated = true;
            }
            if(!string.IsNullOrEmpty(Series))
            {
                if (isNameCntatenated)
                    sb.Append(" ");
                sb.Append(Series);
            }
            if(!string.IsNullOrEmpty(IssuedBy))
            {
                // This check is not updated after Series, so a leading space depends only on name
                // or number being present.
                if (isNameCntatenated)
                    sb.Append(" ");
                sb.Append(IssuedBy);
            }
            if(Date.HasValue)
            {
                if (isNameCntatenated)
                    sb.Append(" ");
                sb.Append(Date.Value.ToString("dd.MM.yyyy"));
            }
            return sb.ToString();
        }

        /// <summary>
        /// Переопределенный оператор "==", нужен для проверки двух экземпляров данного класса
        /// </summary>
        /// <param name="left"></param>
        /// <param name="right"></param>
        /// <returns></returns>
        public static bool operator ==(IdentityDocument left, IdentityDocument right)
        {
            if (ReferenceEquals(left, right))
                return true;

            if ((object)left == null || (object)right == null)
                return false;

            return left.Equals(right); ;
        }

        /// <summary>
        /// Переопределенный оператор "!=", нужен для проверки двух экземпляров данного класса
        /// </summary>
        /// <param name="left"></param>
        /// <param name="right"></param>
        /// <returns></returns>
        public static bool operator !=(IdentityDocument left, IdentityDocument right)
        {
            return !(left == right);
        }
    }
}
