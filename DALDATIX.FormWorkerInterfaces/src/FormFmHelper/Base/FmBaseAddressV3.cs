/*
 * Holds a postal address whose country and text parts are strings, where the area, district, town,
 * street, house and flat parts each also carry an optional integer code, and converts it to and
 * from XML. WriteXml and ReadXml(XmlReader) share one fixed element order, with each code kept as
 * a Code attribute on the element of its text; ReadXml(XmlNode) finds elements by name instead.
 * Country and every code store null for the sentinels 0 and -1, given as text for Country. Text
 * setters raise PropertyChanged on change, while the code setters never raise it.
 */
using System.Globalization;
using System.Xml;
using System.Xml.Serialization;
using System.ComponentModel;
using DALDATIX.FormWorkerInterfaces.Helper.XmlHelper;

namespace DALDATIX.FormWorkerInterfaces.FormFmHelper.Base
{
    /// <summary>
    /// Базовый класс для описания полного адреса
    /// </summary>
    public class FmBaseAddressV3 : IXmlSerializable, INotifyPropertyChanged
    {
        #region Fields

        /// <summary>
        /// Страна проживания физического лица
        /// </summary>
        private string _country;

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

        /// <summary>
        /// Индекс
        /// </summary>
        private string _postalCode;

        #endregion

        /// <summary>
        /// Код области 
        /// </summary>
        private int?      _areaCode;
        /// <summary>
        /// Код района
        /// </summary>
        private int?      _districtCode;
        /// <summary>
        /// Код населённого пункта
        /// </summary>
        private int?      _townCode;
        /// <summary>
        /// Код улицы
        /// </summary>
        private int?      _streetCode;
        /// <summary>
        /// Код номера дома
        /// </summary>
        private int?      _homeNumberCode;
        /// <summary>
        /// Код номера квартиры
        /// </summary>
        private int?      _officeNumberCode;

        #region Properties

