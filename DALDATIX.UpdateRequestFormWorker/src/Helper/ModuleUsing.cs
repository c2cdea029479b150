/*
 * XML data classes for an update request. ModuleUsing reads and writes one module name as a "Use"
 * element. UpdateRequestHelper is serialized under a "Root" element with the requested version, a
 * document identifier that is created on first read, and a fixed version Guid.
 */
#region

using System;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

#endregion

namespace DALDATIX.UpdateRequestFormWorker.Helper
{
    public class ModuleUsing : IXmlSerializable
    {
        private string _moduleName;

        public string ModuleName
        {
            get { return _moduleName; }
            set { _moduleName = value; }
        }

        public XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(XmlReader reader)
        {
            // ReadElementString consumes the whole element and throws XmlException if the current
            // element is not named "Use".
            _moduleName = reader.ReadElementString("Use");
        }

        public void WriteXml(XmlWriter writer)
        {
            writer.WriteElementString("Use", ModuleName);
        }
    }

    [XmlRoot("Root")]
    public class UpdateRequestHelper
    {
        private Guid _requestguid;
        public string RequestedVersion { get; set; }

        /// <summary>
        /// The first read of an empty value creates a new Guid and keeps it, so later reads return
        /// the same value. Setting Guid.Empty makes the next read generate a fresh one.
        /// </summary>
        public Guid DocumentUniqueIdentifier
        {
            get
            {
                if (_requestguid == Guid.Empty)
                    _requestguid = Guid.NewGuid();
                return _requestguid;
            }
            set
            {
                if (value != _requestguid)
                    _requestguid = value;
            }
        }

        /// <summary>
        /// The empty setter keeps the property read/write, which XmlSerializer needs to include it,
        /// and discards any incoming value, so the getter always returns _version.
        /// </summary>
        public Guid Version
        {
            get { return _version; }
            set { }
        }


        protected Guid _version = new Guid("87E8772E-1B34-4929-AAD1-398D349FD054");

        public UpdateRequestHelper()
        {
        }
    }
}
