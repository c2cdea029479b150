/*
 * Holds one postal address as a country number plus six text parts, and moves it to and from XML
 * in two ways: by looking up named child nodes of an XmlNode, or by walking an XmlReader through
 * child elements in the fixed order that WriteXml also uses. Every load and every clear goes
 * through the property setters. Listeners on PropertyChanged therefore see each field that
 * actually changes, and the country sentinels 0 and -1 become null on the way in.
 */
using System.Xml;
using System.Xml.Serialization;
using System.ComponentModel;
using DALDATIX.FormWorkerInterfaces.Helper.XmlHelper;

namespace DALDATIX.FormWorkerInterfaces.FormFmHelper.Base
{
    /// <summary>
    /// Базовый класс для описания полного адреса
    /// </summary>
    public class FmBaseAddress : IXmlSerializable, INotifyPropertyChanged
    {
        #region Fields

        /// <summary>
        /// Страна проживания физического лица
        /// </summary>
        private int? _country;

        /// <summary>
        /// Область проживания
        /// </summary>
        private string _area;

        /// <summary>
        /// Район проживания
        /// </summary>
        private string _district;

        /// <summary>
        /// Населённый пункт
        /// </summary>
        private string _town;

        /// <summary>
        /// Улица
        /// </summary>
        private string _street;

        /// <summary>
        /// Номер дома проживания
        /// </summary>
        private string _homeNumber;

        /// <summary>
        /// Номер квартиры проживания
        /// </summary>
        private string _officeNumber;

        #endregion

        #region Properties

        /// <summary>
        /// Страна проживания физического лица
        /// </summary>
        public int? Country
        {
            get { return _country; }
            set
            {
                // The sentinels 0 and -1 both mean no country and are stored as null. This branch
                // notifies even when the field was already null, whereas an ordinary value
                // notifies only when it differs from the stored one.
                if (value == 0 || value == -1)
                {
                    _country = null;
                    InvokePropertyChanged("Country");
                    return;
                }

                if (_country != value)
                {
                    _country = value;
                    InvokePropertyChanged("Country");
                }
            }
        }

        /// <summary>
        /// Область проживания
        /// </summary>
        public string Area
        {
            get { return _area; }
            set
            {
                // Strings compare by value, so null and the empty string count as different:
                // setting Area to "" while it holds null raises PropertyChanged. The same holds
                // for each text property below.
                if (_area != value)
                {
                    _area = value;
                    InvokePropertyChanged("Area");
                }
            }
        }

        /// <summary>
        /// Район проживания
        /// </summary>
        public string District
        {
            get { return _district; }
            set
            {
                if (_district != value)
                {
                    _district = value;
                    InvokePropertyChanged("District");
                }
            }
        }

        /// <summary>
        /// Населённый пункт
        /// </summary>
        public string Town
        {
            get { return _town; }
            set
            {
                if (_town != value)
                {
                    _town = value;
                    InvokePropertyChanged("Town");
                }
            }
        }

        /// <summary>
        /// Улица
        /// </summary>
        public string Street
        {
            get { return _street; }
            set
            {
                if (_street != value)
                {
                    _street = value;
                    InvokePropertyChanged("Street");
                }
            }
        }

        /// <summary>
        /// Номер дома проживания
        /// </summary>
        public string HomeNumber
        {
            get { return _homeNumber; }
            set
            {
                if (_homeNumber != value)
                {
                    _homeNumber = value;
                    InvokePropertyChanged("HomeNumber");
                }
            }
        }

