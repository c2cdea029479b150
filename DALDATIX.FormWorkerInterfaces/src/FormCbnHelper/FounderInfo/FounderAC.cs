using System;
using System.Xml.Serialization;
using DALDATIX.FormWorkerInterfaces.FormCbnHelper.Base;

namespace DALDATIX.FormWorkerInterfaces.FormCbnHelper.FounderInfo
{
	/// <summary>
	/// Учредитель - физическое лицо
	/// </summary>
	public class FounderAC : BaseFullAddress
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
		/// Дата рождения
		/// </summary>
		[XmlElement("DateBirdth", DataType = "date")]
		public DateTime? DateBirdth { get; set; }

		/// <summary>
		/// Серия паспорта
		/// </summary>
		[XmlElement("PassportSeries")]
		public string PassportSeries { get; set; }

		/// <summary>
		/// Номер паспорта
		/// </summary>
		[XmlElement("PassportNumber")]
		public string PassportNumber { get; set; }

		/// <summary>
		/// Кем выдан паспорт
		/// </summary>
		[XmlElement("IssuedDocument")]
		public string IssuedDocument { get; set; }

		/// <summary>
		/// Дата выдачи паспорта
		/// </summary>
		[XmlElement("DateIssuance", DataType = "date")]
		public DateTime? DateIssuance { get; set; }

		/// <summary>
		/// ИИН (заполняется только для резидентов РК)
		/// </summary>
		[XmlElement("IIN")]
		public string IIN { get; set; }

		/// <summary>
		/// Resets every personal field, including IIN, then the two addresses through the base
		/// call.
		/// </summary>
		public override void ClearProperty()
		{
			FirstName = string.Empty;
			SecondName = string.Empty;
			MiddleName = string.Empty;
			PassportSeries = string.Empty;
			PassportNumber = string.Empty;
			IssuedDocument = string.Empty;
			IIN = string.Empty;
			DateIssuance = null;
			DateBirdth = null;
			base.ClearProperty();
		}
	}
}
