/*
 * Legal-entity record: full name and head's name on top of the registration and residence
 * addresses; AdditionalPersonInfo holds it as InfoUR.
 */
using System.Xml.Serialization;
using DALDATIX.FormWorkerInterfaces.FormCbnHelper.Base;

namespace DALDATIX.FormWorkerInterfaces.FormCbnHelper.ParticipantInfo.AdditionalInfo
{
	public class AdditionalInfoUR : BaseFullAddress
	{
		/// <summary>
		/// Полное наименование ЮЛ
		/// </summary>
		[XmlElement("FullName")]
		public string FullName { get; set; }

		/// <summary>
		/// Фамилия, Имя, Отчество руководителя
		/// </summary>
		[XmlElement("FirstHead")]
		public string FirstHead { get; set; }

		/// <summary>
		/// Empties both names, then lets the base clear the two addresses.
		/// </summary>
		public override void  ClearProperty()
		{
			FullName = string.Empty;
			FirstHead = string.Empty;
			base.ClearProperty();
		}
	}
}
