using System;
using System.Xml.Serialization;

namespace DALDATIX.FormWorkerInterfaces.FormCbnHelper.Base
{
	/// <summary>
	/// Дополнительная информация ответственного лица АП
	/// </summary>
	public class BaseAdditionalInfo : BaseFullAddress
	{
		/// <summary>
		/// Фамилия
		/// </summary>
		[XmlElement("FirstName")]
		public string FirstName { get; set; }

		/// <summary>
		/// Имя
		/// </summary>
		[XmlElement("SecondName")]
		public string SecondName { get; set; }

		/// <summary>
		/// Отчество
		/// </summary>
		[XmlElement("MiddleName")]
		public string MiddleName { get; set; }

		/// <summary>
		/// Место рождения
		/// </summary>
		[XmlElement("PlaceBirdth")]
		public string PlaceBirdth { get; set; }

		/// <summary>
		/// Дата рождения
		/// </summary>
		[XmlElement("DateBirdth", DataType = "date")]
		public DateTime? DateBirdth { get; set; }

		/// <summary>
		/// Код вида документа, удостоверяющего личность
		/// </summary>
		[XmlElement("DocumentIdentity")]
		public int? DocumentIdentity { get; set; }

		/// <summary>
		/// Серия документа, удостоверяющего личность
		/// </summary>
		[XmlElement("SeriesDocIdentity")]
		public string partinfoSeriesDocIdentity { get; set; }

		/// <summary>
		/// Номер документа, удостоверяющего личность
		/// </summary>
		[XmlElement("NumberDocIdentity")]
		public string partinfoNumberDocIdentity { get; set; }

		/// <summary>
		/// Было выдано
		/// </summary>
		[XmlElement("IssuedDocument")]
		public string partinfoIssuedDocument { get; set; }

		/// <summary>
		/// Дата выдачи
		/// </summary>
		[XmlElement("DateIssuance", DataType = "date")]
		public DateTime? DateIssuance { get; set; }

		/// <summary>
		/// partinfoNumberDocIdentity is reset here, so a cleared record keeps no document
		/// number.
		/// </summary>
		public override void ClearProperty()
		{
			FirstName = string.Empty;
			SecondName = string.Empty;
			MiddleName = string.Empty;
			PlaceBirdth = string.Empty;
			DateBirdth = null;
			DocumentIdentity = null;
			partinfoSeriesDocIdentity = string.Empty;
			partinfoNumberDocIdentity = string.Empty;
			partinfoIssuedDocument = string.Empty;
			DateIssuance = null;
			base.ClearProperty();
		}
	}
}
