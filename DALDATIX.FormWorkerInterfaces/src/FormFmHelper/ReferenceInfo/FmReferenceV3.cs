/*
 * Holds one reference record of four optional values and round-trips it through XML. It can read
 * from a DOM node or from a streaming reader, and writes back out through an XmlWriter. Every
 * assignment, including those made while reading XML, goes through the property setters. As a
 * result, listeners get PropertyChanged only for real changes, and ReferenceId values of 0 or -1
 * are stored as null. The streaming reader expects the child elements in the same order that
 * WriteXml emits them.
 */
using System;
using System.ComponentModel;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;

using DALDATIX.FormWorkerInterfaces.Helper.XmlHelper;

namespace DALDATIX.FormWorkerInterfaces.FormFmHelper.ReferenceInfo
{
    public class FmReferenceV3 : IXmlSerializable, INotifyPropertyChanged
    {
        #region Fields

        private int? _referenceId;
        private string _referenceOperationNumber;
        private string _referencerDocOperationNumber;
        private DateTime? _referenceDocOperationDate;

        #endregion

        public FmReferenceV3()
        {

        }

        #region Public Properties

        public int? ReferenceId
        {
            get
            {
                return _referenceId;
            }
            set
            {
                // Zero and -1 both mean no reference and clear the field to null, raising the
                // event only if a value was there. For example, setting 0 over 5 gives null and
                // one event, while setting -1 over null does nothing.
                if ((value == 0 && value != null) || (value == -1 && value != null))
                {
                    if (_referenceId != null)
                    {
                        _referenceId = null;

                        InvokePropertyChanged("ReferenceId");
                    }

                    return;
                }

                // Any other value, null included, is stored and announced only when it differs
                // from the current one.
                if (_referenceId != value)
                {
                    _referenceId = value;

                    InvokePropertyChanged("ReferenceId");
                }
            }
        }

        public string ReferenceOperationNumber
        {
            get
            {
                return _referenceOperationNumber;
            }
            set
            {
                if (_referenceOperationNumber != value)
                {
                    _referenceOperationNumber = value;

                    InvokePropertyChanged("ReferenceOperationNumber");
                }
            }
        }

        public string ReferencerDocOperationNumber
        {
            get
            {
                return _referencerDocOperationNumber;
            }
            set
            {
                if (_referencerDocOperationNumber != value)
                {
                    _referencerDocOperationNumber = value;

                    InvokePropertyChanged("ReferencerDocOperationNumber");
                }
            }
        }

        public DateTime? ReferenceDocOperationDate
        {
            get
            {
                return _referenceDocOperationDate;
            }
            set
            {
                // True exactly when one side is null and the other is not, or when both hold
                // different dates. Assigning the same date again, or null over null, raises no
                // event.
                if ((_referenceDocOperationDate != null && value == null) || (_referenceDocOperationDate == null && value != null) ||
                    (_referenceDocOperationDate != null && value != null && _referenceDocOperationDate
                     != value))
                {
                    _referenceDocOperationDate = value;

                    InvokePropertyChanged("ReferenceDocOperationDate");
                }
            }
        }

        #endregion

        /// <summary>
        /// No schema is offered; reading and writing are done by hand in the methods below.
        /// </summary>
        public XmlSchema GetSchema()
        {
            return null;
        }

        /// <summary>
        /// Looks up the four children by name through the helper, so their position inside the node
        /// does not matter. The date uses the same false flag that WriteXml passes when writing it.
        /// </summary>
        public void ReadXml(XmlNode node)
        {
            ReferenceId = XmlSerializerHelper.ReadNodeAsInt(node, "ReferenceId");
            ReferenceDocOperationDate = XmlSerializerHelper.ReadNodeAsDateTime(node, "ReferenceDocOperationDate", false);
            ReferenceOperationNumber = XmlSerializerHelper.ReadNodeAsString(node, "ReferenceOperationNumber");
            ReferencerDocOperationNumber = XmlSerializerHelper.ReadNodeAsString(node, "ReferencerDocOperationNumber");
            
        }

        public void ReadXml(XmlReader reader)
        {
            // Captured before Read moves past the start tag, because a self-closing wrapper has no
            // end tag to consume afterwards.
            bool isEmptyWrapper = reader.IsEmptyElement;

            reader.Read();

            // Passes an anonymous object whose one member is named after the property, together
            // with the reader now positioned inside the wrapper.
            ReferenceId = XmlSerializerHelper.ReadAsInt(new { ReferenceId }, reader);
            ReferenceDocOperationDate = XmlSerializerHelper.ReadAsDateTime(new { ReferenceDocOperationDate }, reader);
            // An absent element yields an empty string rather than null and leaves the reader in
            // place for the next check. This sequence must match the order in WriteXml.
            ReferenceOperationNumber = reader.IsStartElement("ReferenceOperationNumber") ? reader.ReadElementContentAsString() : string.Empty;
            ReferencerDocOperationNumber = reader.IsStartElement("ReferencerDocOperationNumber") ? reader.ReadElementContentAsString() : string.Empty;

            if (!isEmptyWrapper)
            {
                // Consumes the wrapper's end tag so the caller's reader continues after this
                // element.
                reader.ReadEndElement();
            }
        }

        /// <summary>
        /// Writes the four elements in the order the streaming ReadXml consumes them. The date is
        /// written with the same false flag used when reading it.
        /// </summary>
        public void WriteXml(XmlWriter writer)
        {
            XmlSerializerHelper.Write("ReferenceId", ReferenceId, writer);
            XmlSerializerHelper.Write("ReferenceDocOperationDate", ReferenceDocOperationDate, false, writer);

            writer.WriteElementString("ReferenceOperationNumber", ReferenceOperationNumber);
            writer.WriteElementString("ReferencerDocOperationNumber", ReferencerDocOperationNumber);
        }

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged with the given name when there are subscribers. The setters call
        /// it only after their field has actually changed.
        /// </summary>
        protected void InvokePropertyChanged(string propertyname)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyname));
            }
        }

        #endregion
    }
}
