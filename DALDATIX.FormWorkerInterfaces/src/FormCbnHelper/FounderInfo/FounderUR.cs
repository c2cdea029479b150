using System;
using System.Xml.Serialization;
using DALDATIX.FormWorkerInterfaces.FormCbnHelper.Base;

namespace DALDATIX.FormWorkerInterfaces.FormCbnHelper.FounderInfo
{
	public class FounderUR : BaseFullAddress
	{
		/// <summary>
		/// Полное наименование ЮЛ  - учредителя
		/// </summary>
		[XmlElement("FounderName")]
		public string FounderName { get; set; }

		/// <summary>
		/// Резидент
		/// </summary>
		[XmlElement("Residence")]
		public bool IsResidence { get; set; }

		/// <summary>
		/// Город резиденства
		/// </summary>
		[XmlElement("ResidenceSity")]
		public int? ResidenceSity { get; set; }

		/// <summary>
		/// Орган регистрации
		/// </summary>
		[XmlElement("Authority")]
		public string Authority { get; set; }

		/// <summary>
		/// Дата регистрации
		/// </summary>
		[XmlElement("RegistrationDate", DataType = "date")]
		public DateTime? RegistrationDate { get; set; }

		/// <summary>
		/// Регистрационный номер (номер свидетельства)
		/// </summary>
		[XmlElement("RegistrationNumber")]
		public string Number { get; set; }

		/// <summary>
		/// БИН
		/// </summary>
		[XmlElement("BIN")]
		public string BIN { get; set; }

		/// <summary>
		/// РНН
		/// </summary>
		[XmlElement("RNN")]
		public string RNN { get; set; }

		/// <summary>
		/// ResidenceSity and Authority are not reset here and keep their values after clearing.
		/// </summary>
		public override void ClearProperty()
		{
			FounderName = string.Empty;
			Number = string.Empty;
			BIN = string.Empty;
			RNN = string.Empty;
			IsResidence = false;
			RegistrationDate = null;
			base.ClearProperty();
		}
	}
}
