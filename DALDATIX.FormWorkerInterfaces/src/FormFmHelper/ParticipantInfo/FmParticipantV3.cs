/*
 * Holds one participant record of a form and moves it to and from XML. It covers numeric codes,
 * correspondent-bank details with a list of correspondent entries, contact strings, a list of
 * founders and a nested additional-info block. Every property with a backing field raises
 * PropertyChanged only when its value really changes, and several setters turn the values 0 and -1
 * (or "0" and "-1") into an empty value. ReadXml(XmlNode) finds children by name in a DOM node,
 * while ReadXml(XmlReader) walks a forward-only stream and expects the element order that WriteXml
 * produces. Founders are read and written only when ParticipantsType equals 1.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using DALDATIX.FormWorkerInterfaces.FormFmHelper.ParticipantInfo.AdditionalInfo;
using DALDATIX.FormWorkerInterfaces.Helper.XmlHelper;

namespace DALDATIX.FormWorkerInterfaces.FormFmHelper.ParticipantInfo
{
    /// <summary>
    /// Implements IXmlSerializable so XmlSerializer can call ReadXml(XmlReader) and WriteXml, and
    /// INotifyPropertyChanged so bound views see setter changes; nested parts delegate their inner
    /// XML to their own classes.
    /// </summary>
    public class FmParticipantV3 : IXmlSerializable, INotifyPropertyChanged
    {
        #region Private Fields

        /// <summary>
        /// Backing fields for the notifying properties; for the nullable ints, null means "not
        /// set", and the setters below never store 0 or -1 in them.
        /// </summary>
        private int? _memberId;
        private int? _participantsView;
        private int? _participantsType;
        private int? _isClientSubject;
        private string _memberCommunityCityCode;
        private int? _foreignPerson;
        private string _accountNumber;
        private string _bankName;
        private string _bankCode;
        private string _bankCity;
        private string _bankAddress;
        private int? _bankOffshoreAddr;
        private string _rnn;
        private string _oked;
        private string _individualIssue;
        private string _phoneNumber;
        private string _email;
        private string _additionalInformation;
        private string _moneyTransSys;

        #endregion

        #region Constructor

        /// <summary>
        /// The collections and the info object are created up front because ReadXml(XmlNode) adds
        /// to them and WriteXml enumerates and calls into them with no null check.
        /// </summary>
        public FmParticipantV3()
        {
            CorrespondentsInformations = new List<CorrespondentsInformation>();
            AdditionalParticipantInfo = new AdditionalParticipantInfo();
            Founders = new List<FmFounderV3>();
        }

        #endregion

        public int? MemberId
        {
            get { return _memberId; }
            set
            {
                // 0 and -1 act as "no value": e.g. with _memberId at 5, setting 0 stores null and
                // raises the event; setting -1 when it is already null does nothing. Assigning
                // null itself falls through to the comparison below and clears the field the same
                // way.
                if (value == 0 || value == -1)
                {
                    if (_memberId.HasValue)
                    {
                        _memberId = null;
                        InvokePropertyChanged("MemberId");
                    }
                    return;
                }
                // Lifted nullable comparison: null equals null, so re-assigning null or the same
                // number raises no event.
                if (_memberId != value)
                {
                    _memberId = value;
                    InvokePropertyChanged("MemberId");
                }
            }
        }

        /// <summary>
        /// Same 0/-1-to-null rule as MemberId.
        /// </summary>
        public int? ParticipantsView
        {
            get { return _participantsView; }
            set
            {
                if (value == 0 || value == -1)
                {
                    if (_participantsView.HasValue)
                    {
                        _participantsView = null;
                        InvokePropertyChanged("ParticipantsView");
                    }
                    return;
                }
                if (_participantsView != value)
                {
                    _participantsView = value;
                    InvokePropertyChanged("ParticipantsView");
                }
            }
        }

        /// <summary>
        /// Same 0/-1-to-null rule; ReadXml and WriteXml also branch on this value equalling 1 to
        /// decide whether founders are handled.
        /// </summary>
        public int? ParticipantsType
        {
            get { return _participantsType; }
            set
            {
                if (value == 0 || value == -1)
                {
                    if (_participantsType.HasValue)
                    {
                        _participantsType = null;
                        InvokePropertyChanged("ParticipantsType");
                    }
                    return;
                }
                if (_participantsType != value)
                {
                    _participantsType = value;
                    InvokePropertyChanged("ParticipantsType");
                }
            }
        }

        /// <summary>
        /// Same 0/-1-to-null rule as MemberId.
        /// </summary>
        public int? IsClientSubject
        {
            get { return _isClientSubject; }
            set
            {
                if (value == 0 || value == -1)
                {
                    if (_isClientSubject.HasValue)
                    {
                        _isClientSubject = null;
                        InvokePropertyChanged("IsClientSubject");
                    }
                    return;
                }
                if (_isClientSubject != value)
                {
                    _isClientSubject = value;
                    InvokePropertyChanged("IsClientSubject");
                }
            }
        }

        public string MemberCommunityCityCode
        {
            get { return _memberCommunityCityCode; }
            set
            {
                // String form of the sentinel rule: "0" or "-1" clears the field to null. If the
                // current value is already "" it stays "", and no event is raised.
                if (value == "0" || value == "-1")
                {
                    if (!String.IsNullOrEmpty(_memberCommunityCityCode))
                    {
                        _memberCommunityCityCode = null;
                        InvokePropertyChanged("MemberCommunityCityCode");
                    }
                    return;
                }
                if (_memberCommunityCityCode != value)
                {
                    _memberCommunityCityCode = value;
                    InvokePropertyChanged("MemberCommunityCityCode");
                }
            }
        }

        /// <summary>
        /// Same 0/-1-to-null rule as MemberId.
        /// </summary>
        public int? ForeignPerson
        {
            get { return _foreignPerson; }
            set
            {
                if (value == 0 || value == -1)
                {
                    if (_foreignPerson.HasValue)
                    {
                        _foreignPerson = null;
                        InvokePropertyChanged("ForeignPerson");
                    }
                    return;
                }
                if (_foreignPerson != value)
                {
                    _foreignPerson = value;
                    InvokePropertyChanged("ForeignPerson");
                }
            }
        }

        public string AccountNumber
        {
            get { return _accountNumber; }
            set
            {
                // Plain notifying setter with no sentinel, so "0" is kept as text; null and ""
                // count as different values, so switching between them raises the event.
                if (_accountNumber != value)
                {
                    _accountNumber = value;
                    InvokePropertyChanged("AccountNumber");
                }
            }
        }

        public string BankName
        {
            get { return _bankName; }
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
            get { return _bankCode; }
            set
            {
                if (_bankCode != value)
                {
                    _bankCode = value;
                    InvokePropertyChanged("BankCode");
                }
            }
        }

        public string BankCity
        {
            get { return _bankCity; }
            set
            {
                if (_bankCity != value)
                {
                    _bankCity = value;
                    InvokePropertyChanged("BankCity");
                }
            }
        }

        public string BankAddress
        {
            get { return _bankAddress; }
            set
            {
                // Unlike the other bank strings, BankAddress uses the "0"/"-1" sentinel rule,
                // matching MemberCommunityCityCode.
                if (value == "0" || value == "-1")
                {
                    if (!String.IsNullOrEmpty(_bankAddress))
                    {
                        _bankAddress = null;
                        InvokePropertyChanged("BankAddress");
                    }
                    return;
                }
                if (_bankAddress != value)
                {
                    _bankAddress = value;
                    InvokePropertyChanged("BankAddress");
                }
            }
        }

        public int? BankOffshoreAddr
        {
            get { return _bankOffshoreAddr; }
            set
            {
                // Same 0/-1-to-null rule as MemberId.
                if (value == 0 || value == -1)
                {
                    if (_bankOffshoreAddr.HasValue)
                    {
                        _bankOffshoreAddr = null;
                        InvokePropertyChanged("BankOffshoreAddr");
                    }
                    return;
                }
                if (_bankOffshoreAddr != value)
                {
                    _bankOffshoreAddr = value;
                    InvokePropertyChanged("BankOffshoreAddr");
                }
            }
        }

        /// <summary>
        /// Auto-property without change notification; ReadXml(XmlReader) replaces this list,
        /// whereas ReadXml(XmlNode) appends to it.
        /// </summary>
        public List<CorrespondentsInformation> CorrespondentsInformations { get; set; }

        public string RNN
        {
            get { return _rnn; }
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
            get { return _oked; }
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
            get { return _individualIssue; }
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
            get { return _phoneNumber; }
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
            get { return _email; }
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
            get { return _additionalInformation; }
            set
            {
                if (_additionalInformation != value)
                {
                    _additionalInformation = value;
                    InvokePropertyChanged("AdditionalInformation");
                }
            }
        }

        public string MoneyTransSys
        {
            get { return _moneyTransSys; }
            set
            {
                if (_moneyTransSys != value)
                {
                    _moneyTransSys = value;
                    InvokePropertyChanged("MoneyTransSys");
                }
            }
        }

        /// <summary>
        /// Auto-property without change notification; both readers append founders to whatever list
        /// is already here.
        /// </summary>
        public List<FmFounderV3> Founders { get; set; }

        /// <summary>
        /// Serialized under the element name AdditionalPersonInfo, not the property name.
        /// </summary>
        public AdditionalParticipantInfo AdditionalParticipantInfo { get; set; }

        #region IXMLSerialize methods

        /// <summary>
        /// No schema is supplied; XmlSerializer drives ReadXml and WriteXml directly.
        /// </summary>
        public XmlSchema GetSchema()
        {
            return null;
        }

        /// <summary>
        /// DOM-based reader: each value is looked up by child name, so element order in the node
        /// does not matter. Values go through the property setters, so sentinel rules apply and
        /// PropertyChanged fires. The lists are not cleared, so reading twice into one instance
        /// duplicates entries.
        /// </summary>
        public void ReadXml(XmlNode node)
        {
            #region Get all single parameters

            // A stored 0 or -1 in the XML ends up as null because of the setter rule.
            MemberId = XmlSerializerHelper.ReadNodeAsInt(node, "MemberId");

            ParticipantsView = XmlSerializerHelper.ReadNodeAsInt(node, "ParticipantsView"); 

            ParticipantsType = XmlSerializerHelper.ReadNodeAsInt(node, "ParticipantsType"); 

            IsClientSubject = XmlSerializerHelper.ReadNodeAsInt(node, "IsClientSubject"); 

            MemberCommunityCityCode = XmlSerializerHelper.ReadNodeAsString(node, "MemberCommunityCityCode");

            ForeignPerson = XmlSerializerHelper.ReadNodeAsInt(node, "ForeignPerson");

            #endregion

            #region Get CorrespondentBank node parameters

            // get CorrespondentBank node
            var correspondentBank = node["CorrespondentBank"];

            // read exist correspondent bank
            if (correspondentBank != null)
            {
                // Bank fields are only assigned when a CorrespondentBank child exists; otherwise
                // they keep their earlier values.
                AccountNumber = XmlSerializerHelper.ReadNodeAsString(correspondentBank, "AccountNumber");

                BankName = XmlSerializerHelper.ReadNodeAsString(correspondentBank, "Name");

                BankCode = XmlSerializerHelper.ReadNodeAsString(correspondentBank, "Code");

                BankCity = XmlSerializerHelper.ReadNodeAsString(correspondentBank, "BankCity");

                BankAddress = XmlSerializerHelper.ReadNodeAsString(correspondentBank, "BankAddress");

                BankOffshoreAddr = XmlSerializerHelper.ReadNodeAsInt(correspondentBank, "BankOffshoreAddr"); 

                // The XPath is relative to the CorrespondentBank element, so only entries nested
                // under its CorrespondentsInformations child are picked up.
                var correspondentsInformationNodes = correspondentBank.SelectNodes("CorrespondentsInformations/CorrespondentInformation");

                if (correspondentsInformationNodes != null)
                {
                    foreach (XmlNode correspondentsInformationNode in correspondentsInformationNodes)
                    {
                        var correspondentsInformation = new CorrespondentsInformation();

                        // Each child entry parses its own node and is appended in document order.
                        correspondentsInformation.ReadXml(correspondentsInformationNode);

                        CorrespondentsInformations.Add(correspondentsInformation);
                    }
                }
            }

            #endregion

            #region Get all string single parameters

            // Top-level strings are read from the participant node itself, not from
            // CorrespondentBank.
            RNN = XmlSerializerHelper.ReadNodeAsString(node, "RNN"); 

            OKED = XmlSerializerHelper.ReadNodeAsString(node, "OKED"); 

            IndividualIssue = XmlSerializerHelper.ReadNodeAsString(node, "IndividualIssue"); 

            PhoneNumber = XmlSerializerHelper.ReadNodeAsString(node, "PhoneNumber"); 

            Email = XmlSerializerHelper.ReadNodeAsString(node, "Email"); 

            AdditionalInformation = XmlSerializerHelper.ReadNodeAsString(node, "AdditionalInformation"); 

            MoneyTransSys = XmlSerializerHelper.ReadNodeAsString(node, "MoneyTransSys"); 

            #endregion

            #region Get Founders node parameters

            // read founders
            if (ParticipantsType == 1)
            {
                // This relies on ParticipantsType having been assigned earlier in this method;
                // founders in the XML are ignored for any other type.
                var founderNodes = node.SelectNodes("Founders/Founder");

                if (founderNodes != null)
                {
                    foreach (XmlNode founderNode in founderNodes)
                    {
                        var founder = new FmFounderV3();

                        founder.ReadXml(founderNode);

                        Founders.Add(founder);
                    }
                }    
            }
                
            #endregion
            
            #region Get AdditionalParticipantInfo node parameters

            // get AdditionalParticipantInfo node
            var additionalParticipantInfoNode = node["AdditionalPersonInfo"];

            // if additional info is exist
            if (additionalParticipantInfoNode != null)
            {
                // The nested info object is filled in place; when the node is absent it keeps
                // whatever it held.
                AdditionalParticipantInfo.ReadXml(additionalParticipantInfoNode);
            }

            #endregion
        }

        /// <summary>
        /// Streaming reader: the first Read steps past the participant's start tag. Each field is
        /// taken only if the current element has the expected name, since IsStartElement moves to
        /// content and compares names, so the order must match WriteXml. A skipped string element
        /// becomes String.Empty rather than null, unlike the DOM reader.
        /// </summary>
        public void ReadXml(XmlReader reader)
        {
            reader.Read();

            #region Get all single parameters

            // The anonymous object carries the property name "MemberId" together with its current
            // value into the helper.
            MemberId = XmlSerializerHelper.ReadAsInt(new { MemberId }, reader);

            ParticipantsView = XmlSerializerHelper.ReadAsInt(new { ParticipantsView }, reader);

            ParticipantsType = XmlSerializerHelper.ReadAsInt(new { ParticipantsType }, reader);

            IsClientSubject = XmlSerializerHelper.ReadAsInt(new { IsClientSubject }, reader);

            // If the element is absent, String.Empty is assigned; a value of "0" or "-1" is
            // cleared to null by the setter.
            MemberCommunityCityCode = reader.IsStartElement("MemberCommunityCityCode") ? reader.ReadElementContentAsString() : String.Empty;

            ForeignPerson = XmlSerializerHelper.ReadAsInt(new { ForeignPerson }, reader);

            #endregion

            #region Get CorrespondentBank node parameters

            // read exist correspondent bank
            if (reader.IsStartElement("CorrespondentBank") && !reader.IsEmptyElement)
            {
                // Steps from the CorrespondentBank start tag to its first child, so the following
                // IsStartElement checks see the bank fields.
                reader.Read();

                AccountNumber = reader.IsStartElement("AccountNumber") ? reader.ReadElementContentAsString() : String.Empty;

                BankName = reader.IsStartElement("Name") ? reader.ReadElementContentAsString() : String.Empty;

                BankCode = reader.IsStartElement("Code") ? reader.ReadElementContentAsString() : String.Empty;

                BankCity = reader.IsStartElement("BankCity") ? reader.ReadElementContentAsString() : String.Empty;

                BankAddress = reader.IsStartElement("BankAddress") ? reader.ReadElementContentAsString() : String.Empty;

                BankOffshoreAddr = XmlSerializerHelper.ReadAsInt(new { BankOffshoreAddr }, reader);

                // The list is replaced here, so entries from an earlier read are discarded, but
                // only when a non-empty CorrespondentBank is present.
                CorrespondentsInformations = new List<CorrespondentsInformation>();

                if (reader.IsStartElement("CorrespondentsInformations"))
                {
                    // Moves into the list's children so the loop starts on the first
                    // CorrespondentInformation element.
                    reader.Read();

                    // The loop runs while the current node is named CorrespondentInformation. The
                    // child reader parses one entry, and if it leaves the reader on that entry's
                    // closing tag, the check below consumes it. The next pass then sees either the
                    // next sibling or the closing list tag, which stops the loop.
                    while (reader.Name == "CorrespondentInformation")
                    {
                        var correspondentsInformation = new CorrespondentsInformation();

                        correspondentsInformation.ReadXml(reader);

                        CorrespondentsInformations.Add(correspondentsInformation);

                        if (reader.NodeType == XmlNodeType.EndElement && reader.Name == "CorrespondentInformation")
                        {
                            reader.ReadEndElement();
                        }

                    }

                    // Consumes the closing CorrespondentsInformations tag so the bank's end tag is
                    // next.
                    if (reader.NodeType == XmlNodeType.EndElement && reader.Name == "CorrespondentsInformations")
                    {
                        reader.ReadEndElement();
                    }
                }

                // Consumes the closing CorrespondentBank tag so the reader stands on RNN or
                // whatever follows.
                if (reader.NodeType == XmlNodeType.EndElement && reader.Name == "CorrespondentBank")
                {
                    reader.ReadEndElement();
                }
            }

            #endregion

            #region Get remain string parameters

            // These must appear in this order (RNN, OKED, IndividualIssue, PhoneNumber, Email,
            // AdditionalInformation, MoneyTransSys); one out of place is treated as missing and
            // gets String.Empty.
            RNN = reader.IsStartElement("RNN") ? reader.ReadElementContentAsString() : String.Empty;

            OKED = reader.IsStartElement("OKED") ? reader.ReadElementContentAsString() : String.Empty;

            IndividualIssue = reader.IsStartElement("IndividualIssue") ? reader.ReadElementContentAsString() : String.Empty;

            PhoneNumber = reader.IsStartElement("PhoneNumber") ? reader.ReadElementContentAsString() : String.Empty;

            Email = reader.IsStartElement("Email") ? reader.ReadElementContentAsString() : String.Empty;

            AdditionalInformation = reader.IsStartElement("AdditionalInformation") ? reader.ReadElementContentAsString() : String.Empty;

            MoneyTransSys = reader.IsStartElement("MoneyTransSys") ? reader.ReadElementContentAsString() : String.Empty;

            #endregion
           
            #region Get Founders node parameters

            // Mirrors WriteXml, which emits Founders only for type 1.
            if (ParticipantsType == 1 && reader.IsStartElement("Founders"))
            {
                // Moves from the Founders start tag to its first child before the emptiness check.
                reader.Read();

                if (!reader.IsEmptyElement)
                {
                    // The list is created only if missing; existing founders are kept, and new
                    // ones are appended.
                    if (Founders == null)
                    {
                        Founders = new List<FmFounderV3>();
                    }

                    // Same pattern as the correspondent loop: read one Founder, consume its
                    // closing tag if the child left the reader on it, and stop at the first node
                    // with another name.
                    while (reader.Name == "Founder")
                    {
                        var founder = new FmFounderV3();
                        founder.ReadXml(reader);

                        Founders.Add(founder);

                        if (reader.NodeType == XmlNodeType.EndElement && reader.Name == "Founder")
                        {
                            reader.ReadEndElement();
                        }
                    }
                }

                // Consumes the closing Founders tag before the additional info block.
                if (reader.NodeType == XmlNodeType.EndElement && reader.Name == "Founders")
                {
                    reader.ReadEndElement();
                }
            }

            #endregion

            #region Get AdditionalParticipantInfo node parameters

            // The element name here is AdditionalPersonInfo, as written by WriteXml.
            if (reader.IsStartElement("AdditionalPersonInfo"))
            {
                if (AdditionalParticipantInfo == null)
                {
                    AdditionalParticipantInfo = new AdditionalParticipantInfo();
                }
                // An empty <AdditionalPersonInfo/> is not passed to the child reader, so the
                // existing object keeps its values.
                if (!reader.IsEmptyElement)
                {
                    AdditionalParticipantInfo.ReadXml(reader);
                }
                // Consumes the block's closing tag if the child reader stopped on it.
                if (reader.NodeType == XmlNodeType.EndElement && reader.Name == "AdditionalPersonInfo")
                {
                    reader.ReadEndElement();
                }
            }

            #endregion
           
            // Consumes the participant's own closing tag so the caller's reader continues after
            // this record.
            if (reader.NodeType == XmlNodeType.EndElement)
            {
                reader.ReadEndElement();
            }
        }

        /// <summary>
        /// Writes only the child elements; the enclosing participant element is opened and closed
        /// by the caller. The order is scalars, CorrespondentBank, strings, Founders (type 1 only),
        /// then AdditionalPersonInfo, which is the order ReadXml(XmlReader) depends on.
        /// </summary>
        public void WriteXml(XmlWriter writer)
        {
            #region Write all single parameters

            // Nullable numbers and the sentinel-aware strings are written through
            // XmlSerializerHelper.
            XmlSerializerHelper.Write("MemberId", MemberId, writer);

            XmlSerializerHelper.Write("ParticipantsView", ParticipantsView, writer);

            XmlSerializerHelper.Write("ParticipantsType", ParticipantsType, writer);

            // Written directly instead of through the helper; for a null IsClientSubject,
            // Nullable<int>.ToString() gives "", so an empty element is produced.
            writer.WriteElementString("IsClientSubject", IsClientSubject.ToString());

            XmlSerializerHelper.Write("MemberCommunityCityCode", MemberCommunityCityCode, writer);

            XmlSerializerHelper.Write("ForeignPerson", ForeignPerson, writer);

            #endregion

            #region Write all CorrespondentBank parameters

            // CorrespondentBank and its list wrapper are always written, even when the bank fields
            // are empty and the list has no entries.
            writer.WriteStartElement("CorrespondentBank");
            // These bank strings are written directly with WriteElementString, not through the
            // helper.
            writer.WriteElementString("AccountNumber", AccountNumber);
            writer.WriteElementString("Name", BankName);
            writer.WriteElementString("Code", BankCode);
            writer.WriteElementString("BankCity", BankCity);
            XmlSerializerHelper.Write("BankAddress", BankAddress, writer);
            XmlSerializerHelper.Write("BankOffshoreAddr", BankOffshoreAddr, writer);

            writer.WriteStartElement("CorrespondentsInformations");
            // Each entry gets its own CorrespondentInformation wrapper here; the entry's WriteXml
            // writes only the contents.
            foreach (var correspondentsInformation in CorrespondentsInformations)
            {
                writer.WriteStartElement("CorrespondentInformation");
                correspondentsInformation.WriteXml(writer);
                writer.WriteEndElement();
            }
            writer.WriteEndElement();//end CorrespondentsInformations

            // Closes CorrespondentBank.
            writer.WriteEndElement();

            #endregion

            #region Write all string parameters

            // Same order as the streaming reader expects for the remaining strings.
            writer.WriteElementString("RNN", RNN);

            writer.WriteElementString("OKED", OKED);

            writer.WriteElementString("IndividualIssue", IndividualIssue);

            writer.WriteElementString("PhoneNumber", PhoneNumber);

            writer.WriteElementString("Email", Email);

            writer.WriteElementString("AdditionalInformation", AdditionalInformation);

            writer.WriteElementString("MoneyTransSys", MoneyTransSys);

            #endregion

            #region Write Founders parameters

            // Same condition as both readers, so founders round-trip only for type 1.
            if (ParticipantsType == 1)
            {
                writer.WriteStartElement("Founders");
                // Each founder is wrapped in a Founder element here, and its own WriteXml writes
                // the contents.
                foreach (var founder in Founders)
                {
                    writer.WriteStartElement("Founder");
                    founder.WriteXml(writer);
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
            }
                
            #endregion

            #region Write AdditionalParticipantInfo parameters

            // Always written, so the streaming reader will find an AdditionalPersonInfo element
            // after the strings and the optional Founders.
            writer.WriteStartElement("AdditionalPersonInfo");
            AdditionalParticipantInfo.WriteXml(writer);
            writer.WriteEndElement();

            #endregion
        }

        #endregion

        #region INotifyPropertyChanged

        /// <summary>
        /// Объявляет события, которые будут отслеживать изменение свойств
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Метод проверяет есть ли подписки на событие изменения
        /// Если есть, то вызывает событие
        /// </summary>
        /// <param name="propertyname">Имя измененного свойства</param>
        protected void InvokePropertyChanged(string propertyname)
        {
            // Raises the event with the given property name only when at least one handler is
            // subscribed.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyname));
            }
        }
        #endregion
    }
}
