/*
 * Describes one founder by a name, three personal-name parts, a founder type, a legal-form number
 * and a municipal code, and copies it or converts it to and from XML. The constructor, both
 * ReadXml methods and Clone all assign through the properties. On every path in, the sentinels 0
 * and -1 become null; for the municipal code they are matched as text. ReadXml(XmlReader) and
 * WriteXml share one fixed element order, while ReadXml(XmlNode) looks elements up by name.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using DALDATIX.FormWorkerInterfaces.Helper.XmlHelper;

namespace DALDATIX.FormWorkerInterfaces.FormFmHelper
{
    /// <summary>
    /// Класс для описания учредителей основного документа
    /// </summary>
    public class FmFounderV3 : IXmlSerializable, ICloneable
    {
        #region Fields

        /// <summary>
        /// Код муницпального образования
        /// </summary>
        private string _memberCommunityCityCode;

        private int?   _founderType;
        private int?   _founderOPF;

        #endregion

        public FmFounderV3()
        {
        }

        public FmFounderV3(
            string name,
            string memberCommunityCityCode,
            int?   founderType, 
            int?   founderOPF,
            string firstName,
            string secondName,
            string middleName)
        {
            // Assigning through the properties applies the sentinel rules, so passing founderType
            // 0 leaves FounderType null.
            Name                    = name;
            MemberCommunityCityCode = memberCommunityCityCode;
            FounderType             = founderType;
            FirstName               = firstName;
            SecondName              = secondName;
            MiddleName              = middleName;
            FounderOPF              = founderOPF;
        }

        #region Свойства

        /// <summary>
        /// Наименование
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// Фамилия
        /// </summary>
        public string FirstName { get; set; }
        /// <summary>
        /// Имя (обязательно не пустое если Тип учредителя = 1)
        /// </summary>
        public string SecondName { get; set; }
        /// <summary>
        /// Отчество
        /// </summary>
        public string MiddleName { get; set; }
        /// <summary>
        /// Код муницпального образования
        /// </summary>
        public string MemberCommunityCityCode 
        {
            get { return _memberCommunityCityCode; }
            set
            {
                // The text "0" or "-1" is stored as null, and any other value, including "", is
                // kept. No change notification is raised, since the class has no PropertyChanged
                // event.
                if (value == "0" || value == "-1")
                {
                    _memberCommunityCityCode = null;

                    return;
                }

                if (_memberCommunityCityCode != value)
                {
                    _memberCommunityCityCode = value;
                }
            }
        }
        /// <summary>
        /// Тип учередителя 
        /// 0 - юр лицо
        /// 1 - физ лицо
        /// </summary>
        public int? FounderType
        {
            get { return _founderType; }
            set
            {
                // Both 0 and -1 are stored as null, so assigning 0 leaves FounderType null, while
                // 1 is kept as 1.
                if (value == 0 || value == -1)
                {
                    _founderType = null;
                    return;
                }

                if (_founderType != value)
                {
                    _founderType = value;
                }
            }
        }
        /// <summary>
        /// Организационно-правовая форма учредителя
        /// </summary>
        public int? FounderOPF
        {
            get { return _founderOPF; }
            set
            {
                // Same rule as FounderType: 0 and -1 become null, and any other value is stored.
                if (value == 0 || value == -1)
                {
                    _founderOPF = null;
                    return;
                }

                if (_founderOPF != value)
                {
                    _founderOPF = value;
                }
            }
        }

        #endregion

        #region IXmlSerializable Members

        public System.Xml.Schema.XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(XmlNode node)
        {
            // Lookup is by name, so it does not matter that the order differs from WriteXml.
            Name                    = XmlSerializerHelper.ReadNodeAsString(node, "Name");
            MemberCommunityCityCode = XmlSerializerHelper.ReadNodeAsString(node, "MemberCommunityCityCode");
            FounderOPF              = XmlSerializerHelper.ReadNodeAsInt(node, "FounderOPF");
            FounderType             = XmlSerializerHelper.ReadNodeAsInt(node, "FounderType");
            FirstName               = XmlSerializerHelper.ReadNodeAsString(node, "FirstName");
            SecondName              = XmlSerializerHelper.ReadNodeAsString(node, "SecondName");
            MiddleName              = XmlSerializerHelper.ReadNodeAsString(node, "MiddleName");
        }

        public void ReadXml(XmlReader reader)
        {
            // Moves straight into the children without checking for an empty element. The elements
            // must then come as FounderType, FounderOPF, Name, FirstName, SecondName, MiddleName,
            // MemberCommunityCityCode; a missing one leaves its text as string.Empty and the
            // reader in place.
            reader.Read();

            FounderType             = XmlSerializerHelper.ReadAsInt(new { FounderType }, reader);
            FounderOPF              = XmlSerializerHelper.ReadAsInt(new { FounderOPF }, reader);

            Name                    = reader.IsStartElement("Name")                    ? reader.ReadElementContentAsString() : string.Empty;
            FirstName               = reader.IsStartElement("FirstName")               ? reader.ReadElementContentAsString() : string.Empty;
            SecondName              = reader.IsStartElement("SecondName")              ? reader.ReadElementContentAsString() : string.Empty;
            MiddleName              = reader.IsStartElement("MiddleName")              ? reader.ReadElementContentAsString() : string.Empty;
            MemberCommunityCityCode = reader.IsStartElement("MemberCommunityCityCode") ? reader.ReadElementContentAsString() : string.Empty;

            // Consumes this founder's closing tag. An unread child left before it makes
            // ReadEndElement throw an XmlException.
            reader.ReadEndElement();
        }

        public void WriteXml(XmlWriter writer)
        {
            // The order here must match ReadXml(XmlReader). Name and the three personal-name
            // fields use WriteElementString, so a null value is written as an empty element and
            // reads back as string.Empty.
            XmlSerializerHelper.Write("FounderType", FounderType, writer);
            XmlSerializerHelper.Write("FounderOPF", FounderOPF, writer);

            writer.WriteElementString ("Name",                    Name);
            writer.WriteElementString ("FirstName",               FirstName);
            writer.WriteElementString ("SecondName",              SecondName);
            writer.WriteElementString ("MiddleName",              MiddleName);
            XmlSerializerHelper.Write ("MemberCommunityCityCode", MemberCommunityCityCode, writer);

        }

        /// <summary>
        /// Создаёт копию текущего обьекта
        /// </summary>
        /// <returns>Copu of this</returns>
        public object Clone()
        {
            // Builds the copy through the constructor, so the stored values pass the setters
            // again. Because the fields never hold 0 or -1, the copy ends equal to the source. The
            // strings are shared by reference, and since .NET strings are immutable, assigning a
            // new Name to the copy does not touch the original.
            return new FmFounderV3(Name, MemberCommunityCityCode, FounderType, FounderOPF,
                FirstName,  SecondName, MiddleName);
        }

        #endregion
    }
}
