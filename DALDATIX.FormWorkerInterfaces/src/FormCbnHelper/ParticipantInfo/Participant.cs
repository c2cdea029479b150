using System.Collections.Generic;
using System.Xml.Serialization;
using DALDATIX.FormWorkerInterfaces.FormCbnHelper.ParticipantInfo.AdditionalInfo;

namespace DALDATIX.FormWorkerInterfaces.FormCbnHelper.ParticipantInfo
{
    /// <summary>
    /// Класс описывает участника сделки
    /// </summary>
    public class Participant
	{
		// privat fields
		private int? _participantOperation;
		/// <summary>
		/// The int? fields below keep null for "not chosen"; their setters store 0 and -1 as null,
		/// so neither value is ever read back.
		/// </summary>
		private int? _participantsView;
		private int? _participantsType;
		private int? _foreignPerson;
		private bool _memberCommunity;
		private int? _memberCommunitySityCode;

		/// <summary>
		/// Конструктор
		/// </summary>
		public Participant()
		{
			// Both are created here so a new participant serializes with an empty founders list
			// and an empty additional-info element.
			founders = new List<Founders>();
			additionalPersonInfo = new AdditionalPersonInfo();
		}

		/// <summary>
		/// Признак операции
		/// </summary>
		[XmlElement("ParticipantOperation")]
		public int? ParticipantOperation
		{
			get { return _participantOperation; }

			set
			{
				// 0 and -1 both mean "no selection", so the getter returns null and the element is
				// left out of the XML on save.
				if ((value == 0) || (value == -1))
				{
					_participantOperation = null;
					return;
				}
				if (_participantOperation != value)
				{
					_participantOperation = value;
				}
			}
		}

		/// <summary>
		/// Вид участника
		/// </summary>
		[XmlElement("ParticipantsView")]
		public int? ParticipantsView
		{
			get { return _participantsView; }

			set
			{
				if ((value == 0) || (value == -1))
				{
					_participantsView = null;
					return;
				}
				if (_participantsView != value)
				{
					_participantsView = value;
				}
			}
		}

		/// <summary>
		/// Тип участника
		/// </summary>
		[XmlElement("ParticipantsType")]
		public int? ParticipantsType
		{
			get { return _participantsType; }

			set
			{
				if ((value == 0) || (value == -1))
				{
					_participantsType = null;
					return;
				}
				if (_participantsType != value)
				{
					_participantsType = value;
				}
			}
		}

		/// <summary>
		/// Наименование деятельности по ОКЭД
		/// </summary>
		[XmlElement("OKED")]
		public string OKED { get; set; }

        /// <summary>
        /// Иностранный участник?
        /// </summary>
        [XmlElement("ForeignPerson")]
		public int? ForeignPerson
		{
			get { return _foreignPerson; }

			set
			{
				if ((value == 0) || (value == -1))
				{
					_foreignPerson = null;
					return;
				}
				if (_foreignPerson != value)
				{
					_foreignPerson = value;
				}
			}
		}

		/// <summary>
		/// Является ли участник подконтрольным договором ТОО
		/// </summary>
		[XmlElement("MemberCommunity")]
		public bool MemberCommunity
		{
			get { return _memberCommunity; }

			set
			{
				// Plain bool with no sentinel mapping: false is a real value and is always
				// written.
				if (_memberCommunity != value)
				{
					_memberCommunity = value;
				}
			}
		}

		/// <summary>
		/// Код города по КАТО участника из списка участников одного СН
		/// </summary>
		[XmlElement("MemberCommunitySityCode")]
		public int? MemberCommunitySityCode
		{
			get { return _memberCommunitySityCode; }

			set
			{
				// The city code follows the same rule as the other codes: 0 or -1 clears it to
				// null.
				if ((value == 0) || (value == -1))
				{
					_memberCommunitySityCode = null;
					return;
				}
				if (_memberCommunitySityCode != value)
				{
					_memberCommunitySityCode = value;
				}
			}
		}

		/// <summary>
		/// Дополнительное поле
		/// </summary>
		[XmlElement("ForeignAdditionalField")]
		public string ForeignAdditionalField { get; set; }

		/// <summary>
		/// ФИО участника
		/// </summary>
		[XmlElement("FullNameParticipant")]
		public string FullNameParticipant { get; set; }

		/// <summary>
		/// РНН участника
		/// </summary>
		[XmlElement("RNN")]
		public string RNN { get; set; }

		/// <summary>
		/// Email участника
		/// </summary>
		[XmlElement("Email")]
		public string Email { get; set; }

		/// <summary>
		/// ОКПО участника
		/// </summary>
		[XmlElement("OKPO")]
		public string OKPO { get; set; }

		/// <summary>
		/// Кем выдан
		/// </summary>
		[XmlElement("IndividualIssue")]
		public string partinfoIndividualIssue { get; set; }

		/// <summary>
		/// Телефон участника
		/// </summary>
		[XmlElement("PhoneNumber")]
		public string PhoneNumber { get; set; }

		/// <summary>
		/// БИК банка участника
		/// </summary>
		[XmlElement("BankCode")]
		public string BankCode { get; set; }

        /// <summary>
        /// Наименование перевода участника
        /// </summary>
        [XmlElement("CorrespondentBankName")]
        public string partinfoName { get; set; }

		/// <summary>
		/// Номер счета участника
		/// </summary>
		[XmlElement("CorrespondentBankAccountNumber")]
		public string AccountNumber { get; set; }

        /// <summary>
        /// Адрес участника
        /// </summary>
        [XmlElement("CorrespondentBankAddress")]
        public string partinfoAddress { get; set; }

		/// <summary>
		/// Дополнительные данные
		/// </summary>
		[XmlElement("AdditionalInformation")]
		public string AdditionalInformation { get; set; }

		/// <summary>
		/// Информация об учредителях
		/// </summary>
		[XmlArray("FoundersList"), XmlArrayItem("Founder", typeof(Founders))]
		public List<Founders> founders { get; set; }

		/// <summary>
		/// Информация о доп. информации об участнике
		/// </summary>
		[XmlElement("AdditionalPersonInfo")]
		public AdditionalPersonInfo additionalPersonInfo { get; set; }

	}
}
