/*
 * Validates the structure of registration request XML. It reads the version GUID and the document
 * identifier from /Root, always requires a signature, and checks for duplicates by document GUID
 * through the registration request service. Analytic types come from a fixed table that knows only
 * one version.
 */
using System;
using DALDATIX.Core.Common.DAL;
using DALDATIX.Core.Common.BL.Models;
using System.Xml.Linq;
using DALDATIX.Core.Utils;
using DALDATIX.Core.DAL.SLC;

namespace DALDATIX.Core.BL
{
    public class RegistrationRequestXmlStructureValidator : XmlStructureValidator
    {
        private readonly IRegistrationRequestService _registrationRequestService;

        public RegistrationRequestXmlStructureValidator(IRegistrationRequestService registrationRequestService, IErrorHandlerService errorHandlerService, 
            RuleService ruleService, IDirectoryService directoryService, ITimeService timeService)
            : base(errorHandlerService, ruleService, directoryService, timeService)
        {
            _registrationRequestService = registrationRequestService;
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
            return _registrationRequestService.MessageExists(documentID);
        }

        /// <summary>
        /// Registration requests cannot be looked up by numeric ID; only the GUID overload works.
        /// </summary>
        protected override bool MessageExists(long messageID)
        {
            throw new NotSupportedException();
        }

        readonly static Guid guidV1 = new Guid("C5ACEF29-0D1D-4B2B-A11F-58BC2C45BD54");

        public static long GetAT(DirectoryDataCode dataCode, Guid version)
        {
            // Any version other than guidV1 throws NotSupportedException before the data code is
            // even looked at.
            if (version != guidV1)
                throw new NotSupportedException();
                        
            // Within the known version only two codes map to analytic types. Every other code
            // returns 0, the same value FM1StructureValidator.GetAT returns when no directory is
            // found.
            switch (dataCode)
            {
                case DirectoryDataCode.EmployeeTypes:
                    return 31005; //B2GRM - ключ "(м31005) Тип сотрудника" "Заявка на регистрацию" - "5 Тип сотрудника" 

                case DirectoryDataCode.PositionTypes:
                    return 31003; //B2GRM - ключ "(м31003) Тип должности" "Заявка на регистрацию" - "3 Тип должности"

                default:
                    return 0;
            }
        }

        protected override long GetAT(DirectoryDataCode dataCode, MessageVersion version)
        {
            // .Value throws InvalidOperationException when the version has no GUID, so here a null
            // version is not turned into 0 as it is in the FM1 validator.
            return GetAT(dataCode, version.VersionGuid.Value);
        }

    }
}