        /// <summary>
        /// Страна проживания физического лица
        /// </summary>
        public string Country
        {
            get { return _country; }
            set
            {
                // Country is text here, so the sentinels are the strings "0" and "-1". Either one
                // stores null and notifies even when the field was already null; a value such as
                // "00" or " 0" is not matched and is kept as given.
                if (value == "0" || value == "-1")
                {
                    _country = null;
                    InvokePropertyChanged("Country");

                    return;
                }

                // Other values notify only on a real change. Null and "" count as different, so
                // assigning "" over null does notify.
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

        /// <summary>
        /// Индекс
        /// </summary>
        public string PostalCode
        {
            get { return _postalCode; }
            set
            {
                if (_postalCode != value)
                {
                    _postalCode = value;
                    InvokePropertyChanged("PostalCode");
                }
            }
        }

        /// <summary>
        /// Код области 
        /// </summary>
        public int? AreaCode
        {
            get { return _areaCode; }
            set
            {
                // The code setters map 0 and -1 to null, as Country does, but raise no
                // PropertyChanged in any branch, so listeners are never told when a code changes.
                // Example: AreaCode = -1 stores null, and AreaCode = 17 stores 17.
                if (value == 0 || value == -1)
                {
                    _areaCode = null;

                    return;
                }

                if (_areaCode != value)
                {
                    _areaCode = value;
                }
            }
        }

        /// <summary>
        /// Код района
        /// </summary>
        public int? DistrictCode
        {
            get { return _districtCode; }
            set
            {
                if (value == 0 || value == -1)
                {
                    _districtCode = null;

                    return;
                }

                if (_districtCode != value)
                {
                    _districtCode = value;
                }
            }
        }

        /// <summary>
        /// Код населённого пункта
        /// </summary>
        public int? TownCode
        {
            get { return _townCode; }
            set
            {
                if (value == 0 || value == -1)
                {
                    _townCode = null;

                    return;
                }

                if (_townCode != value)
                {
                    _townCode = value;
                }
            }
        }

        /// <summary>
        /// Код улицы
        /// </summary>
        public int? StreetCode
        {
            get { return _streetCode; }
            set
            {
                if (value == 0 || value == -1)
                {
                    _streetCode = null;

                    return;
                }

                if (_streetCode != value)
                {
                    _streetCode = value;
                }
            }
        }

        /// <summary>
        /// Код номера дома
        /// </summary>
        public int? HomeNumberCode
        {
            get { return _homeNumberCode; }
            set
            {
                if (value == 0 || value == -1)
                {
                    _homeNumberCode = null;

                    return;
                }

                if (_homeNumberCode != value)
                {
                    _homeNumberCode = value;
                }
            }
        }

        /// <summary>
        /// Код номера квартиры
        /// </summary>
        public int? OfficeNumberCode
        {
            get { return _officeNumberCode; }
            set
            {
                if (value == 0 || value == -1)
                {
                    _officeNumberCode = null;

                    return;
                }

                if (_officeNumberCode != value)
                {
                    _officeNumberCode = value;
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
            // Country is cleared to null only when it has text, so an empty Country stays "". Text
            // fields become string.Empty only when non-empty, and every code is reset to null.
            // PropertyChanged fires just for the text fields that really change and never for
            // codes.
            if (!string.IsNullOrEmpty(Country))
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
            if(!string.IsNullOrEmpty(PostalCode))
                PostalCode = string.Empty;
            if (AreaCode != null)
                AreaCode = null;
            if (DistrictCode != null)
                DistrictCode = null;
            if (TownCode != null)
                TownCode = null;
            if (StreetCode != null)
                StreetCode = null;
            if (HomeNumberCode != null)
                HomeNumberCode = null;
            if (OfficeNumberCode != null)
                OfficeNumberCode = null;
        }

        #endregion

        #region IXmlSerializable Members

        /// <summary>
        /// Returns null, as IXmlSerializable expects from GetSchema.
        /// </summary>
        public System.Xml.Schema.XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(XmlNode node)
        {
            // Elements are located by name, so their order does not matter here. The Country value
            // from the helper still passes the "0"/"-1" check in its setter.
            Country       = XmlSerializerHelper.ReadNodeAsString(node, "Country");
            Area          = XmlSerializerHelper.ReadNodeAsString(node, "Area");
            District      = XmlSerializerHelper.ReadNodeAsString(node, "District");
            Town          = XmlSerializerHelper.ReadNodeAsString(node, "Town");
            Street        = XmlSerializerHelper.ReadNodeAsString(node, "Street");
            HomeNumber    = XmlSerializerHelper.ReadNodeAsString(node, "HomeNumber");
            OfficeNumber  = XmlSerializerHelper.ReadNodeAsString(node, "OfficeNumber");
            PostalCode    = XmlSerializerHelper.ReadNodeAsString(node, "PostalCode");
            
            // Each code comes from the Code attribute of the element holding the matching text, so
            // one Area element supplies both Area and AreaCode. A helper result of 0 or -1 becomes
            // null through the setter.
            AreaCode         = XmlSerializerHelper.ReadNodeAttributeAsInt(node, "Area", "Code");
            DistrictCode     = XmlSerializerHelper.ReadNodeAttributeAsInt(node, "District", "Code");
            TownCode         = XmlSerializerHelper.ReadNodeAttributeAsInt(node, "Town", "Code");
            StreetCode       = XmlSerializerHelper.ReadNodeAttributeAsInt(node, "Street", "Code");
            HomeNumberCode   = XmlSerializerHelper.ReadNodeAttributeAsInt(node, "HomeNumber", "Code");
            OfficeNumberCode = XmlSerializerHelper.ReadNodeAttributeAsInt(node, "OfficeNumber", "Code");
        }

        public void ReadXml(XmlReader reader)
        {
            // An empty element does not end this method early. After Read() the reader sits on
            // whatever follows, and unless that is an element with one of the names below, every
            // text part becomes string.Empty and every code null.
            bool isEmpty = reader.IsEmptyElement;
            reader.Read();

            // The children must come in WriteXml's order: Country, Area, District, Town, Street,
            // HomeNumber, OfficeNumber, PostalCode. A missing or out-of-order one leaves its text
            // as string.Empty and its code null, and the reader stays where it was. A missing
            // Country therefore ends as "" rather than null.
            Country      = reader.IsStartElement("Country")      ? reader.ReadElementContentAsString() : string.Empty;
            // The Code attribute is read while the reader is still on its element, before the
            // element content is consumed.
            AreaCode         = reader.IsStartElement("Area")         ? ReadCode(reader) : null;
            Area         = reader.IsStartElement("Area")         ? reader.ReadElementContentAsString() : string.Empty;
            DistrictCode     = reader.IsStartElement("District")     ? ReadCode(reader) : null;
            District     = reader.IsStartElement("District")     ? reader.ReadElementContentAsString() : string.Empty;
            TownCode         = reader.IsStartElement("Town")         ? ReadCode(reader) : null;
            Town         = reader.IsStartElement("Town")         ? reader.ReadElementContentAsString() : string.Empty;
            StreetCode       = reader.IsStartElement("Street")       ? ReadCode(reader) : null;
            Street       = reader.IsStartElement("Street")       ? reader.ReadElementContentAsString() : string.Empty;
            HomeNumberCode   = reader.IsStartElement("HomeNumber")   ? ReadCode(reader) : null;
            HomeNumber   = reader.IsStartElement("HomeNumber")   ? reader.ReadElementContentAsString() : string.Empty;
            OfficeNumberCode = reader.IsStartElement("OfficeNumber") ? ReadCode(reader) : null;
            OfficeNumber = reader.IsStartElement("OfficeNumber") ? reader.ReadElementContentAsString() : string.Empty;
            // PostalCode carries no code attribute, matching what WriteXml emits for it.
            PostalCode   = reader.IsStartElement("PostalCode")   ? reader.ReadElementContentAsString() : string.Empty;

            // The closing tag is consumed only for a non-empty element whose next content node is
            // an end tag. If an unexpected child remains, the reader is left on it instead of
            // throwing, and an empty element has no closing tag of its own to consume.
            if (!isEmpty && reader.MoveToContent() == XmlNodeType.EndElement)
                reader.ReadEndElement();
        }

        /// <summary>
        /// Parses the Code attribute of the element the reader is on. GetAttribute yields null when
        /// the attribute is absent, and TryParse fails on null, non-numeric text or overflow, so
        /// each of these gives null. NumberStyles.Integer with the invariant culture accepts
        /// surrounding whitespace and a leading sign: " 42 " gives 42, and "-1" gives -1, which the
        /// code setter then turns into null.
        /// </summary>
        private static int? ReadCode(XmlReader reader)
        {
            int value;
            return int.TryParse(reader.GetAttribute("Code"), NumberStyles.Integer, CultureInfo.InvariantCulture, out value)
                ? value
                : (int?)null;
        }

        /// <summary>
        /// Writes in the order ReadXml(XmlReader) expects. Each code goes to the helper with the
        /// attribute name "Code", the name that ReadCode and ReadNodeAttributeAsInt look for.
        /// Country and PostalCode are written without a code.
        /// </summary>
        public void WriteXml(XmlWriter writer)
        {
            XmlSerializerHelper.Write("Country", Country, writer);
            XmlSerializerHelper.Write("Area", Area, "Code", AreaCode, writer);
            XmlSerializerHelper.Write("District", District, "Code", DistrictCode, writer);
            XmlSerializerHelper.Write("Town", Town, "Code", TownCode, writer);
            XmlSerializerHelper.Write("Street", Street, "Code", StreetCode, writer);
            XmlSerializerHelper.Write("HomeNumber", HomeNumber, "Code", HomeNumberCode, writer);
            XmlSerializerHelper.Write("OfficeNumber", OfficeNumber, "Code", OfficeNumberCode, writer);
            XmlSerializerHelper.Write("PostalCode", PostalCode, writer);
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
            // The event is raised only when at least one handler is attached.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyname));
        }

        #endregion
    }
}
