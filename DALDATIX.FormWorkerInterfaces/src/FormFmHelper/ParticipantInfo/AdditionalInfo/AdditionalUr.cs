/*
 * Extends FmBaseFullAddress with a full name, a flag saying whether that name is set up, a
 * FirstHead value and an OrganisationOPF code. The full name and the flag raise PropertyChanged
 * when they change. Every override calls the base first, so address fields come before these in
 * XML. The streaming reader expects FullName, FirstHead and OrganisationOPF in that order. The
 * FullName text is stored only when IsFullNameSetup is false; when it is true, the element is
 * written empty.
 */
using System;
using System.ComponentModel;
using System.Xml;
using DALDATIX.FormWorkerInterfaces.FormFmHelper.Base;
using DALDATIX.FormWorkerInterfaces.Helper.XmlHelper;

namespace DALDATIX.FormWorkerInterfaces.FormFmHelper.ParticipantInfo.AdditionalInfo
{
    public class AdditionalUr : FmBaseFullAddress, INotifyPropertyChanged
    {
        private bool _isFullNameSetup;
        private string _fullName;
        /// <summary>
        /// Raises PropertyChanged only when the value actually changes.
        /// </summary>
        public bool IsFullNameSetup
        {
            get { return _isFullNameSetup; }
            set 
            { 
                if(_isFullNameSetup != value)
                {
                    _isFullNameSetup = value; 
                    InvokePropertyChanged("IsFullNameSetup");
                }
            }
        }

        public string FullName
        {
            get { return _fullName; }
            set
            {
                if (_fullName != value)
                {
                    _fullName = value;
                    InvokePropertyChanged("FullName");
                }
            }
        }

        public string FirstHead { get; set; }

        public int? OrganisationOPF { get; set; }

        /// <summary>
        /// The FullName text is taken only when the IsFullNameSetup attribute parses as a bool and
        /// is false. If the attribute is true, FullName keeps its previous value. If it is missing
        /// or unparsable, neither property changes.
        /// </summary>
        public override void ReadXml(XmlNode node)
        {
            base.ReadXml(node);
            var fullName = node["FullName"];
            if (fullName != null && fullName.Attributes != null)
            {
                var attr = fullName.Attributes["IsFullNameSetup"];
                bool isFullNameSetup;
                if (attr != null && bool.TryParse(attr.Value, out isFullNameSetup))
                {
                    IsFullNameSetup = isFullNameSetup;
                    if (!IsFullNameSetup)
                        FullName = fullName.InnerText;
                }
            }
            FirstHead = XmlSerializerHelper.ReadNodeAsString(node, "FirstHead");
            OrganisationOPF = XmlSerializerHelper.ReadNodeAsInt(node, "OrganisationOPF");
        }

        /// <summary>
        /// Reads in the order WriteXml writes, right after the base address fields.
        /// </summary>
        public override void ReadXml(XmlReader reader)
        {
            base.ReadXml(reader);
            if (reader.IsStartElement("FullName") && reader.HasAttributes)
            {
                // ReadAttributeValue moves onto the attribute's text so ReadContentAsString
                // returns its value. Convert.ToBoolean accepts "True" or "False" in any case and
                // throws FormatException on other text.
                if (reader.MoveToAttribute("IsFullNameSetup") && reader.ReadAttributeValue())
                {
                    string attrVal = reader.ReadContentAsString();
                    IsFullNameSetup = !string.IsNullOrEmpty(attrVal) && Convert.ToBoolean(attrVal);
                    // MoveToElement returns to the FullName start tag. When the flag is true, the
                    // content is not read and the reader stays on that tag.
                    if (reader.MoveToElement() && !IsFullNameSetup)
                        FullName = reader.ReadElementContentAsString();
                }
                // When the flag is true, WriteXml emits an empty FullName element, and one Read
                // steps past it to FirstHead.
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.EndElement)
                {
                    if (reader.Name == "FullName")
                        reader.Read();
                }
            }
            // A missing FirstHead becomes an empty string.
            FirstHead = reader.IsStartElement("FirstHead") ? reader.ReadElementContentAsString() : string.Empty;
            if (reader.IsStartElement("OrganisationOPF"))
            {
                string opfText = reader.ReadElementContentAsString();
                int opf;
                // WriteXml writes a null OPF as an empty element, so reading "" gives null while
                // "12" gives 12.
                OrganisationOPF = int.TryParse(opfText, out opf) ? opf : (int?)null;
            }
            else
            {
                OrganisationOPF = null;
            }
        }

        /// <summary>
        /// The base address fields are written first to match the read order.
        /// </summary>
        public override void WriteXml(XmlWriter writer)
        {
            base.WriteXml(writer);
            writer.WriteStartElement("FullName");
            writer.WriteAttributeString("IsFullNameSetup", IsFullNameSetup.ToString());
            if(!IsFullNameSetup)
            {
                writer.WriteString(FullName);
            }
            writer.WriteEndElement();
            writer.WriteElementString("FirstHead", FirstHead);
            // A null value's ToString is "", which produces an empty element.
            writer.WriteElementString("OrganisationOPF", OrganisationOPF.ToString());
        }

        /// <summary>
        /// Clears the address fields first, then this block's own values. The FullName setter
        /// raises PropertyChanged only if the value changes.
        /// </summary>
        public override void ClearProperty()
        {
            base.ClearProperty();
            FullName = string.Empty;
            FirstHead = string.Empty;
            OrganisationOPF = null;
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
