/*
 * Wraps two addresses, one under a URAddress element and one under ACAddress, and hands reading,
 * writing and clearing to each. Both are created in the constructor and the setters ignore null,
 * so the properties never return null. Writing always emits both elements, URAddress first, and
 * the XmlReader path expects them in that order.
 */
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;

namespace DALDATIX.FormWorkerInterfaces.FormFmHelper.Base
{
    /// <summary>
    /// Адреса
    /// </summary>
    public class FmBaseFullAddressV3 : IXmlSerializable
    {
        private FmBaseAddressV3 _URInfoAddress;
        private FmBaseAddressV3 _ACInfoAddress;

        public FmBaseFullAddressV3()
        {
            _URInfoAddress = new FmBaseAddressV3();
            _ACInfoAddress = new FmBaseAddressV3();
        }

        public FmBaseAddressV3 URInfoAddress
        {
            get { return _URInfoAddress; }

            set
            {
                // Assigning null is silently ignored and the current address object stays in
                // place.
                if (value != null)
                {
                    // адрес юридичаского лица
                    if (_URInfoAddress != value)
                    {
                        _URInfoAddress = value;
                    }
                }
            }
        }

        public FmBaseAddressV3 ACInfoAddress
        {
            get { return _ACInfoAddress; }

            set
            {
                if (value != null)
                {
                    // адрес клиента
                    if (_ACInfoAddress != value)
                    {
                        _ACInfoAddress = value;
                    }
                }
            }
        }

        /// <summary>
        /// Clears both addresses in place rather than replacing the objects, so outside references
        /// to them stay attached.
        /// </summary>
        public virtual void ClearProperty()
        {
            URInfoAddress.ClearProperty();
            ACInfoAddress.ClearProperty();
        }

        /// <summary>
        /// Описать схему класса
        /// </summary>
        /// <returns>Схема класса</returns>
        public XmlSchema GetSchema()
        {
            return null;
        }

        /// <summary>
        /// Прочитать тег ХМЛ  
        /// </summary>
        /// <param name="node">Тег ХМЛ</param>
        public virtual void ReadXml(XmlNode node)
        {
            // A missing child element leaves that address unchanged; the indexer returns the first
            // child element with that name.
            var URAddress = node["URAddress"];
            if (URAddress != null)
            {
                URInfoAddress.ReadXml(URAddress);
            }

            var ACAddress = node["ACAddress"];
            if (ACAddress != null)
            {
                ACInfoAddress.ReadXml(ACAddress);
            }
        }

        /// <summary>
        /// Прочитать ХМЛ
        /// </summary>
        /// <param name="reader">ХМЛ</param>
        public virtual void ReadXml(XmlReader reader)
        {
            // Steps off the wrapper's start tag onto its first child.
            reader.Read();

            if (reader.IsStartElement("URAddress") && !reader.IsEmptyElement)
            {
                URInfoAddress.ReadXml(reader);

                // The address reader may or may not consume its own end tag; this check closes
                // URAddress only when that tag is still pending.
                if (reader.NodeType == XmlNodeType.EndElement && reader.Name == "URAddress")
                {
                    reader.ReadEndElement();
                }
            }
            else if (reader.IsStartElement("URAddress"))
            {
                // An empty URAddress element has no end tag, so one Read steps over it and leaves
                // the address unchanged.
                reader.Read();
            }

            if (reader.IsStartElement("ACAddress") && !reader.IsEmptyElement)
            {
                ACInfoAddress.ReadXml(reader);

                if (reader.NodeType == XmlNodeType.EndElement && reader.Name == "ACAddress")
                {
                    reader.ReadEndElement();
                }
            }
        }

        /// <summary>
        /// Записать ХМЛ
        /// </summary>
        /// <param name="writer">Содержит данные класса</param>
        public virtual void WriteXml(XmlWriter writer)
        {
            // Both wrappers are written even when an address is empty, keeping the layout the
            // reader expects.
            writer.WriteStartElement("URAddress");
            URInfoAddress.WriteXml(writer);
            writer.WriteEndElement();
            writer.WriteStartElement("ACAddress");
            ACInfoAddress.WriteXml(writer);
            writer.WriteEndElement();
        }
    }
}
