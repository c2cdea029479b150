/*
 * Holds the person-detail fields shared by the Ac and Ip variants: a name (FIO) with an
 * IsFioNotSetup flag, birth place and date, and identity document details. Every property raises
 * PropertyChanged when it changes. Serialization builds on FmBaseFullAddress by calling the base
 * first, so address fields come before these. The streaming reader expects FIO, PlaceBirdth,
 * DateBirdth, DocumentIdentity, SeriesDocIdentity, NumberDocIdentity, DocumentIssued and
 * DateIssuance, in the order WriteXml writes them. ClearProperty resets everything to empty
 * strings, null or false.
 */
using System;
using System.ComponentModel;
using System.Xml;
using DALDATIX.FormWorkerInterfaces.FormFmHelper.Base;
using DALDATIX.FormWorkerInterfaces.Helper.XmlHelper;

namespace DALDATIX.FormWorkerInterfaces.FormFmHelper.ParticipantInfo.AdditionalInfo.Base
{
    public class AdditionalParticipiantBase : FmBaseFullAddress, INotifyPropertyChanged
    {
        /// <summary>
        /// These backing fields are changed only through the property setters, so every change
        /// raises PropertyChanged.
        /// </summary>
        private string _fio;
        private bool _isFioNotSetup;
        private string _placeBirdth;
        private DateTime? _dateBirdth;
        private int? _documentIdentity;
        private string _seriesDocIdentity;
        private string _numberDocIdentity;
        private string _documentIssued;
        private DateTime? _dateIssuance;

        public string Fio
        {
            get { return _fio; }
            set 
            { 
                if (_fio != value)
                {
                    _fio = value;
                    InvokePropertyChanged("Fio");
                }
            }
        }

        public bool IsFioNotSetup
        {
            get { return _isFioNotSetup; }
            set
            {
                if (_isFioNotSetup != value)
                {
                    _isFioNotSetup = value;
                    InvokePropertyChanged("IsFioNotSetup");
                }
            }
        }

        public string PlaceBirdth
        {
            get { return _placeBirdth; }
            set 
            {
                if (_placeBirdth != value)
                {
                    _placeBirdth = value; 
                    InvokePropertyChanged("PlaceBirdth");
                }
            }
        }

        public DateTime? DateBirdth
        {
            get { return _dateBirdth; }
            set
            {
                if(_dateBirdth != value)
                {
                    _dateBirdth = value; 
                    InvokePropertyChanged("DateBirdth");
                }
            }
        }

        /// <summary>
        /// Setting 0 or -1 stores null and raises PropertyChanged even when the value was already
        /// null. For example, assigning 0 twice notifies twice. A null or any other value notifies
        /// only when it differs from the current one.
        /// </summary>
        public int? DocumentIdentity
        {
            get { return _documentIdentity; }
            set 
            {
                if(value == 0 || value == -1)
                {
                    _documentIdentity = null; 
                    InvokePropertyChanged("DocumentIdentity");
                }
                else if(_documentIdentity != value)
                {
                    _documentIdentity = value; 
                    InvokePropertyChanged("DocumentIdentity");
                }
            }
        }

        public string SeriesDocIdentity
        {
            get { return _seriesDocIdentity; }
            set
            {
                if (_seriesDocIdentity != value)
                {
                    _seriesDocIdentity = value;
                    InvokePropertyChanged("SeriesDocIdentity");
                }
            }
        }

        public string NumberDocIdentity
        {
            get { return _numberDocIdentity; }
            set
            {
                if (_numberDocIdentity != value)
                {
                    _numberDocIdentity = value; 
                    InvokePropertyChanged("NumberDocIdentity");
                }
            }
        }

        public string DocumentIssued
        {
            get { return _documentIssued; }
            set
            {
                if (_documentIssued != value)
                {
                    _documentIssued = value; 
                    InvokePropertyChanged("DocumentIssued");
                }
            }
        }

        public DateTime? DateIssuance
        {
            get { return _dateIssuance; }
            set
            {
                if (_dateIssuance != value)
                {
                    _dateIssuance = value; 
                    InvokePropertyChanged("DateIssuance");
                }
            }
        }

