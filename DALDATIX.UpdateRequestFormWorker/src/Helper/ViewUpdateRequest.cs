/*
 * The "Root" XML body read by the view form: the update version, the release date as text, and the
 * modules as a "Using" array of "Use" items, each handled by ModuleUsing. The identifier and
 * Version follow the same pattern as UpdateRequestHelper, with a different fixed Guid.
 */
#region

using System;
using System.Collections.Generic;
using System.Xml.Schema;
using System.Xml.Serialization;

#endregion

namespace DALDATIX.UpdateRequestFormWorker.Helper
{
    [XmlRoot("Root")]
    public class ViewUpdateRequest
    {
        private Guid _requestguid;
        protected Guid _version = new Guid("692604B7-874D-4e0b-9FDC-0F04BE08AF76");

        public ViewUpdateRequest()
        {
            // Starts with an empty list, so ModuleUsing is non-null on a freshly constructed
            // instance.
            ModuleUsing = new List<ModuleUsing>();
        }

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

        public Guid Version
        {
            get { return _version; }
            set { }
        }

        public string UpdateVersion { get; set; }
        /// <summary>
        /// Kept as a string, so no date parsing happens during deserialization.
        /// </summary>
        public string ReleaseDate { get; set; }

        [XmlArrayItem("Use", typeof(ModuleUsing))]
        [XmlArray("Using")]
        public List<ModuleUsing> ModuleUsing { get; set; }
    }
}
