using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;
using DALDATIX.FormWorkerInterfaces.Helper.XmlHelper;

namespace DALDATIX.FormWorkerInterfaces.FormCbnHelper 
{
	/// <summary>
	/// Plain XmlSerializer mapping with root element "PersonalData". Each property maps to the
	/// element name given in its XmlElement attribute, exactly as written. OrganisationCode and
	/// OrganisationOPF are nullable ints. An absent element leaves them null rather than 0, so code
	/// reading them must handle null.
	/// </summary>
	[XmlRootAttribute("PersonalData")]
	public class PersonProfile
	{
		/// <summary>
		/// Фамилия заявителя (контактного лица)		
		/// </summary>
		[XmlElement("FirstName")]
		public string FirstName {get; set;}
		
		/// <summary>
		/// Имя заявителя (контактного лица)
		/// </summary>
		[XmlElement("SecondName")]
		public string SecondName{get; set;}

		/// <summary>
		/// Отчество заявителя (контактного лица)
		/// </summary>
		[XmlElement("MiddleName")]
		public string MiddleName {get; set;}

		/// <summary>
		/// Фамилия руководителя организации-заявителя
		/// </summary>
		[XmlElement("HeadName")]
		public string HeadName{get; set;}

		/// <summary>
		/// Имя руководителя организации-заявителя
		/// </summary>
		[XmlElement("HeadSurname")]
		public string HeadSurname {get; set;}

		/// <summary>
		/// Отчество руководителя организации-заявителя
		/// </summary>
		[XmlElement("HeadMidleName")]
		public string HeadMidleName {get; set;}
  
        /// <summary>
		/// Должность заявителя (контактного лица)
		/// </summary>
		[XmlElement("JobName")]
		public string JobName {get; set;}

		/// <summary>
		/// Рабочий телефон заявителя (контактного лица)
		/// </summary>
		[XmlElement("Phone")]
		public string Phone {get; set;}

		/// <summary>
		/// Адрес электронной почты (контактного лица)
		/// </summary>
		[XmlElement("Email")]
		public string Email {get; set;}

		/// <summary>
		/// Код организации
		/// </summary>
		[XmlElement("OrganisationCode")]
		public int? OrganisationCode {get; set;}

		/// <summary>
		/// Код организационно-правовой формы
		/// </summary>
		[XmlElement("OrganisationOPF")]
		public int? OrganisationOPF {get; set;}

		/// <summary>
		/// Наименование организации-заявителя
		/// </summary>
		[XmlElement("Organisation")]
		public string Organisation {get; set;}

		/// <summary>
		/// Фактический адрес организации
		/// </summary>
		[XmlElement("OrganisationArea")]
		public string OrganisationArea {get; set;}

		/// <summary>
		/// Населенный пункт
		/// </summary>
		[XmlElement("OrganisationSity")]
		public string OrganisationSity {get; set;}

		/// <summary>
		/// Район
		/// </summary>
		[XmlElement("OrganisationDistrict")]
		public string OrganisationDistrict {get; set;}

		/// <summary>
		/// Улица
		/// </summary>
		[XmlElement("OrganisationStreet")]
		public string OrganisationStreet {get; set;}

		/// <summary>
		/// Номер дома
		/// </summary>
		[XmlElement("OrganisationHouse")]
		public string OrganisationHouse {get; set;}

		/// <summary>
		/// Номер квартиры
		/// </summary>
		[XmlElement("OrganisationOffice")]
		public string OrganisationOffice {get; set;}

		/// <summary>
		/// Индекс
		/// </summary>
		[XmlElement("OrganisationPostalIndex")]
		public string OrganisationPostalIndex
		{ get; set; }

		/// <summary>
		/// РНН 
		/// </summary>
		[XmlElement("RNN")]
		public string RNN { get; set; }

		/// <summary>
		/// ИИН\БИН
		/// </summary>
		[XmlElement("IINBIN")]
		public string IINBIN {get; set;}
	}
}