        /// <summary>
        /// Reads by element name, so order does not matter here. Fio is read only when the
        /// IsFioNotSetup attribute parses as false; otherwise it keeps its previous value.
        /// </summary>
        public override void ReadXml(XmlNode node)
        {
            base.ReadXml(node);
            var fio = node["FIO"];
            if (fio != null && fio.Attributes != null)
            {
                var attr = fio.Attributes["IsFioNotSetup"];
                bool isFioNotSetup;
                if (attr != null && bool.TryParse(attr.Value, out isFioNotSetup))
                {
                    IsFioNotSetup = isFioNotSetup;
                    if (!IsFioNotSetup)
                        Fio = fio.InnerText;
                }
            }
            PlaceBirdth = XmlSerializerHelper.ReadNodeAsString(node, "PlaceBirdth");
            DateBirdth = XmlSerializerHelper.ReadNodeAsDateTime(node, "DateBirdth", true);
            // Assigning through the setter turns a stored 0 or -1 into null.
            DocumentIdentity = XmlSerializerHelper.ReadNodeAsInt(node, "DocumentIdentity");
            SeriesDocIdentity = XmlSerializerHelper.ReadNodeAsString(node, "SeriesDocIdentity");
            NumberDocIdentity = XmlSerializerHelper.ReadNodeAsString(node, "NumberDocIdentity");
            DocumentIssued = XmlSerializerHelper.ReadNodeAsString(node, "DocumentIssued");
            DateIssuance = XmlSerializerHelper.ReadNodeAsDateTime(node, "DateIssuance", true);
        }

        /// <summary>
        /// Each field is tested against the next element in turn. A missing string field becomes an
        /// empty string without moving the reader.
        /// </summary>
        public override void ReadXml(XmlReader reader)
        {
            base.ReadXml(reader);
            if(reader.IsStartElement("FIO") && reader.HasAttributes)
            {
                if (reader.MoveToAttribute("IsFioNotSetup") && reader.ReadAttributeValue())
                {
                    // The attribute value is reached through ReadAttributeValue. Convert.ToBoolean
                    // throws FormatException on text other than "True" or "False".
                    string attrVal = reader.ReadContentAsString();
                    IsFioNotSetup = !string.IsNullOrEmpty(attrVal) && Convert.ToBoolean(attrVal);
                    // With IsFioNotSetup true, the element text is not read and the reader stays
                    // on the FIO start tag.
                    if (reader.MoveToElement() && !IsFioNotSetup)
                        Fio = reader.ReadElementContentAsString();
                }
                // Steps past the empty FIO element that WriteXml emits when the flag is true, so
                // the next test sees PlaceBirdth.
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.EndElement)
                {
                    if (reader.Name == "FIO")
                        reader.Read();
                }
            }
            PlaceBirdth = reader.IsStartElement("PlaceBirdth") ? reader.ReadElementContentAsString() : string.Empty;
            DateBirdth = XmlSerializerHelper.ReadAsDateTime(new { DateBirdth }, reader);
            DocumentIdentity = XmlSerializerHelper.ReadAsInt(new { DocumentIdentity }, reader);
            SeriesDocIdentity = reader.IsStartElement("SeriesDocIdentity") ? reader.ReadElementContentAsString() : string.Empty;
            NumberDocIdentity = reader.IsStartElement("NumberDocIdentity") ? reader.ReadElementContentAsString() : string.Empty;
            DocumentIssued = reader.IsStartElement("DocumentIssued") ? reader.ReadElementContentAsString() : string.Empty;
            DateIssuance = XmlSerializerHelper.ReadAsDateTime(new { DateIssuance }, reader);
        }

        /// <summary>
        /// The base address fields are written first, then these fields in the order the streaming
        /// reader consumes them.
        /// </summary>
        public override void WriteXml(XmlWriter writer)
        {
            base.WriteXml(writer);
            writer.WriteStartElement("FIO");
            // bool.ToString yields "True" or "False", which both bool.TryParse and
            // Convert.ToBoolean accept when read back.
            writer.WriteAttributeString("IsFioNotSetup", IsFioNotSetup.ToString());
            if (!IsFioNotSetup)
            {
                writer.WriteString(Fio);
            }
            writer.WriteEndElement();
            writer.WriteElementString("PlaceBirdth", PlaceBirdth);
            XmlSerializerHelper.Write("DateBirdth", DateBirdth, writer);
            XmlSerializerHelper.Write("DocumentIdentity", DocumentIdentity, writer);
            writer.WriteElementString("SeriesDocIdentity", SeriesDocIdentity);
            writer.WriteElementString("NumberDocIdentity", NumberDocIdentity);
            writer.WriteElementString("DocumentIssued", DocumentIssued);
            XmlSerializerHelper.Write("DateIssuance", DateIssuance, writer);
        }

        /// <summary>
        /// Resets every field after the base class is cleared. Each setter notifies only if its
        /// value actually changes. Setting IsFioNotSetup to false means the next WriteXml writes
        /// the (empty) Fio text.
        /// </summary>
        public override void ClearProperty()
        {
            base.ClearProperty();
            Fio = string.Empty;
            IsFioNotSetup = false;
            PlaceBirdth = string.Empty;
            DateBirdth = null;
            DocumentIdentity = null;
            SeriesDocIdentity = string.Empty;
            NumberDocIdentity = string.Empty;
            DocumentIssued = string.Empty;
            DateIssuance = null;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the event only when a subscriber is attached.
        /// </summary>
        protected void InvokePropertyChanged(string propertyname)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyname));
            }
        }
    }
}
