using System;
using System.Linq;
using System.Text;

namespace DALDATIX.Core.Common.BL.Models
{
    /// <summary>
    /// Класс, представляющий ФИО
    /// </summary>
    public class FIO : IEquatable<FIO>
    {
        public FIO()
        { }

        /// <summary>
        /// MiddleName is set to null explicitly, so a two-part name and a three-part name with a
        /// null middle name compare equal.
        /// </summary>
        public FIO(string firstName, string lastName)
        {
            FirstName = firstName;
            LastName = lastName;
            MiddleName = null;
        }

        public FIO(string firstName, string lastName, string middleName): this(firstName, lastName)
        {
            MiddleName = middleName;
        }

        /// <summary>
        /// Имя
        /// </summary>
        public string FirstName { get; set; }
        /// <summary>
        /// Фамилия
        /// </summary>
        public string LastName { get; set; }
        /// <summary>
        /// Отчество
        /// </summary>
        public string MiddleName { get; set; }

        /// <summary>
        /// Проверка, заполнено ли ФИО. Проверка необходима для последующей группировки ФИО.
        /// </summary>
        public bool IsEmpty
        {
            get 
            {
                // Empty only when all three parts are null or empty.
                return string.IsNullOrEmpty(LastName) && string.IsNullOrEmpty(FirstName) && string.IsNullOrEmpty(MiddleName);
            }
        }

        /// <summary>
        /// Проверяет на равенство, нужно для правильной работы GroupBy
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public bool Equals(FIO other)
        {
            // Compares all three parts with ordinal string equality; other must not be null here,
            // since it is dereferenced directly.
            return FirstName == other.FirstName && LastName == other.LastName && MiddleName == other.MiddleName;
        }

        /// <summary>
        /// Проверяет на равенство, нужно для правильной работы GroupBy
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public override bool Equals(object other)
        {
            if (other == null)
                return false;

            if (GetType() != other.GetType())
                return false;

            // Reached only after the null and exact-type checks, so the cast cannot fail.
            return Equals((FIO)other);
        }

        /// <summary>
        /// Получить хеш код объекта, нужно для правильной работы GroupBy
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // Нужно чтобы два одинаковых объекта имели одинаковый хеш код
            return string.Format("{0}/{1}/{2}", LastName, FirstName, MiddleName).GetHashCode();
        }

        /// <summary>
        /// Formats as last, first, then middle name separated by single spaces, skipping empty
        /// parts; for example "Ivanov", "Ivan", null gives "Ivanov Ivan".
        /// </summary>
        public override string ToString()
        {
            var sb = new StringBuilder();
            bool isNameCntatenated = false;
            if(!string.IsNullOrEmpty(LastName))
            {
                sb.Append(LastName);
                isNameCntatenated = true;
            }
            if(!string.IsNullOrEmpty(FirstName))
            {
                if (isNameCntatenated)
                    sb.Append(" ");
                sb.Append(FirstName);
                isNameCntatenated = true;
            }
            if(!string.IsNullOrEmpty(MiddleName))
            {
                if (isNameCntatenated)
                    sb.Append(" ");
                sb.Append(MiddleName);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Переопределенный оператор "==", нужен для проверки двух экземпляров данного класса
        /// </summary>
        /// <param name="left"></param>
        /// <param name="right"></param>
        /// <returns></returns>
        public static bool operator ==(FIO left, FIO right)
        {
            // Covers both the same instance and two nulls.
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
        public static bool operator !=(FIO left, FIO right)
        {
            return !(left == right);
        }
    }
}
