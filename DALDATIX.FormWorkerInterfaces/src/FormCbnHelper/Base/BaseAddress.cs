using System.Xml.Serialization;

namespace DALDATIX.FormWorkerInterfaces.FormCbnHelper.Base
{
	/// <summary>
	/// Postal address fields shared by registration and residence addresses.
	/// </summary>
	public class BaseAddress
	{
		/// <summary>
		/// Страна
		/// </summary>
		[XmlElement("Country")]
		public int? Country
		{
			get
			{
				return _country;
			}
			set
			{
				// Both 0 and -1 are stored as null, so the Country element is left out when
				// serialized. For example, setting -1 then reading gives null.
				if (value == 0 || value == -1)
				{
					_country = null;
					return;
				}

				if (_country != value)
				{
					_country = value;
				}
			}
		}
		private int? _country;

		/// <summary>
		/// Область
		/// </summary>
		[XmlElement("Area")]
		public string Area { get; set; }

		/// <summary>
		/// Район
		/// </summary>
		[XmlElement("District")]
		public string District { get; set; }

		/// <summary>
		/// Город/Поселок
		/// </summary>
		[XmlElement("Town")]
		public string Town { get; set; }

		/// <summary>
		/// Улица
		/// </summary>
		[XmlElement("Street")]
		public string Street { get; set; }

		/// <summary>
		/// Номер дома
		/// </summary>
		[XmlElement("HomeNumber")]
		public string HomeNumber { get; set; }

		/// <summary>
		///Номер квартиры/офиса
		/// </summary>
		[XmlElement("OfficeNumber")]
		public string OfficeNumber { get; set; }

		/// <summary>
		/// Индекс
		/// </summary>
		[XmlElement("PostalCode")]
		public string PostalCode { get; set; }

		/// <summary>
		/// Адрес не по форме (ст. 73 УПК РК)
		/// </summary>
		[XmlElement("AddressNotStruct")]
		public string AddressNotStruct { get; set; }

		/// <summary>
		/// Not virtual; BaseFullAddress calls it on each of its two addresses.
		/// </summary>
		public void ClearProperty()
		{
			Country = null;
			Area = string.Empty;
			District = string.Empty;
			Town = string.Empty;
			Street = string.Empty;
			HomeNumber = string.Empty;
			OfficeNumber = string.Empty;
			PostalCode = string.Empty;
			AddressNotStruct = string.Empty;
		}
	}
}
