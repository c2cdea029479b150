/*
 * Two enums name UI actions: Clicked identifies which button or command a form reports, and
 * DALDATIXFormType identifies which kind of form is meant. Both use implicit ordinal values, so
 * inserting a member shifts every later number.
 */
namespace DALDATIX.FormWorkerInterfaces.Enums
{
    public enum Clicked
    {
        Send,
        Cancel,
        Print,
        AddDocument,
        AddDocumentWihtOutUpdateForm,
        SaveDocument,
        PrepareAnswer,
        RejectDocumentFormShow,
        RejectDocumentSend,
        RequestDocumentInfoFormShow,
        RequestDocumentsShow,
        RequestDocumentsUpdate,
        Update,
        RequestDelete,
        RequestChange,
        ValidateDocument,
        StageNext,
        StagePrevious,
        DocumentAdjustment,
        DocumentCopy,
        ExportEias,
        SqlRunFormShow,
        BadSave,
        Exclude,
        TrainingUpdate,
        RoughCopySave,
        RejectByResponsible,
        SendToGarrono,
        Registration,
        RegistrationAccept,
        RegistrationReject,
        Apply,
        Close,
        ErrorStatus,
        GuideKatoList,
        GuideList,
        Ok,
        Others,
        RunScript,
        Save,
        SaveAndSend,
        SaveWithNew,
        SaveWithoutNew,
        SearchActionList,
        SfmDetail,
        StageFirst
    }
    public enum DALDATIXFormType
    {
        FormCBN,
        FormCBNKFM,
        FormTicket,
        FormAdditionalData,
        UponFormAdditionalData,
        FormTicket2,
        UpdateForm,
        UpdateInfoForm,
        TicketForm,
        SfmUpdateForm,
        /// <summary>
        /// The members above take 0 through 9 implicitly, so 10 is unused; this one is 11, and the
        /// members after it continue from 12 up to Information at 17.
        /// </summary>
        RegistrationForm = 11,
        AdminAddDocuments,
        Create,
        FM1,
        FM1UponRequestAnswer,
        FM1UponRequestCorrection,
        Information

    }
}
