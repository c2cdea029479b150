/*
 * Contract for a document's whole life. It covers creation through the inherited Create, saving
 * and updating, loading by header or id, and transformation. It also covers parent and child
 * navigation, type and filter queries, validation and stage moves, plus raw SQL helpers.
 * Counter-report operations come from ICounterReportManager. Most query methods return their
 * problems through an out string next to the result list.
 */
using System.Collections.Generic;
using DALDATIX.DataManager.Common.Enums;
using DALDATIX.DataManager.Common.Exceptions;
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace DALDATIX.DataManager.Common.Interfaces.Managers
{
    public interface IDocumentManager : IDocumentBodyBuilder, ICounterReportManager
    {
        /// <summary>
        /// The overloads differ in what they record with the document: a signature status, header
        /// loading and validation details, or nothing extra.
        /// </summary>
        IDocument Save(IDocument document, SignatureValidateStatus status);
        IDocument Save(IDocument document, SignatureValidateStatus status, bool isLoadHeader, int validationStatus, string validationResult);
        IDocument Save(IDocument document);
        void Update(IDocument document);
        int PrepareSave();
        void CancelSave(IDocument document);
        void PrepareUpdate(IDocument document);
        void UpdateEx(IDocument document);
        /// <summary>
        /// Load takes an IDocumentInfo header, while LoadDocumentInfo below goes from a long id to
        /// that header.
        /// </summary>
        IDocument Load(IDocumentInfo documentInfo);
        List<IDocumentInfo> GetAll(out string error);

        List<IDocumentInfo> GetAll(DocumentStatus status, out string errors);
        

        IDocument TransformMessage(DocumentTransformType transformType, IDocumentInfo header);

        IDocument GetMessageByParent(IDocument parentDocument);
        /// <summary>
        /// This overload narrows the lookup to a single MessageType, such as Quittance1.
        /// </summary>
        IDocument GetMessageByParent(IDocument parentDocument, MessageType messageType);
        IDocument GetParentByMessage(IDocument document);

        IDocumentInfo LoadDocumentInfo(long id);
        List<ITicketInfo> GetTicketsInfo(IDocumentInfo documentInfo);
        List<ITreeChilds> GetChilds(IDocumentInfo documentInfo);
        /// <summary>
        /// Same child lookup as the overload above, keyed by a raw id instead of a header object.
        /// </summary>
        List<ITreeChilds> GetChilds(long documentID);
        List<IDocumentInfo> GetChildsByType(IDocumentInfo parentDocument, MessageType messageType, out string errors);
        
        List<IDocumentTypeInfo> GetDocumentTypes(ModuleRole role);
        List<IDocumentTypeInfo> GetRegistrationDocumentTypes(ModuleRole role);
        List<IDocumentTypeInfo> GetDocumentTypes(IFilterOptions filterOptions, ModuleRole role);
        List<IDocumentInfo> GetFilter(IFilterOptions filterOptions, out string errors);

        /// <summary>
        /// The documents of filterOptions.Status that match every condition set in filterOptions.
        /// </summary>
        List<IDocumentInfo> GetAplayedFilter(IFilterOptions filterOptions, out string errors);

        List<IDocumentInfo> GetFilterRegistration(IFilterOptions filterOptions, out string errors);
        List<IFilterSetting> GetFilterSettings();
        IFilterOptions CreateFilterOptions();

        /// <summary>
        /// Returns the verdict as a bool and explains it through two separate out strings.
        /// </summary>
        bool IsValidate(IDocumentInfo documentInfo, out string reason, out string SLKExplanation);

        void GetSendPermission(IDocumentInfo documentInfo);
        void SetNextStage(IDocument documentInfo);
        void SetPreviousStage(IDocument documentInfo);
        void SetIsEditable(IDocumentInfo documentInfo);

        /// <summary>
        /// Takes the SQL text as given and returns an untyped object; callers must cast the result.
        /// </summary>
        object ExecuteReader(string sqlOracleReques);
        List<object> ExecuteRowsReader(string cmd);

        /// <summary>
        /// The SQL text that was run comes back through sql, separate from the returned dictionary
        /// of values.
        /// </summary>
        Dictionary<string, object> ExecuteReaderInsert(out string sql, string tableName, Dictionary<string, string> valuesDict, List<string> keysOnInsert);
     
        void ExecuteSaveMessages();

        object GetTempMessNumb();
        object GetStoredProcedureValue(string procName, object value);
        void GetDynamicTemplate(IDocument document);
        /// <summary>
        /// Same signature as IErrorManager.GetError, so either can resolve an error code.
        /// </summary>
        IError GetError(int errorCode);
    }
}
