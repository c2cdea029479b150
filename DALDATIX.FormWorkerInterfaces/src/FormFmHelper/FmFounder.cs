/*
 * Holds a name and an optional community city code, with DOM and streaming XML reads, a streaming
 * write and Clone. The code setter treats 0 and -1 as "no value" and stores null for them. Every
 * path that sets the code goes through that setter: the constructor, both readers and Clone. So a
 * stored code is either null or some other integer.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using DALDATIX.FormWorkerInterfaces.Helper.XmlHelper;

namespace DALDATIX.FormWorkerInterfaces.FormFmHelper
{
    public class FmFounder : IXmlSerializable, ICloneable
    {
        #region Constructors

        public FmFounder()
        {
        }

        public FmFounder(string name, int? memberCommunityCityCode)
        {
            Name = name;
            MemberCommunityCityCode = memberCommunityCityCode;
        }

        #endregion

        #region Fields

        /// <summary>
        /// Backing field, written only by the MemberCommunityCityCode setter.
        /// </summary>
        int? _memberCommunityCityCode;

        #endregion

        #region Properties

        public string Name { get; set; }

        public int? MemberCommunityCityCode
        {
            get { return _memberCommunityCityCode; }
            set
            {
                // Example: reading an element holding 0, or calling new FmFounder("x", -1), leaves
                // the code null.
                if (value == 0 || value == -1)
                {
                    _memberCommunityCityCode = null;
                    return;
                }
                // Skips only a redundant assignment; the result is the same either way.
                if (_memberCommunityCityCode != value)
                {
                    _memberCommunityCityCode = value;
                }
            }
        }

        #endregion

        #region Implements interface IXmlSerializable

        public XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(XmlNode node)
        {
            Name = XmlSerializerHelper.ReadNodeAsString(node, "Name");
            MemberCommunityCityCode = XmlSerializerHelper.ReadNodeAsInt(node, "MemberCommunityCityCode");

        }

        public void ReadXml(XmlReader reader)
        {
            reader.Read();

            Name = reader.IsStartElement("Name")
                                ? reader.ReadElementContentAsString()
                                : string.Empty;
            // The anonymous object's member name equals the element name that WriteXml passes to
            // the helper.
            MemberCommunityCityCode = XmlSerializerHelper.ReadAsInt(new { MemberCommunityCityCode }, reader);

            reader.ReadEndElement();
        }

        public void WriteXml(XmlWriter writer)
        {
            writer.WriteElementString("Name", Name);
            XmlSerializerHelper.Write("MemberCommunityCityCode", MemberCommunityCityCode, writer);
        }

        #endregion

        #region Implements interface ICloneable

        public object Clone()
        {
            // The stored value is never 0 or -1, so rerunning the setter in the constructor yields
            // an equal code.
            return new FmFounder(Name, MemberCommunityCityCode);
        }

        #endregion
    }
}
