using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using DALDATIX.FileWorker;
using DALDATIX.FormWorkerInterfaces.FormFmHelper.ParticipantInfo;
using DALDATIX.FormWorkerInterfaces.FormFmHelper.ParticipantInfo.AdditionalInfo;
using DALDATIX.FormWorkerInterfaces.Helper.XmlHelper;
using DALDATIX.ResourceHandler;

namespace DALDATIX.FormWorkerInterfaces.FormFmHelper
{
    [XmlRoot("Root")]
    public class GeneralFm : IXmlSerializable
    {
        #region Variables (Property fields and the others)


        private Guid _documentUniqueIdentifier;
        #endregion


        #region Constructors

        public GeneralFm()
        {
            _documentUniqueIdentifier = Guid.Empty;
            Generalinfo = new FmGeneralInformation();
            Profile = new FmPersonProfile();
            Participants = new List<FmParticipant>();
        }
        #endregion

        #region Properties
        public FmPersonProfile Profile { get; set; }
        public FmGeneralInformation Generalinfo { get; set; }
        public List<FmParticipant> Participants { get; set; }

        public String XmlDocumentVersion
        {
            get
            {
                return "E5505800-A19B-47ed-AF5F-9A8BAF169E52";
            }
            set
            {

            }
        }

        public Guid DocumentUniqueIdentifier
        {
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


        #endregion



        #region Methods

        #region IXmlSerializable interface implementation

        public System.Xml.Schema.XmlSchema GetSchema()
        {
            return null;
        }

        /// <summary>
        /// Read the form from xml;  Implementation of IsXmlSerializable interface
        /// </summary>
        /// <param name="reader">instance of xml reader</param>
        public void ReadXml(XmlReader reader)
        {
            XmlDocument docIdentification = new XmlDocument();
            docIdentification.XmlResolver = null;
            //Load document information
            docIdentification.Load(reader);

            //Read person profile information
            XmlNode personProfileInfoNode = docIdentification.SelectSingleNode("Root/PersonalData");
            if(personProfileInfoNode != null)
            {
                Profile.ReadXml(personProfileInfoNode);
            }

            //Read general information
            XmlNode generalInformationNode = docIdentification.SelectSingleNode("Root/MessageInformation");
            if(generalInformationNode != null)
            {
                Generalinfo.ReadXml(generalInformationNode);
            }

            //Read participant information
            XmlNodeList participantInformationNodes = docIdentification.SelectNodes("Root/Participants/Participant");
            if (participantInformationNodes != null)
            {
                foreach(XmlNode prtcpntInfoNode in participantInformationNodes)
                {
                    FmParticipant participant = new FmParticipant();
                    participant.ReadXml(prtcpntInfoNode);
                    Participants.Add(participant);
                }
            }

            //Get document unique identifier
            _documentUniqueIdentifier = XmlSerializerHelper.ReadNodeAsGuid(docIdentification.DocumentElement, "DocumentUniqueIdentifier");

            if (_documentUniqueIdentifier == Guid.Empty)
            {
                throw new Exception(DALDATIX.ResourceHandler.SimpleResourceManager.Current.GetString("DocumentUniqueIdIsAbsent"));
            }
        }

        /// <summary>
        /// Write the form to xml; Implementation of IsXmlSerializable interface
        /// </summary>
        /// <param name="writer">instance of xml writer</param>
        public void WriteXml(XmlWriter writer)
        {
            writer.WriteAttributeString("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
            writer.WriteAttributeString("xmlns:xsd", "http://www.w3.org/2001/XMLSchema");

            //Write person profile information
            writer.WriteStartElement("PersonalData");
            Profile.WriteXml(writer);
            writer.WriteEndElement();

            //Write Document general information
            writer.WriteStartElement("MessageInformation");
            Generalinfo.WriteXml(writer);
            writer.WriteEndElement();

            //Write participant information
            writer.WriteStartElement("Participants");
            foreach(FmParticipant prtcnt in Participants)
            {
                writer.WriteStartElement("Participant");
                prtcnt.WriteXml(writer);
                writer.WriteEndElement();
            }
            writer.WriteEndElement();

            writer.WriteElementString("Version", XmlDocumentVersion);
            writer.WriteElementString("DocumentUniqueIdentifier", DocumentUniqueIdentifier.ToString());
        }

        #endregion

        #endregion
    }
}
