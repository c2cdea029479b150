using System.Xml.Serialization;
using DALDATIX.FormWorkerInterfaces.FormCbnHelper.Enums;

namespace DALDATIX.FormWorkerInterfaces.FormCbnHelper.ParticipantInfo.AdditionalInfo
{
	/// <summary>
	/// Описывает информацию об ответственном за выдачу ЭЦП лице. В случае, если для выдачи ЭЦП определены ответственные лица
	/// </summary>
	public class AdditionalPersonInfo
	{
		/// <summary>
		/// All three blocks are created up front, so ClearFields can call into any of them without
		/// null checks.
		/// </summary>
		public AdditionalPersonInfo()
		{
			Type = PersonType.Empty;
			InfoAC = new AdditionalInfoAC();
			InfoIP = new AdditionalInfoIP();
			InfoUR = new AdditionalInfoUR();
		}
		/// <summary>
		/// Тип информации о товарищи или вкладчике
		/// </summary>
		[XmlElement("PersonType")]
		public PersonType Type { get; set; }

		/// <summary>
		/// Сведения об ответственном за выдачу ЭЦП лице, если тип лица является физическим лицом (резидентом или не резидентом РК) иностранца и т.д. 
		/// </summary>
		[XmlElement("AdditionalInformationAc")]
		public AdditionalInfoAC InfoAC { get; set; }

		/// <summary>
		/// Сведения об ответственном за выдачу ЭЦП лице, если тип лица является индивидуальным предпринимателем.
		/// </summary>
		[XmlElement("AdditionalInformationIp")]
		public AdditionalInfoIP InfoIP { get; set; }

		/// <summary>
		/// Сведения об ответственном за выдачу ЭЦП лице, если тип лица является юридическим лицом
		/// </summary>
		[XmlElement("AdditionalInformationUr")]
		public AdditionalInfoUR InfoUR { get; set; }

		public void ClearFields()
		{
			// Keeps the block that matches Type and clears the other two; Empty clears all three.
			// Any other PersonType value leaves everything unchanged.
			switch (Type)
			{
				case PersonType.Ac:
					InfoIP.ClearProperty();
					InfoUR.ClearProperty();
					break;
				case PersonType.Ip:
					InfoUR.ClearProperty();
					InfoAC.ClearProperty();
					break;
				case PersonType.Ur:
					InfoAC.ClearProperty();
					InfoIP.ClearProperty();
					break;
				case PersonType.Empty:
					InfoUR.ClearProperty();
					InfoAC.ClearProperty();
					InfoIP.ClearProperty();
					break;
			}
		}
	}
}
