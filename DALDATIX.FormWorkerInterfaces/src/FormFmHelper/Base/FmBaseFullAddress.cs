/*
 * Pairs two FmBaseAddress objects, one under URAddress and one under ACAddress, and serializes
 * them as those two wrapper elements while FmBaseAddress handles the inner fields. Both addresses
 * are created in the constructor and the setters ignore null, so the properties never return null
 * and ClearProperty and the ReadXml methods call into them without checks. Its public methods
 * other than GetSchema are virtual, so derived types can override them.
 */
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace DALDATIX.FormWorkerInterfaces.FormFmHelper.Base
{
    /// <summary>
    /// Базовый класс для описания полного адреса
    /// </summary>
    public class FmBaseFullAddress : IXmlSerializable
    {
        #region Fields

        /// <summary>
        /// Адрес постоянного проживания физического лица
        /// </summary>
        private FmBaseAddress _URInfoAddress;

        /// <summary>
        /// Адрес фактического проживания
        /// </summary>
        private FmBaseAddress _ACInfoAddress;

        #endregion

        public FmBaseFullAddress()
        {
            _URInfoAddress = new FmBaseAddress();
            _ACInfoAddress = new FmBaseAddress();
        }

        #region Properties

        /// <summary>
        /// Адрес регистрации
        /// </summary>
        public FmBaseAddress URInfoAddress
        {
            get { return _URInfoAddress; }
            set
            {
                // Null is ignored rather than stored, which keeps the address non-null.
                if (value != null && _URInfoAddress != value)
                {
                    _URInfoAddress = value;
                }
            }
        }

        /// <summary>
        /// Адрес проживания
        /// </summary>
        public FmBaseAddress ACInfoAddress
        {
            get { return _ACInfoAddress; }
            set
            {
                if (value != null && _ACInfoAddress != value)
                {
                    _ACInfoAddress = value;
                }
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Очищение свойств
        /// </summary>
        public virtual void ClearProperty()
        {
            URInfoAddress.ClearProperty();
            ACInfoAddress.ClearProperty();
        }

        #endregion

        #region IXmlSerializable Members

        public System.Xml.Schema.XmlSchema GetSchema()
        {
            return null;
        }

        public virtual void ReadXml(XmlNode node)
        {
            // The indexer returns the first child element with that name, or null. A missing
            // URAddress or ACAddress leaves that address as it was rather than clearing it.
            XmlNode URInfoAddressNode = node["URAddress"];
            if (URInfoAddressNode != null)
            {
                URInfoAddress.ReadXml(URInfoAddressNode);
            }

            XmlNode ACInfoAddressNode = node["ACAddress"];
            if (ACInfoAddressNode != null)
            {
                ACInfoAddress.ReadXml(ACInfoAddressNode);
            }
        }

        public virtual void ReadXml(XmlReader reader)
        {
            // Steps past the enclosing start tag onto the first child; URAddress must come before
            // ACAddress.
            reader.Read();
            if (reader.IsStartElement("URAddress") && !reader.IsEmptyElement)
            {
                this.URInfoAddress.ReadXml(reader);
                // FmBaseAddress.ReadXml(XmlReader) ends with ReadEndElement on its own element, so
                // this only consumes the URAddress closing tag if the reader is still on it.
                if ( reader.NodeType == XmlNodeType.EndElement && reader.Name == "URAddress")
                {
                    reader.ReadEndElement();
                }
            }
            else if (reader.IsStartElement("URAddress"))
            {
                // A self-closing URAddress element is stepped over, and the address keeps its
                // values.
                reader.Read();
            }

            // An empty ACAddress is not stepped over, and this method does not consume the
            // enclosing element's closing tag.
            if (reader.IsStartElement("ACAddress") && !reader.IsEmptyElement)
            {
                this.ACInfoAddress.ReadXml(reader);
                if (reader.NodeType == XmlNodeType.EndElement && reader.Name == "ACAddress")
                {
                    reader.ReadEndElement();
                }
            }
        }

        public virtual void WriteXml(XmlWriter writer)
        {
            // Each address gets its own wrapper element, because FmBaseAddress.WriteXml writes
            // only the inner fields.
            writer.WriteStartElement("URAddress");
            URInfoAddress.WriteXml(writer);
            writer.WriteEndElement();

            writer.WriteStartElement("ACAddress");
            ACInfoAddress.WriteXml(writer);
            writer.WriteEndElement();
        }

        #endregion
    }
}
