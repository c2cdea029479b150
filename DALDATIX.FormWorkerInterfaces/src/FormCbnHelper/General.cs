/*
 * Root object of an XML form document: personal data, message information and a list of
 * participants, each created empty by the constructor so a new document has no null sections until
 * a caller assigns one. The document identifier is created lazily on first read, and the Version
 * element always carries one fixed value.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using DALDATIX.FormWorkerInterfaces.FormCbnHelper.ParticipantInfo;

namespace DALDATIX.FormWorkerInterfaces.FormCbnHelper
{
    [XmlRoot("Root", IsNullable = true)]
    public class General
    {
        #region Fields

		// private fields
		private Guid _documentUniqueIdentifier;

		#endregion

        #region Constructros

        /// <summary>
		/// Конструктор
		/// </summary>
		public General()
		{
			ParticipantsList = new List<Participant>();
			Generalinfo = new GeneralInformation();
            Profile = new PersonProfile();
			_documentUniqueIdentifier = Guid.Empty;
		}

		#endregion

        #region Properties

        /// <summary>
        /// Заполнение полей из Person_profile
        /// </summary>
        [XmlElement("PersonalData")]
        public PersonProfile Profile { get; set; }

        /// <summary>
		/// Заполнение полей из RegistrationCard
		/// </summary>
		[XmlElement("MessageInformation")]
        public GeneralInformation Generalinfo { get; set; }

        /// <summary>
        /// Список участников
        /// </summary>
        [XmlArray("ParticipantsList"), XmlArrayItem("Participant", typeof(Participant))]
		public List<Participant> ParticipantsList { get; set; }

		/// <summary>
		/// Версия данных
		/// </summary>
		[XmlElement("Version")]
		public string XmlDocumentVersion 
		{
			// The setter discards what it is given, so a document deserialized with any Version
			// value still writes this constant next time.
			get { return "52FF370C-8B35-42da-9B9A-B48F44F10C6F"; }
			set { }
		}

		/// <summary>
		/// Уникальный номер документа
		/// </summary>
		[XmlElement("DocumentUniqueIdentifier")]
		public Guid DocumentUniqueIdentifier
		{
			get
			{
				// Guid.Empty means not yet assigned: the first read, for example during
				// serialization, fixes a new identifier that later reads return unchanged. Setting
				// Guid.Empty makes the next read generate a fresh one.
				if (_documentUniqueIdentifier == Guid.Empty)
				{
					_documentUniqueIdentifier = Guid.NewGuid();
				}
				return _documentUniqueIdentifier;
			}

			set
			{
				if (_documentUniqueIdentifier != value)
				{
					_documentUniqueIdentifier = value;
				}
			}
		}
		#endregion
    }
}
