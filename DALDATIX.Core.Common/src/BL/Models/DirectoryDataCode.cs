/*
 * Lists the directory kinds that IDirectoryService looks up by code, each member pinned to an
 * explicit number.
 */
namespace DALDATIX.Core.Common.BL.Models
{
    /// <summary>
    /// Values are explicit, unordered and not contiguous, and GetLatestDirectory and
    /// GetDirectoryUnionValues receive them as the directory code, so a member's number must stay
    /// fixed even if its name changes.
    /// </summary>
    public enum DirectoryDataCode
    {
        SfmCode = 1005,
        SourceType = 105,
        OpfCode = 1003,
        RegistrationRequestKind = 200,
        OperationStatus = 1010,
        DocumentType = 1009,
        CurrencyCode = 1018,
        SubmissionReason = 1011,
        CounterMeasure = 1016,
        SuspicionCriteria = 1012,
        TransactionType = 1004,
        OperationCodeType = 1017,
        Area = 3001,
        District = 3002,
        City = 3003,
        Village = 3004,
        PropertyType = 1055,
        OperationReason = 1015,
        SuspicionCode = 1008,
        ParticipantRole = 1013,
        ClientSFM = 1020,
        ParticipantKind = 1006,
        ParticipantType = 1007,
        Country = 1019,
        ClientSFMType = 10, //до перерегистрации
        ForeignPublicPerson = 1014,
        Offshore = 1071,
        MoneyTransferService = 1070,
        OKED = 1021,
        IdentityDocument = 100,
        GARRONODepartment = 2100,
        PositionTypes = 31003, //Тип должности (заявка на регистрацию)
        EmployeeTypes = 31005, //Тип сотрудника (заявка на регистрацию)
        ConcursReportsState = 1072 //Состояние отчетов (список документов)
    }
}
