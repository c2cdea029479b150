/*
 * Validates the structure of FM1 XML messages by filling in the hooks of XmlStructureValidator.
 * The version GUID and the document identifier are read from fixed paths under /Root, a signature
 * is always required, and duplicates are checked by document GUID through the FM1 messages
 * service. Analytic type lookups go through a static cache of FM1 revisions keyed by version GUID,
 * which every instance shares and which fills on first use.
 */
using System;
using System.Collections.Generic;
using DALDATIX.Core.Common.DAL;
using DALDATIX.Core.Common.BL.Models;
using System.Xml.Linq;
using DALDATIX.Core.DAL;
using DALDATIX.Core.Utils;
using DALDATIX.Core.DAL.SLC;

namespace DALDATIX.Core.BL
{
    public class FM1StructureValidator : XmlStructureValidator
    {
        private readonly MessagesService _fm1messagesService;
        private readonly IFM1DirectoryService _fm1DirectoryService;

        public FM1StructureValidator(IFM1MessagesService messagesService, IFM1DirectoryService fm1DirectoryService, IErrorHandlerService errorHandlerService,
                                     RuleService ruleService, IDirectoryService directoryService, ITimeService timeService)
            : base(errorHandlerService, ruleService, directoryService, timeService)
        {
            // The interface is cast to the concrete MessagesService, so construction throws
            // InvalidCastException if another implementation is passed in.
            _fm1messagesService = (MessagesService)messagesService;
            _fm1DirectoryService = fm1DirectoryService;
        }

        protected override MessageVersion GetVersionFromXml(XDocument xml)
        {
            Guid? versionGuid = xml.GetNodeValue<Guid?>("/Root/Version");

            if (versionGuid == null)
                return null;

            return new MessageVersion
            {
                VersionGuid = versionGuid
            };
        }

        protected override MessageID GetMessageIDFromXml(XDocument xml)
        {
            string messageDocId = xml.GetNodeValue<string>("/Root/DocumentUniqueIdentifier");

            if (string.IsNullOrEmpty(messageDocId))
                return null;

            return new MessageID(messageDocId);
        }

        protected override bool SignatureVerificationRequires()
        {
            return true;
        }

        protected override bool MessageExists(Guid documentID)
        {
            return _fm1messagesService.MessageExists(documentID);
        }

        protected override bool MessageExists(long messageID)
        {
            // FM1 messages cannot be looked up by numeric ID; only the GUID overload of
            // MessageExists works.
            throw new NotSupportedException();
        }

        /// <summary>
        /// Static, so one cache serves every validator instance for the life of the process.
        /// </summary>
        static Dictionary<Guid, DALDATIX.Core.Common.BL.Models.FM1Revision> revisions = new Dictionary<Guid, DALDATIX.Core.Common.BL.Models.FM1Revision>();

        public static long GetAT(IFM1DirectoryService fm1DirectoryService, DirectoryDataCode dataCode, Guid? version)
        {
            if (version == null)
                return 0;

            DALDATIX.Core.Common.BL.Models.FM1Revision revision;

            // The first request for a version loads its revision from the directory service and
            // stores it. Later requests, from any instance, reuse the stored revision without
            // calling the service again.
            if (revisions.ContainsKey(version.Value))
            {
                revision = revisions[version.Value];
            }
            else
            {
                revision = fm1DirectoryService.GetFM1RevisionByGuid(version.Value);

                revisions.Add(version.Value, revision);
            }

            // The data code's numeric value is the directory key inside the revision. A revision
            // without that directory gives 0, as a null version does.
            Directory directory = revision.GetDirectory((long)dataCode);

            if (directory == null)
                return 0;

            return directory.AnalyticType;
        }

        protected override long GetAT(DirectoryDataCode dataCode, MessageVersion version)
        {
            // Connects the base class hook to the static lookup and passes this instance's
            // directory service for cache misses.
            return GetAT(this._fm1DirectoryService, dataCode, version.VersionGuid);
        }
    }
}
