using DALDATIX.Core.Common.BL.Interfaces;

namespace DALDATIX.Core.PL.Models
{
	/// <summary>
	/// Класс, содержащий поля заполнения адреса на странице FM1.
	/// </summary>
	public class FM1AddressModel : GalaSoft.MvvmLight.ViewModelBase, IAddress
	{
		/// <summary>
		/// Codes use 0 for "not selected", matching Reset.
		/// </summary>
		private long _areaCode;
		private string _area;
		private long _districtCode;
		private string _district;
		private long _cityCode;
		private string _city;
		private string _street;
		private string _house;
		private string _office;
		private string _postcode;

		/// <summary>
		/// Код области.
		/// </summary>
		public long AreaCode
		{
			get { return _areaCode; }
			set
			{
				Set("AreaCode", ref _areaCode, value);
			}
		}
		/// <summary>
		/// Область.
		/// </summary>
		public string Area
		{
			get { return _area; }
			set
			{
				Set("Area", ref _area, value);
			}
		}
		/// <summary>
		/// Код района.
		/// </summary>
		public long DistrictCode
		{
			get { return _districtCode; }
			set
			{
				Set("DistrictCode", ref _districtCode, value);
			}
		}
		/// <summary>
		/// Район.
		/// </summary>
		public string District
		{
			get { return _district; }
			set
			{
				Set("District", ref _district, value);
			}
		}
		/// <summary>
		/// Код населённого пункта.
		/// </summary>
		public long CityCode
		{
			get { return _cityCode; }
			set
			{
				Set("CityCode", ref _cityCode, value);
			}
		}
		/// <summary>
		/// Населённый пункт.
		/// </summary>
		public string City
		{
			get { return _city; }
			set
			{
				Set("City", ref _city, value);
			}
		}
		/// <summary>
		/// Улица.
		/// </summary>
		public string Street
		{
			get { return _street; }
			set
			{
				Set("Street", ref _street, value);
			}
		}
		/// <summary>
		/// Дом.
		/// </summary>
		public string House
		{
			get { return _house; }
			set
			{
				Set("House", ref _house, value);
			}
		}
		/// <summary>
		/// Офис или квартира.
		/// </summary>
		public string Office
		{
			get { return _office; }
			set
			{
				Set("Office", ref _office, value);
			}
		}
		/// <summary>
		/// Почтовый индекс.
		/// </summary>
		public string Postcode
		{
			get { return _postcode; }
			set
			{
				Set("Postcode", ref _postcode, value);
			}
		}

		/// <summary>
		/// Метод сброса значения в null или 0.
		/// </summary>
		public void Reset()
		{
			AreaCode = 0;
			Area = null;
			DistrictCode = 0;
			District = null;
			CityCode = 0;
			City = null;
			Street = null;
			House = null;
			Office = null;
			Postcode = null;
		}
	}
}
