/*
 * Gives each kind of static directory a fixed integer code, so a stored or passed number maps back
 * to a member. The codes are grouped by their leading digit, with base entries in the 1xxxx range.
 */
namespace DALDATIX.DataManager.Common.Enums
{
    /// <summary>
    /// Versioned entries differ in the leading digits, for example 11004 and 21004. DocumentType
    /// equals ReportsTypes (11009), so a switch cannot list both.
    /// </summary>
    public enum StaticDirectoryType
    {
        /// <summary>
        /// Unknown is 0, so an uninitialised value reads as Unknown and matches no directory.
        /// </summary>
        Unknown = 0,

        ClientTypes = 10010,
        Residence = 10011,

        IdentificationDocumentTypes = 10100, // deleted
        IdentificationDocumentTypesV2 = 20100,
        DocumentsCitizenship = 10101,

        TransactionsTypes = 11004, // deleted
        TransactionsTypesV2 = 21004,

        OrganizationsTypes = 11005,//deleted
        /// <summary>
        /// This V2 code starts with 3, not 2, the same leading digit as OrganisationFormTypes
        /// (31003).
        /// </summary>
        OrganizationsTypesV2 = 31005,
        
        ParticipantsTypes = 11006, // deleted
        ParticipantsTypesV2 = 21006,
        /// <summary>
        /// V4 codes start with 4. Only ParticipantsTypes, SubmissionsBasises, SuspicionsCriterians
        /// and PartyTypeOperations have one.
        /// </summary>
        ParticipantsTypesV4 = 41006,

        IdentificationCriteria = 11008, // deleted
        IdentificationCriteriaV2 = 21008,

        ReportsTypes = 11009, // deleted
        ReportsTypesV2 = 21009,

        OperationStatuses = 11010, // deleted
        OperationStatusesV2 = 21010,

        SubmissionsBasises = 11011, // deleted
        SubmissionsBasisesV2 = 21011,
        SubmissionsBasisesV4 = 41011,
        
        SuspicionsCriterians = 11012, // deleted
        SuspicionsCriteriansV2 = 21012,
        SuspicionsCriteriansV4 = 41012,

        PartyTypeOperations = 11013, // deleted
        PartyTypeOperationsV2 = 21013,
        PartyTypeOperationsV4 = 41013,
        
        OfficialPersons = 11014,
        OfficialPersonsV2 = 21014,

        OperationCodeType = 11017, // deleted
        OperationCodeTypeV2 = 21017,
        MemberCommunitySityCode = 11019, // deleted
        MemberCommunitySityCodeV2 = 21019,
        /// <summary>
        /// Declaration order is not numeric order here. The assigned values set the codes, so
        /// moving lines changes nothing.
        /// </summary>
        CurrencyCode = 11018, // deleted
        CurrencyCodeV2 = 21018,
        DocumentOperationName = 11015,
        RegistryType = 11016,


        #region SFM specific

        TaskKind = 10001,
        BindingSourceType = 10002,
        IntervalType = 10003,
        DBFieldsType = 10004,

        EncodingType = 10005,

        ValidateType = 12001,

        /// <summary>
        /// 21020 is in the V2 range although the name has no V2 suffix.
        /// </summary>
        ClientEntiteMonitoring = 21020,

        BankKz = 13000,
        RegionKz = 13001,
        AreaKz = 13002,
        DepartmentCodes = 12100,
        /// <summary>
        /// This value is far outside the other code ranges.
        /// </summary>
        SfmType = 90001005,
        SourceType = 10105,
        EmailYesNo = 10107,
        /// <summary>
        /// Because the value is shared, Enum.ToString on 11009 may return either this name or
        /// ReportsTypes.
        /// </summary>
        DocumentType = 11009,
        DocumentTypeV2 = 10200,
        OrganisationFormTypes = 31003,
        DocType = 10201,
        FounderType = 10202,
        MessageStates = 10203,
        Messreason = 10204,
        Organisation = 10205,
        TerritorialCodesTreeRegion = 10206
        #endregion SFM specific


    }
}
