/*
 * Holds one form participant, moves it to and from XML, and raises PropertyChanged whenever a
 * property's stored value actually changes. GeneralFm creates one instance for each
 * Root/Participants/Participant node and fills it through ReadXml(XmlNode). When saving, GeneralFm
 * opens and closes each Participant element itself and calls WriteXml in between.
 * ReadXml(XmlReader) walks the same child layout forward-only, so it relies on WriteXml emitting
 * children in the same order. Correspondents, founders and additional info are handled by their
 * own classes, each handed its own node or the positioned reader.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using DALDATIX.FormWorkerInterfaces.FormFmHelper.ParticipantInfo.AdditionalInfo;
using DALDATIX.FormWorkerInterfaces.Helper.XmlHelper;


namespace DALDATIX.FormWorkerInterfaces.FormFmHelper.ParticipantInfo
{
    /// <summary>
    /// Every nullable int property uses the same setter rule: 0 and -1 are stored as null, and any
    /// other value is stored as given. String properties store whatever they receive, including
    /// null or empty.
    /// </summary>
    public class FmParticipant : IXmlSerializable, INotifyPropertyChanged
    {
        #region Variables (Property fields and the others)

        //Member(Participant) unique identifier, if Member is exist in Database; otherwise, Member Identifier=0
        private int? _memberId;

        //1 - NotOwn, 2 - NotClient, 3 - ResidentClient, 4 - NonResidentClient
        private int? _participantsView;

        //1 - Organization, 2 - Person
        private int? _participantsType;

        //1 - Participant is account owning client, 0 - isn't
        private int? _isClientSubject;

        //Kato code of organization city, related community - related with ATPP
        private string _memberCommunityCityCode;

        //0 - resident, otherwise - non-resident
        private int? _foreignPerson;

        //Bank account number of organization/individual industrialist(entreprenuer) 
        private string _accountNumber;

        //Name of bank - received from Database basing on organization RNN
        private string _bankName;

        //Bank code - received from Database basing on organization RNN
        private string _bankCode;

        //Bank address id - received from Database basing on organization RNN
        private int? _bankAddress;

        //Organization RNN or individual industrialist identification number
        private string _rnn;

        //Organization's OKED code, in Kazakh Respunlic only - OKED2007
        private string _oked;

        //Number of individual certificate
        private string _individualIssue;

        //Employee phone number - related to the person delegated by organization/individual
        private string _phoneNumber;

        //Employee e-mail - related to the person delegated by organization/individual
        private string _email;

        //Some additional information
        private string _additionalInformation;

        #endregion


        #region Constructors

        /// <summary>
        /// Creates the two lists and the additional-info object up front, so ReadXml(XmlNode) and
        /// WriteXml can add to or iterate them without null checks. All scalar values start as
        /// null.
        /// </summary>
        public FmParticipant()
        {
            CorrespondentsInformations = new List<CorrespondentsInformation>();
            AdditionalParticipantInfo = new DALDATIX.FormWorkerInterfaces.FormFmHelper.ParticipantInfo.AdditionalInfo.AdditionalParticipantInfo();
            Founders = new List<FmFounder>();
        }
        #endregion

        #region Properties

        #region Primary information properties

        /// <summary>
        /// Example: setting 0 while the field holds 5 stores null and raises one event. Setting 0
        /// again raises nothing, because the field is already null. Setting 7 stores 7 and raises
        /// an event. A null value fails both comparisons, takes the else branch, and clears a held
        /// number the same way.
        /// </summary>
        public int? MemberId { 
            get
            {
                return _memberId;
            }
            set
            {
                if (value == 0 || value == -1)
                {
                    if (_memberId != null)
                    {
                        _memberId = null;
                        InvokePropertyChanged("MemberId");
                    }
                }
                else
                {
                    if (_memberId != value)
                    {
                        _memberId = value;
                        InvokePropertyChanged("MemberId");
                    }
                }
            }
        }
        public int? ParticipantsView
        {
            get
            {
                return _participantsView;
            }
            set
            {
                if (value == 0 || value == -1)
                {
                    if (_participantsView != null)
                    {
                        _participantsView = null;
                        InvokePropertyChanged("ParticipantsView");
                    }
                }
                else
                {
                    if (_participantsView != value)
                    {
                        _participantsView = value;

                        InvokePropertyChanged("ParticipantsView");
                    }
                }
            }
        }
        /// <summary>
        /// Decides whether founders are read and written: both readers and WriteXml touch Founders
        /// only when this equals 1. Changing it after loading therefore changes what WriteXml
        /// emits.
        /// </summary>
        public int? ParticipantsType
        {
            get
            {
                return _participantsType;
            }
            set
            {
                if (value == 0 || value == -1)
                {
                    if (_participantsType != null)
                    {
                        _participantsType = null;
                        InvokePropertyChanged("ParticipantsType");
                    }
                }
                else
                {
                    if (_participantsType != value)
                    {
                        _participantsType = value;
                        InvokePropertyChanged("ParticipantsType");
                    }
                }
            }
        }
        /// <summary>
        /// Because 0 becomes null here, the field never holds 0.
        /// </summary>
        public int? IsClientSubject
        {
            get
            {
                return _isClientSubject;
            }
            set
            {
                if (value == 0 || value == -1)
                {
                    if (_isClientSubject != null)
                    {
                        _isClientSubject = null;
                        InvokePropertyChanged("IsClientSubject");
                    }
                }
                else
                {
                    if (_isClientSubject != value)
                    {
                        _isClientSubject = value;
                        InvokePropertyChanged("IsClientSubject");
                    }
                }
            }
        }
        /// <summary>
        /// String setters use the ordinal string inequality operator, so a change of letter case
        /// alone still counts as a change and raises the event.
        /// </summary>
        public string MemberCommunityCityCode
        {
            get
            {
                return _memberCommunityCityCode;
            }
            set
            {
                if (_memberCommunityCityCode != value)
                {
                    _memberCommunityCityCode = value;
                    InvokePropertyChanged("MemberCommunityCityCode");
                }
            }
        }
        public int? ForeignPerson
        {
            get
            {
                return _foreignPerson;
            }
            set
            {
                if (value == 0 || value == -1)
                {
                    if (_foreignPerson != null)
                    {
                        _foreignPerson = null;
                        InvokePropertyChanged("ForeignPerson");
                    }
                }
                else
                {
                    if (_foreignPerson != value)
                    {
                        _foreignPerson = value;
                        InvokePropertyChanged("ForeignPerson");
                    }
                }
            }
        }

        #endregion

        #region Organization information properties

        public string AccountNumber
        {
            get
            {
                return _accountNumber;
            }
            set
            {
                if (_accountNumber != value)
                {
                    _accountNumber = value;
                    InvokePropertyChanged("AccountNumber");
                }
            }
        }
        public string BankName
        {
            get
            {
                return _bankName;
            }
            set
            {
                if (_bankName != value)
                {
                    _bankName = value;
                    InvokePropertyChanged("BankName");
                }
            }
        }
        public string BankCode
        {
            get
            {
                return _bankCode;
            }
            set
            {
                if (_bankCode != value)
                {
                    _bankCode = value;
                    InvokePropertyChanged("BankCode");
                }
            }
        }
        public int? BankAddress
        {
            get
            {
                return _bankAddress;
            }
            set
            {
                if (value == 0 || value == -1)
                {
                    if (_bankAddress != null)
                    {
                        _bankAddress = null;
                        InvokePropertyChanged("BankAddress");
                    }
                }
                else
                {
                    if (_bankAddress != value)
                    {
                        _bankAddress = value;
                        InvokePropertyChanged("BankAddress");
                    }
                }
            }
        }
        /// <summary>
        /// Auto-properties like this raise no PropertyChanged, and neither does adding items to the
        /// list. ReadXml(XmlReader) replaces this list instance, while ReadXml(XmlNode) appends to
        /// the existing one.
        /// </summary>
        public List<CorrespondentsInformation> CorrespondentsInformations { get; set; }


        #endregion

        #region Person information properties

        public string RNN
        {
            get
            {
                return _rnn;
            }
            set
            {
                if (_rnn != value)
                {
                    _rnn = value;
                    InvokePropertyChanged("RNN");
                }
            }
        }
        public string OKED
        {
            get
            {
                return _oked;
            }
            set
            {
                if (_oked != value)
                {
                    _oked = value;
                    InvokePropertyChanged("OKED");
                }
            }
        }
        public string IndividualIssue
        {
            get
            {
                return _individualIssue;
            }
            set
            {
                if (_individualIssue != value)
                {
                    _individualIssue = value;
                    InvokePropertyChanged("IndividualIssue");
                }
            }
        }
        public string PhoneNumber
        {
            get
            {
                return _phoneNumber;
            }
            set
            {
                if (_phoneNumber != value)
                {
                    _phoneNumber = value;
                    InvokePropertyChanged("PhoneNumber");
                }
            }
        }
        public string Email
        {
            get
            {
                return _email;
            }
            set
            {
                if (_email != value)
                {
                    _email = value;
                    InvokePropertyChanged("Email");
                }
            }
        }
        public string AdditionalInformation
        {
            get
            {
                return _additionalInformation;
            }
            set
            {
                if (_additionalInformation != value)
                {
                    _additionalInformation = value;
                    InvokePropertyChanged("AdditionalInformation");
                }
            }
        }

        #endregion

        #region Person founder information properties

        /// <summary>
        /// Can be set to null from outside. ReadXml(XmlReader) recreates it when null, while
        /// ReadXml(XmlNode) and WriteXml use it as it is.
        /// </summary>
        public List<FmFounder> Founders { get; set; }

        #endregion

        #region Additional information about participant

        /// <summary>
        /// ReadXml(XmlReader) recreates this object when it is null before filling it.
        /// ReadXml(XmlNode) and WriteXml use it directly.
        /// </summary>
        public AdditionalParticipantInfo AdditionalParticipantInfo { get; set; }

        #endregion

        #endregion

        #region Methods

        #region IXmlSerializable interface implementation

        /// <summary>
        /// Returning null is the usual IXmlSerializable answer when no schema is supplied.
        /// </summary>
        public System.Xml.Schema.XmlSchema GetSchema()
        {
            return null;
        }

        /// <summary>
        /// Read participant information from xml node
        /// </summary>
        /// <param name="node">xml node with participant information</param>
        public void ReadXml(XmlNode node)
        {
            // Each value goes through its property setter, so the read fires PropertyChanged for
            // every value that differs and maps 0 or -1 to null.
            MemberId = XmlSerializerHelper.ReadNodeAsInt(node, "MemberId");
            ParticipantsView = XmlSerializerHelper.ReadNodeAsInt(node, "ParticipantsView");
            ParticipantsType = XmlSerializerHelper.ReadNodeAsInt(node, "ParticipantsType");
            IsClientSubject = XmlSerializerHelper.ReadNodeAsInt(node, "IsClientSubject");
            MemberCommunityCityCode = XmlSerializerHelper.ReadNodeAsString(node, "MemberCommunityCityCode");
            ForeignPerson = XmlSerializerHelper.ReadNodeAsInt(node, "ForeignPerson");


            //Organization information
            XmlNode correspondentBankNode = node["CorrespondentBank"];
            // Without a CorrespondentBank child, the four bank properties and the correspondent
            // list keep their current values instead of being cleared.
            if (correspondentBankNode != null)
            {
                AccountNumber = XmlSerializerHelper.ReadNodeAsString(correspondentBankNode, "AccountNumber");
                BankName = XmlSerializerHelper.ReadNodeAsString(correspondentBankNode, "Name");
                BankCode = XmlSerializerHelper.ReadNodeAsString(correspondentBankNode, "Code");
                BankAddress = XmlSerializerHelper.ReadNodeAsInt(correspondentBankNode, "BankAddress");

                // Correspondent entries are appended to the existing list, so reading into an
                // instance that already holds entries keeps the old ones as well.
                XmlNodeList correspondentsInformationsNode = correspondentBankNode.SelectNodes("CorrespondentsInformations/CorrespondentInformation");
                if (correspondentsInformationsNode != null)
                {
                    foreach(XmlNode childNode in correspondentsInformationsNode)
                    {
                        CorrespondentsInformation crsInformation = new CorrespondentsInformation();
                        crsInformation.ReadXml(childNode);
                        CorrespondentsInformations.Add(crsInformation);
                    }
                }


            }

            // RNN and OKED sit directly under the participant node, not inside CorrespondentBank,
            // matching where WriteXml places them.
            RNN = XmlSerializerHelper.ReadNodeAsString(node, "RNN");
            OKED = XmlSerializerHelper.ReadNodeAsString(node, "OKED");

            //Person information
            IndividualIssue = XmlSerializerHelper.ReadNodeAsString(node, "IndividualIssue");
            PhoneNumber = XmlSerializerHelper.ReadNodeAsString(node, "PhoneNumber");
            Email = XmlSerializerHelper.ReadNodeAsString(node, "Email");
            AdditionalInformation = XmlSerializerHelper.ReadNodeAsString(node, "AdditionalInformation");

            //Person founder information
            if(ParticipantsType == 1)
            {
                // Founder nodes are read only when the type property set above equals 1. For any
                // other type, a Founders element in the XML is ignored.
                XmlNodeList foundersNodes = node.SelectNodes("Founders/Founder");
                if (foundersNodes != null)
                {
                    foreach (XmlNode childNode in foundersNodes)
                    {
                        FmFounder founder = new FmFounder();
                        founder.ReadXml(childNode);
                        Founders.Add(founder);
                    }
                }
            }

            //Additional participant information
            XmlNode addParticipantInformation = node["AdditionalPersonInfo"];
            // An absent AdditionalPersonInfo node leaves the constructor-created object untouched.
            if(addParticipantInformation != null)
            {
                AdditionalParticipantInfo.ReadXml(addParticipantInformation);
            }
        }

        /// <summary>
        /// Read participant information from xml;  Implementation of IsXmlSerializable interface
        /// </summary>
        /// <param name="reader">instance of xml reader</param>
        public void ReadXml(XmlReader reader)
        {
            // Records whether the Participant element is self-closing before reader.Read moves
            // onto its first child. After that move the fact can no longer be checked, and a
            // self-closing element has no end tag to consume.
            bool isEmptyParticipant = reader.IsEmptyElement;
            reader.Read();

            // Children must come in exactly this order, because each read checks only the current
            // element; an element out of place is treated as missing. The anonymous object names
            // its single member after the property, so it carries both the name and the current
            // value to the helper.
            MemberId = XmlSerializerHelper.ReadAsInt(new { MemberId }, reader);
            ParticipantsView = XmlSerializerHelper.ReadAsInt(new { ParticipantsView }, reader); 
            ParticipantsType = XmlSerializerHelper.ReadAsInt(new { ParticipantsType }, reader); 
            IsClientSubject = XmlSerializerHelper.ReadAsInt(new { IsClientSubject }, reader);
            // Here a missing optional string element becomes string.Empty, unlike in
            // ReadXml(XmlNode). ReadElementContentAsString also moves the reader on to the next
            // sibling.
            MemberCommunityCityCode = reader.IsStartElement("MemberCommunityCityCode") ? reader.ReadElementContentAsString() : string.Empty;
            ForeignPerson = XmlSerializerHelper.ReadAsInt(new { ForeignPerson }, reader);


            //Organization information
            if(reader.IsStartElement("CorrespondentBank") && !reader.IsEmptyElement)
            {
                // Steps inside CorrespondentBank. An absent or self-closing CorrespondentBank
                // skips this block, and the bank properties keep their earlier values.
                reader.Read();

                AccountNumber = reader.IsStartElement("AccountNumber") ? reader.ReadElementContentAsString() : string.Empty;
                BankName = reader.IsStartElement("Name") ? reader.ReadElementContentAsString() : string.Empty;
                BankCode = reader.IsStartElement("Code") ? reader.ReadElementContentAsString() : string.Empty;
		        BankAddress = XmlSerializerHelper.ReadAsInt(new { BankAddress }, reader); 

                // The list is replaced rather than appended to, so entries from an earlier read
                // are dropped.
                CorrespondentsInformations = new List<CorrespondentsInformation>();
                if (reader.IsStartElement("CorrespondentsInformations"))
                {
                    reader.Read();
                    // Loops while the current node is named CorrespondentInformation. Each entry's
                    // reader gets the positioned reader and may leave it either on the next
                    // sibling or on its own end tag.
                    while (reader.Name == "CorrespondentInformation")
                    {
                        CorrespondentsInformation crsInformation = new CorrespondentsInformation();
                        crsInformation.ReadXml(reader);
                        CorrespondentsInformations.Add(crsInformation);
                        // If the entry's reader stopped on its end tag, that tag is consumed here,
                        // so the loop condition then sees the next sibling or the closing
                        // CorrespondentsInformations.
                        if(reader.NodeType == XmlNodeType.EndElement && reader.Name == "CorrespondentInformation")
                        {
                            reader.ReadEndElement();
                        }
                    }
                    // Closing tags are consumed only when the reader actually stands on them. This
                    // lets the method cope with inner readers that have already consumed them.
                    if(reader.NodeType == XmlNodeType.EndElement && reader.Name == "CorrespondentsInformations")
                    {
                        reader.ReadEndElement();
                    }
                }

                if(reader.NodeType == XmlNodeType.EndElement && reader.Name == "CorrespondentBank")
                {
                    reader.ReadEndElement();
                }
            }

            RNN = reader.IsStartElement("RNN") ? reader.ReadElementContentAsString() : string.Empty;
            OKED = reader.IsStartElement("OKED") ? reader.ReadElementContentAsString(): string.Empty;

            //Person information
            IndividualIssue = reader.IsStartElement("IndividualIssue") ? reader.ReadElementContentAsString() : string.Empty;
            PhoneNumber = reader.IsStartElement("PhoneNumber") ? reader.ReadElementContentAsString() : string.Empty;
            Email = reader.IsStartElement("Email") ? reader.ReadElementContentAsString() : string.Empty;
            AdditionalInformation = reader.IsStartElement("AdditionalInformation") ? reader.ReadElementContentAsString() : string.Empty;

            
            
            //Person founder information
            if(ParticipantsType == 1 && reader.IsStartElement("Founders"))
            {
                // Moves from the Founders start tag onto its first child.
                reader.Read();
                if (!reader.IsEmptyElement)
                {
                    if (Founders == null)
                    {
                        Founders = new List<FmFounder>();
                    }

                    // Same pattern as the correspondent loop: read each Founder, then consume its
                    // end tag if the founder's reader left it behind.
                    while (reader.Name == "Founder")
                    {
                        FmFounder founder = new FmFounder();
                        founder.ReadXml(reader);
                        Founders.Add(founder);
                        if (reader.NodeType == XmlNodeType.EndElement && reader.Name == "Founder")
                        {
                            reader.ReadEndElement();
                        }
                    }
                }

                if (reader.NodeType == XmlNodeType.EndElement && reader.Name == "Founders")
                {
                    reader.ReadEndElement();
                }
            }

            //Additional participant information
            if(reader.IsStartElement("AdditionalPersonInfo"))
            {
                // Recreates the object if it was set to null from outside, so this read and a
                // later WriteXml have an instance to use.
                if (AdditionalParticipantInfo == null)
                {
                    AdditionalParticipantInfo = new DALDATIX.FormWorkerInterfaces.FormFmHelper.ParticipantInfo.AdditionalInfo.AdditionalParticipantInfo();
                }

                // A self-closing AdditionalPersonInfo is not passed to the inner reader, and the
                // object keeps its existing values.
                if (!reader.IsEmptyElement)
                {
                    AdditionalParticipantInfo.ReadXml(reader);
                }

                if(reader.NodeType == XmlNodeType.EndElement && reader.Name == "AdditionalPersonInfo")
                {
                    reader.ReadEndElement();
                }
            }

            // Consume the participant's own closing tag so the caller continues at the next sibling.
            if (!isEmptyParticipant && reader.MoveToContent() == XmlNodeType.EndElement)
            {
                reader.ReadEndElement();
            }
        }

        /// <summary>
        /// Write participant information to xml; Implementation of IsXmlSerializable interface
        /// </summary>
        /// <param name="writer">instance of xml writer</param>
        public void WriteXml(XmlWriter writer)
        {

            // Elements are written in the order both readers expect. ReadXml(XmlReader) cannot
            // find an element that is moved, so any reordering here must be mirrored there.
            XmlSerializerHelper.Write("MemberId", MemberId, writer);
            XmlSerializerHelper.Write("ParticipantsView", ParticipantsView, writer);
            XmlSerializerHelper.Write("ParticipantsType", ParticipantsType, writer);
            // Written with ToString instead of the helper. ToString of a null nullable int is an
            // empty string, so a null value produces an empty IsClientSubject element.
            writer.WriteElementString("IsClientSubject", IsClientSubject.ToString());
            XmlSerializerHelper.Write("MemberCommunityCityCode", MemberCommunityCityCode, writer);
            XmlSerializerHelper.Write("ForeignPerson", ForeignPerson, writer);

            //Member organization information
            writer.WriteStartElement("CorrespondentBank");

            // CorrespondentBank and its correspondent list are always written, even when every
            // bank value is null or the list is empty.
            writer.WriteElementString("AccountNumber", AccountNumber);
            writer.WriteElementString("Name", BankName);
            writer.WriteElementString("Code", BankCode);
            XmlSerializerHelper.Write("BankAddress", BankAddress, writer);

            writer.WriteStartElement("CorrespondentsInformations");
            foreach(CorrespondentsInformation crsInformation in CorrespondentsInformations)
            {
                writer.WriteStartElement("CorrespondentInformation");
                    crsInformation.WriteXml(writer);
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
            
            // Closes CorrespondentBank; RNN and OKED follow outside it.
            writer.WriteEndElement();


            writer.WriteElementString("RNN", RNN);
            writer.WriteElementString("OKED", OKED);

            //Member person information
            writer.WriteElementString("IndividualIssue", IndividualIssue);
            writer.WriteElementString("PhoneNumber", PhoneNumber);
            writer.WriteElementString("Email", Email);
            writer.WriteElementString("AdditionalInformation", AdditionalInformation);


            // Founders are written only for type 1, mirroring both readers. For other types the
            // list contents are not saved.
            if (ParticipantsType == 1)
            {
                writer.WriteStartElement("Founders");
                foreach(FmFounder founder in Founders)
                {
                    writer.WriteStartElement("Founder");
                    founder.WriteXml(writer);
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
            }

            // AdditionalPersonInfo is always written, so output from this method always gives the
            // readers that element.
            writer.WriteStartElement("AdditionalPersonInfo");
            AdditionalParticipantInfo.WriteXml(writer);
            writer.WriteEndElement();

        }

        #endregion

        #region INotifyPropertyChanged interface implementation

        /// <summary>
        /// Property changed event handler
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Invoke event, which should be raised
        /// </summary>
        /// <param name="propertyname">Property, which raised an event</param>
        protected void InvokePropertyChanged(string propertyname)
        {
            // The null check skips raising when no handler is attached. Subscribers receive this
            // instance as sender and the property name passed in by each setter.
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyname));
            }
        }

        #endregion
         
        #endregion
    }
}
