using System;
using System.Linq;
using System.Text;

using DALDATIX.Core.Common.BL.Interfaces;

namespace DALDATIX.Core.Common.BL.Models
{
    /// <summary>
    /// Класс, представляющий Юр. Адрес
    /// </summary>
    public class Address : IEquatable<Address>, IAddress
    {
        /// <summary>
        /// Код Области (в случае если код не найден - будет равно 0)
        /// </summary>
        public long AreaCode { get; set; }
        /// <summary>
        /// Код района (в случае если код не найден или отстутствует - будет равно 0)
        /// </summary>
        public long DistrictCode { get; set; }
        /// <summary>
        /// Код Населенного пункта (в случае если код не найден - будет равно 0)
        /// </summary>
        public long CityCode { get; set; }
        /// <summary>
        /// Область
        /// </summary>
        public string Area { get; set; }
        /// <summary>
        /// Район
        /// </summary>
        public string District { get; set; }
        /// <summary>
        /// Город(нас. пункт)
        /// </summary>
        public string City { get; set; }
        /// <summary>
        /// Улица
        /// </summary>
        public string Street { get; set; }
        /// <summary>
        /// Дом
        /// </summary>
        public string House { get; set; }
        /// <summary>
        /// Офис
        /// </summary>
        public string Office { get; set; }
        /// <summary>
        /// Почтовый индекс
        /// </summary>
        public string Postcode { get; set; }

        /// <summary>
        /// Конструктор класса
        /// </summary>
        public Address() { }

        /// <summary>
        /// Конструктор класса
        /// </summary>
        public Address(string area, string district, string city, string street, string house, string office, string postcode)
        {
            // Only the text parts are set here; AreaCode, DistrictCode and CityCode stay 0 until
            // assigned separately.
            Area = area;
            District = district;
            City = city;
            Street = street;
            House = house;
            Office = office;
            Postcode = postcode;
        }

        /// <summary>
        /// Проверка, заполнен ли адрес. Проверка необходима для последующей группировки адресов.
        /// </summary>
        public bool IsEmpty
        {
            get 
            {
                // An address counts as empty only when every text part is null or empty and all
                // three codes are 0, so an address carrying just a code is not empty.
                return string.IsNullOrEmpty(Area) &&
                       string.IsNullOrEmpty(District) &&
                       string.IsNullOrEmpty(City) &&
                       string.IsNullOrEmpty(Street) &&
                       string.IsNullOrEmpty(House) &&
                       string.IsNullOrEmpty(Office) &&
                       string.IsNullOrEmpty(Postcode) &&
                       AreaCode == 0 &&
                       DistrictCode == 0 &&
                       CityCode == 0;
            }
        }

        /// <summary>
        /// Проверяет на равенство, нужно для правильной работы GroupBy
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public bool Equals(Address other)
        {
            // Two addresses are equal only when all ten fields match; string comparison is
            // ordinal, so case or spacing differences keep them in separate groups.
            bool res = (other != null && Area == other.Area && District == other.District
                && City == other.City && Street == other.Street && House == other.House
                && Office == other.Office && Postcode == other.Postcode
                && AreaCode == other.AreaCode && DistrictCode == other.DistrictCode
                && CityCode == other.CityCode);
            return res;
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

            // Exact type match is required, so a derived class instance never equals a plain
            // Address even with the same fields.
            if (GetType() != other.GetType())
                return false;

            return Equals((Address)other);
        }

        /// <summary>
        /// Получить хеш код объекта, нужно для правильной работы GroupBy
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // Нужно чтобы два одинаковых объекта имели одинаковый хеш код
            return new { Area, District, City, Street, House, Office, Postcode, AreaCode, DistrictCode, CityCode }.GetHashCode();
        }

        /// <summary>
        /// Joins the non-empty parts in a fixed order: area, district after ", ", the rest after a
        /// single space. Example: "Area", "", "City", "Main", "5" gives "Area City Main 5".
        /// </summary>
        public override string ToString()
        {
            var sb = new StringBuilder();
            if(!string.IsNullOrEmpty(Area))
            {
                sb.Append(Area);
            }
            if(!string.IsNullOrEmpty(District))
            {
                // The separator is added only when something is already written, so a missing area
                // does not leave a leading comma.
                if (sb.Length > 0)
                    sb.Append(", ");
                sb.Append(District);
            }
            if(!string.IsNullOrEmpty(City))
            {
                if (sb.Length > 0)
                    sb.Append(" ");
                sb.Append(City);
            }
            if (!string.IsNullOrEmpty(Street))
            {
                if (sb.Length > 0)
                    sb.Append(" ");
                sb.Append(Street);
            }
            if (!string.IsNullOrEmpty(House))
            {
                if (sb.Length > 0)
                    sb.Append(" ");
                sb.Append(House);
            }
            if (!string.IsNullOrEmpty(Office))
            {
                if (sb.Length > 0)
                    sb.Append(" ");
                sb.Append(Office);
            }
            if (!string.IsNullOrEmpty(Postcode))
            {
                if (sb.Length > 0)
                    sb.Append(" ");
                sb.Append(Postcode);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Переопределенный оператор "==", нужен для проверки двух экземпляров данного класса
        /// </summary>
        /// <param name="left"></param>
        /// <param name="right"></param>
        /// <returns></returns>
        public static bool operator ==(Address left, Address right)
        {
            // Casting to object compares references and avoids recursing into this same operator.
            var leftNull = ((object)left == null);
            var rightNull = ((object)right == null);
            if (leftNull && rightNull)
                return true;
            if (leftNull || rightNull)
                return false;
            return left.Equals(right);
        }

        /// <summary>
        /// Переопределенный оператор "!=", нужен для проверки двух экземпляров данного класса
        /// </summary>
        /// <param name="left"></param>
        /// <param name="right"></param>
        /// <returns></returns>
        public static bool operator !=(Address left, Address right)
        {
            // Mirrors operator == so that two nulls are equal and one null is unequal.
            var leftNull = ((object)left == null);
            var rightNull = ((object)right == null);
            if (leftNull && rightNull)
                return false;
            if (leftNull || rightNull)
                return true;
            return !left.Equals(right);
        }


        public void Reset()
        {
            throw new NotSupportedException();
        }
    }
}
