/*
 * Serializes a whole form document under the root element Root: applicant profile, message
 * information, participant and reference lists, registration data, a fixed version string and a
 * document identifier. Reading loads the entire subtree into an XmlDocument and passes each
 * section's node to that section's own ReadXml, so sections are found by XPath path rather than by
 * position. Writing wraps each section's output in its own element, in a fixed order. The
 * constructor creates every section object, and ReadXml depends on this because it fills those
 * objects in place rather than creating them.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Collections.Generic;
using DALDATIX.FormWorkerInterfaces.Helper.XmlHelper;
using DALDATIX.FormWorkerInterfaces.FormFmHelper.ParticipantInfo;
using DALDATIX.FormWorkerInterfaces.FormFmHelper.ReferenceInfo;

namespace DALDATIX.FormWorkerInterfaces.FormFmHelper 
{
	[XmlRootAttribute("Root")]
	public class GeneralFmV3 : IXmlSerializable
	{
		#region Поля

		/// <summary>
		/// Guid.Empty here means no identifier has been set yet; the DocumentUniqueIdentifier
		/// getter replaces it with a new GUID on first access.
		/// </summary>
		private Guid _documentUniqueIdentifier;

		private Guid _xmlDocumentVersion;

		#endregion

		#region Конструкторы

		public GeneralFmV3()
		{
			_documentUniqueIdentifier = Guid.Empty;
			
			Generalinfo = new FmGeneralInformation();			
			Profile = new FmV3PersonProfile();
			Participants = new List<FmParticipantV3>();
			References = new List<FmReferenceV3>();
			RegistrationData = new FmRegistrationData();
		}

		#endregion
		
		#region Свойства
		
		// Информация о заявителе
		public FmV3PersonProfile Profile { get; set; }

		// Служебная информация
		public FmGeneralInformation Generalinfo { get; set; }

		// Список участников
		public List<FmParticipantV3> Participants { get; set; }

		// Список ссылок
		public List<FmReferenceV3> References { get; set; }

		/// <summary>
		/// The getter returns the same constant every time and the setter discards its value, so
		/// the Version element that WriteXml emits never comes from input, and ReadXml does not
		/// read it back.
		/// </summary>
		public string XmlDocumentVersion
		{
			get { return "C6EC3F8D-2BE1-46A9-841B-5CF1130F0A12"; }
			set {}
		}


		/// <summary>
		/// Уникальный идентификатор документа
		/// </summary>
		public Guid DocumentUniqueIdentifier
		{
			// Assigns a new GUID lazily, so an instance whose identifier is still Guid.Empty gets
			// a fresh id the first time it is asked, and then keeps that same id.
			get
			{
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

		public FmRegistrationData RegistrationData { get; set; }

		#endregion

		#region Методы

		public System.Xml.Schema.XmlSchema GetSchema()
		{
			return null;
		}
		/// <summary>
		/// Paths such as Root/PersonalData are evaluated from the document node, so they match only
		/// when the loaded element is named Root, as the XmlRoot attribute declares.
		/// </summary>
		public void ReadXml(System.Xml.XmlReader reader)
		{
			//считываем XML-файл
			XmlDocument doc = new XmlDocument();
			doc.Load(reader);
        
			//считываем данные контактного лица
			XmlNode nodePerson = doc.SelectSingleNode("Root/PersonalData");
			if (nodePerson != null)
				Profile.ReadXml(nodePerson);

			//считываем служебную информацию
			XmlNode nodeMessageInfo = doc.SelectSingleNode("Root/MessageInformation");
			if (nodeMessageInfo != null)
				Generalinfo.ReadXml(nodeMessageInfo);

			//считываем участников
			XmlNodeList xNodeListParticipants = doc.SelectNodes("Root/Participants/Participant");
			if (xNodeListParticipants != null)
			{
				// Items are appended to the existing list, so reading into an instance that
				// already holds participants keeps the old ones alongside the new ones.
				foreach (XmlNode xNode in xNodeListParticipants)
				{
					FmParticipantV3 item = new FmParticipantV3();
					item.ReadXml(xNode);
					Participants.Add(item);
				}
			}

			//считываем список ссылок
			XmlNodeList xNodeListReferences = doc.SelectNodes("Root/References/Reference");
			if (xNodeListReferences != null)
			{
				foreach (XmlNode xNode in xNodeListReferences)
				{
					FmReferenceV3 item = new FmReferenceV3();
					item.ReadXml(xNode);
					References.Add(item);
				}
			}
			
			XmlNode nodeRegistrationDataInfo = doc.SelectSingleNode("Root/RegistrationData");
			if (nodeRegistrationDataInfo != null)
				RegistrationData.ReadXml(nodeRegistrationDataInfo);

			// Assigned through the field, not the property; if the stored value is Guid.Empty, the
			// getter will later generate a new identifier in its place.
			_documentUniqueIdentifier = XmlSerializerHelper.ReadNodeAsGuid(doc.DocumentElement, "DocumentUniqueIdentifier");
		}
		public void WriteXml(System.Xml.XmlWriter writer)
		{
			// These namespace declarations go on the Root element that the serializer has already
			// opened; they must be written before any child element, because attributes can no
			// longer be added once content has started.
			writer.WriteAttributeString("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
			writer.WriteAttributeString("xmlns:xsd", "http://www.w3.org/2001/XMLSchema");

			writer.WriteStartElement("PersonalData");
			Profile.WriteXml(writer);
			writer.WriteEndElement();

			writer.WriteStartElement("MessageInformation");
			Generalinfo.WriteXml(writer);
			writer.WriteEndElement();

			//записываем участника или все участники
			writer.WriteStartElement("Participants");
			foreach (FmParticipantV3 participant in Participants)
			{
				writer.WriteStartElement("Participant");
				participant.WriteXml(writer);
				writer.WriteEndElement();
			}      
			writer.WriteEndElement();

			//записываем справочники
			writer.WriteStartElement("References");
			foreach (FmReferenceV3 reference in References)
			{
				writer.WriteStartElement("Reference");
				reference.WriteXml(writer);
				writer.WriteEndElement();
			}   
			writer.WriteEndElement();

			writer.WriteStartElement("RegistrationData");
			RegistrationData.WriteXml(writer);
			writer.WriteEndElement();

			writer.WriteElementString("Version", XmlDocumentVersion);
			writer.WriteElementString("DocumentUniqueIdentifier", DocumentUniqueIdentifier.ToString());
		}

		#endregion		

	}
}