        /// <summary>
        /// Номер квартиры проживания
        /// </summary>
        public string OfficeNumber
        {
            get { return _officeNumber; }
            set
            {
                if (_officeNumber != value)
                {
                    _officeNumber = value;
                    InvokePropertyChanged("OfficeNumber");
                }
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Очищение свойств
        /// </summary>
        public void ClearProperty()
        {
            // Only fields that hold something are reset, so listeners hear about exactly the
            // fields that change. Country goes back to null and text fields become string.Empty,
            // while a text field that is null stays null.
            if (Country != null)
                Country = null;
            if (!string.IsNullOrEmpty(Area))
                Area = string.Empty;
            if (!string.IsNullOrEmpty(District))
                District = string.Empty;
            if (!string.IsNullOrEmpty(Town))
                Town = string.Empty;
            if (!string.IsNullOrEmpty(Street))
                Street = string.Empty;
            if (!string.IsNullOrEmpty(HomeNumber))
                HomeNumber = string.Empty;
            if (!string.IsNullOrEmpty(OfficeNumber))
                OfficeNumber = string.Empty;
        }

        #endregion

        #region IXmlSerializable Members

        /// <summary>
        /// No schema is supplied; returning null is what IXmlSerializable expects from this method.
        /// </summary>
        public System.Xml.Schema.XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(XmlNode node)
        {
            // Children are found by name, so their order in the node does not matter here.
            // Whatever the helper returns for Country still passes through the setter, so 0 or -1
            // ends up as null.
            Country      = XmlSerializerHelper.ReadNodeAsInt(node, "Country");
            Area         = XmlSerializerHelper.ReadNodeAsString(node, "Area");
            District     = XmlSerializerHelper.ReadNodeAsString(node, "District");
            Town         = XmlSerializerHelper.ReadNodeAsString(node, "Town");
            Street       = XmlSerializerHelper.ReadNodeAsString(node, "Street");
            HomeNumber   = XmlSerializerHelper.ReadNodeAsString(node, "HomeNumber");
            OfficeNumber = XmlSerializerHelper.ReadNodeAsString(node, "OfficeNumber");
        }

        public void ReadXml(XmlReader reader)
        {
            // IsEmptyElement has to be taken before Read(), because Read() moves off the start
            // tag. For a self-closing address element the method returns at once and every
            // property keeps its current value.
            bool isEmptyElement = reader.IsEmptyElement;
            reader.Read();
            if (isEmptyElement)
                return;

            // From here the children must follow the order WriteXml produces. The anonymous object
            // hands the helper a member named Country along with its current value.
            Country      = XmlSerializerHelper.ReadAsInt(new { Country }, reader);

            // A missing or out-of-place element leaves this property as string.Empty and does not
            // advance the reader. For example, if District comes before Area, Area becomes "" and
            // District is still read, but the skipped Area element is never consumed.
            Area         = reader.IsStartElement("Area")         ? reader.ReadElementContentAsString() : string.Empty;
            District     = reader.IsStartElement("District")     ? reader.ReadElementContentAsString() : string.Empty;
            Town         = reader.IsStartElement("Town")         ? reader.ReadElementContentAsString() : string.Empty;
            Street       = reader.IsStartElement("Street")       ? reader.ReadElementContentAsString() : string.Empty;
            HomeNumber   = reader.IsStartElement("HomeNumber")   ? reader.ReadElementContentAsString() : string.Empty;
            OfficeNumber = reader.IsStartElement("OfficeNumber") ? reader.ReadElementContentAsString() : string.Empty;

            // Consumes the closing tag of this address. Any child still unread at this point makes
            // ReadEndElement throw an XmlException.
            reader.ReadEndElement();
        }

        public void WriteXml(XmlWriter writer)
        {
            // Writes in the order ReadXml(XmlReader) reads. WriteElementString with a null value
            // produces an empty element, which the reader turns back into string.Empty, so a null
            // text part round-trips as "".
            XmlSerializerHelper.Write   ("Country", Country, writer);
            writer.WriteElementString   ("Area",          Area);
            writer.WriteElementString   ("District",      District);
            writer.WriteElementString   ("Town",          Town);
            writer.WriteElementString   ("Street",        Street);
            writer.WriteElementString   ("HomeNumber",    HomeNumber);
            writer.WriteElementString   ("OfficeNumber",  OfficeNumber);
        }

        #endregion

        #region Notification changes

        /// <summary>
        /// Property changed
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Invoke property changed
        /// </summary>
        /// <param name="propertyname"></param>
        protected void InvokePropertyChanged(string propertyname)
        {
            // The null test skips raising the event when nobody has subscribed.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyname));
        }

        #endregion
    }
}
