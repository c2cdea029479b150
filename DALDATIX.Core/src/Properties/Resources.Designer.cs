namespace DALDATIX.Core.Properties {
    using System;
    
    
    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк и т.д.
    /// </summary>
    // Этот класс создан автоматически классом StronglyTypedResourceBuilder
    // с помощью такого средства, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл .ResX и снова запустите ResGen
    // с параметром /str или перестройте свой проект VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification="Предотвращение создания экземпляра доступного свойства.")]
        internal Resources() {
        }

        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("DALDATIX.Core.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        /// <summary>
        ///   Переопределяет свойство CurrentUICulture текущего потока для всех
        ///   обращений к ресурсу с помощью этого класса ресурса со строгой типизацией.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static string AdditionalInfoRequestReceipt_AcceptanceDateTime {
            get {
                return ResourceManager.GetString("AdditionalInfoRequestReceipt.AcceptanceDateTime", resourceCulture);
            }
        }

        internal static string AdditionalInfoRequestReceipt_RejectDateTime {
            get {
                return ResourceManager.GetString("AdditionalInfoRequestReceipt.RejectDateTime", resourceCulture);
            }
        }

        internal static string AssignValueRuleControl_CreateFormTitle {
            get {
                return ResourceManager.GetString("AssignValueRuleControl.CreateFormTitle", resourceCulture);
            }
        }

        internal static string AssignValueRuleControl_EditFormTitle {
            get {
                return ResourceManager.GetString("AssignValueRuleControl.EditFormTitle", resourceCulture);
            }
        }

        internal static string AssignValueRuleControl_ErrorTemplate {
            get {
                return ResourceManager.GetString("AssignValueRuleControl.ErrorTemplate", resourceCulture);
            }
        }

        internal static string AssignValueRuleControl_ErrorTemplateKz {
            get {
                return ResourceManager.GetString("AssignValueRuleControl.ErrorTemplateKz", resourceCulture);
            }
        }

        internal static string AssignValueRuleControl_Predicate {
            get {
                return ResourceManager.GetString("AssignValueRuleControl.Predicate", resourceCulture);
            }
        }

        internal static string AssignValueRuleControl_Sample {
            get {
                return ResourceManager.GetString("AssignValueRuleControl.Sample", resourceCulture);
            }
        }

        internal static string BooleanValueRuleControl_CreateFormTitle {
            get {
                return ResourceManager.GetString("BooleanValueRuleControl.CreateFormTitle", resourceCulture);
            }
        }

        internal static string BooleanValueRuleControl_EditFormTitle {
            get {
                return ResourceManager.GetString("BooleanValueRuleControl.EditFormTitle", resourceCulture);
            }
        }

        internal static string BooleanValueRuleControl_ErrorTemplate {
            get {
                return ResourceManager.GetString("BooleanValueRuleControl.ErrorTemplate", resourceCulture);
            }
        }

        internal static string BooleanValueRuleControl_ErrorTemplateKz {
            get {
                return ResourceManager.GetString("BooleanValueRuleControl.ErrorTemplateKz", resourceCulture);
            }
        }

        internal static string BooleanValueRuleControl_Expression {
            get {
                return ResourceManager.GetString("BooleanValueRuleControl.Expression", resourceCulture);
            }
        }

        internal static string BusyIndicator_Loading {
            get {
                return ResourceManager.GetString("BusyIndicator.Loading", resourceCulture);
            }
        }

        internal static string Cancel {
            get {
                return ResourceManager.GetString("Cancel", resourceCulture);
            }
        }

        internal static string CheckCustomFunctions_InvalidMainCode {
            get {
                return ResourceManager.GetString("CheckCustomFunctions.InvalidMainCode", resourceCulture);
            }
        }

        internal static string CheckCustomFunctions_InvalidTaxCode {
            get {
                return ResourceManager.GetString("CheckCustomFunctions.InvalidTaxCode", resourceCulture);
            }
        }

        internal static string CheckCustomFunctions_NotANumber {
            get {
                return ResourceManager.GetString("CheckCustomFunctions.NotANumber", resourceCulture);
            }
        }

        internal static string CheckCustomFunctions_NotFound {
            get {
                return ResourceManager.GetString("CheckCustomFunctions.NotFound", resourceCulture);
            }
        }

        internal static string CheckUpdatesControl_BrowseFolderPath_Text {
            get {
                return ResourceManager.GetString("CheckUpdatesControl.BrowseFolderPath.Text", resourceCulture);
            }
        }

        internal static string CheckUpdatesControl_BrowseFolderPathButton_Text {
            get {
                return ResourceManager.GetString("CheckUpdatesControl.BrowseFolderPathButton.Text", resourceCulture);
            }
        }

        internal static string CheckUpdatesControl_CreateUpdatesForBIS_EndFormat {
            get {
                return ResourceManager.GetString("CheckUpdatesControl.CreateUpdatesForBIS.EndFormat", resourceCulture);
            }
        }

        internal static string CheckUpdatesControl_CreateUpdatesForBIS_ErrorFormat {
            get {
                return ResourceManager.GetString("CheckUpdatesControl.CreateUpdatesForBIS.ErrorFormat", resourceCulture);
            }
        }

        internal static string CheckUpdatesControl_CreateUpdatesForBIS_FileExistsError {
            get {
                return ResourceManager.GetString("CheckUpdatesControl.CreateUpdatesForBIS.FileExistsError", resourceCulture);
            }
        }

        internal static string CheckUpdatesControl_CreateUpdatesForBIS_OverflowErrorFormat {
            get {
                return ResourceManager.GetString("CheckUpdatesControl.CreateUpdatesForBIS.OverflowErrorFormat", resourceCulture);
            }
        }

        internal static string CheckUpdatesControl_CreateUpdatesForBIS_Start {
            get {
                return ResourceManager.GetString("CheckUpdatesControl.CreateUpdatesForBIS.Start", resourceCulture);
            }
        }

        internal static string CheckUpdatesControl_CreateUpdatesForBISButton_Text {
            get {
                return ResourceManager.GetString("CheckUpdatesControl.CreateUpdatesForBISButton.Text", resourceCulture);
            }
        }

        internal static string CheckUpdatesControl_CreateUpdatesForSFM_EndFormat {
            get {
                return ResourceManager.GetString("CheckUpdatesControl.CreateUpdatesForSFM.EndFormat", resourceCulture);
            }
        }

        internal static string CheckUpdatesControl_CreateUpdatesForSFM_ErrorFormat {
            get {
                return ResourceManager.GetString("CheckUpdatesControl.CreateUpdatesForSFM.ErrorFormat", resourceCulture);
            }
        }

        internal static string CheckUpdatesControl_CreateUpdatesForSFM_FileExistsError {
            get {
                return ResourceManager.GetString("CheckUpdatesControl.CreateUpdatesForSFM.FileExistsError", resourceCulture);
            }
        }

        internal static string CheckUpdatesControl_CreateUpdatesForSFM_OverflowErrorFormat {
            get {
                return ResourceManager.GetString("CheckUpdatesControl.CreateUpdatesForSFM.OverflowErrorFormat", resourceCulture);
            }
        }

        internal static string CheckUpdatesControl_CreateUpdatesForSFM_Start {
            get {
                return ResourceManager.GetString("CheckUpdatesControl.CreateUpdatesForSFM.Start", resourceCulture);
            }
        }

        internal static string CheckUpdatesControl_CreateUpdatesForSFMButton_Text {
            get {
                return ResourceManager.GetString("CheckUpdatesControl.CreateUpdatesForSFMButton.Text", resourceCulture);
            }
        }

        internal static string CheckUpdatesControl_ShowBrowseDialog_Select {
            get {
                return ResourceManager.GetString("CheckUpdatesControl.ShowBrowseDialog.Select", resourceCulture);
            }
        }

        internal static string CheckUpdatesControl_SyncNSIFromEIAS_ACRowCountFormat {
            get {
                return ResourceManager.GetString("CheckUpdatesControl.SyncNSIFromEIAS.ACRowCountFormat", resourceCulture);
            }
        }

        internal static string CheckUpdatesControl_SyncNSIFromEIAS_ATRowCountFormat {
            get {
                return ResourceManager.GetString("CheckUpdatesControl.SyncNSIFromEIAS.ATRowCountFormat", resourceCulture);
            }
        }

        internal static string CheckUpdatesControl_SyncNSIFromEIAS_EndFormat {
            get {
                return ResourceManager.GetString("CheckUpdatesControl.SyncNSIFromEIAS.EndFormat", resourceCulture);
            }
        }

        internal static string CheckUpdatesControl_SyncNSIFromEIAS_ErrorFormat {
            get {
                return ResourceManager.GetString("CheckUpdatesControl.SyncNSIFromEIAS.ErrorFormat", resourceCulture);
            }
        }

        internal static string CheckUpdatesControl_SyncNSIFromEIAS_Fm1RowCountFormat {
            get {
                return ResourceManager.GetString("CheckUpdatesControl.SyncNSIFromEIAS.Fm1RowCountFormat", resourceCulture);
            }
        }

        internal static string CheckUpdatesControl_SyncNSIFromEIAS_Start {
            get {
                return ResourceManager.GetString("CheckUpdatesControl.SyncNSIFromEIAS.Start", resourceCulture);
            }
        }

        internal static string CheckUpdatesControl_SyncNSIFromEIASButton_Text {
            get {
                return ResourceManager.GetString("CheckUpdatesControl.SyncNSIFromEIASButton.Text", resourceCulture);
            }
        }

        internal static string CheckUpdatesControl_SyncWebSFMFromGARRONO_EndFormat {
            get {
                return ResourceManager.GetString("CheckUpdatesControl.SyncWebSFMFromGARRONO.EndFormat", resourceCulture);
            }
        }

        internal static string CheckUpdatesControl_SyncWebSFMFromGARRONO_ErrorFormat {
            get {
                return ResourceManager.GetString("CheckUpdatesControl.SyncWebSFMFromGARRONO.ErrorFormat", resourceCulture);
            }
        }

        internal static string CheckUpdatesControl_SyncWebSFMFromGARRONO_SLCRowCountFormat {
            get {
                return ResourceManager.GetString("CheckUpdatesControl.SyncWebSFMFromGARRONO.SLCRowCountFormat", resourceCulture);
            }
        }

        internal static string CheckUpdatesControl_SyncWebSFMFromGARRONO_Start {
            get {
                return ResourceManager.GetString("CheckUpdatesControl.SyncWebSFMFromGARRONO.Start", resourceCulture);
            }
        }

        internal static string CheckUpdatesControl_SyncWebSFMFromGARRONO_XsdRowCountFormat {
            get {
                return ResourceManager.GetString("CheckUpdatesControl.SyncWebSFMFromGARRONO.XsdRowCountFormat", resourceCulture);
            }
        }

        internal static string CheckUpdatesControl_SyncWebSFMFromGARRONOButton_Text {
            get {
                return ResourceManager.GetString("CheckUpdatesControl.SyncWebSFMFromGARRONOButton.Text", resourceCulture);
            }
        }

        internal static string CloseWindow {
            get {
                return ResourceManager.GetString("CloseWindow", resourceCulture);
            }
        }

        internal static string ColumnTitle_Content {
            get {
                return ResourceManager.GetString("ColumnTitle.Content", resourceCulture);
            }
        }

        internal static string ColumnTitle_Name {
            get {
                return ResourceManager.GetString("ColumnTitle.Name", resourceCulture);
            }
        }

        internal static string CompareValueRuleControl_CreateFormTitle {
            get {
                return ResourceManager.GetString("CompareValueRuleControl.CreateFormTitle", resourceCulture);
            }
        }

        internal static string CompareValueRuleControl_EditFormTitle {
            get {
                return ResourceManager.GetString("CompareValueRuleControl.EditFormTitle", resourceCulture);
            }
        }

        internal static string CompareValueRuleControl_ErrorTemplate {
            get {
                return ResourceManager.GetString("CompareValueRuleControl.ErrorTemplate", resourceCulture);
            }
        }

        internal static string CompareValueRuleControl_ErrorTemplateKz {
            get {
                return ResourceManager.GetString("CompareValueRuleControl.ErrorTemplateKz", resourceCulture);
            }
        }

        internal static string CompareValueRuleControl_Predicate {
            get {
                return ResourceManager.GetString("CompareValueRuleControl.Predicate", resourceCulture);
            }
        }

        internal static string CompareValueRuleControl_Sample {
            get {
                return ResourceManager.GetString("CompareValueRuleControl.Sample", resourceCulture);
            }
        }

        internal static string DataFormat_BIK {
            get {
                return ResourceManager.GetString("DataFormat.BIK", resourceCulture);
            }
        }

        internal static string DataFormat_BIN {
            get {
                return ResourceManager.GetString("DataFormat.BIN", resourceCulture);
            }
        }

        internal static string DataFormat_DATE {
            get {
                return ResourceManager.GetString("DataFormat.DATE", resourceCulture);
            }
        }

        internal static string DataFormat_DATETIME {
            get {
                return ResourceManager.GetString("DataFormat.DATETIME", resourceCulture);
            }
        }

        internal static string DataFormat_DIGITS {
            get {
                return ResourceManager.GetString("DataFormat.DIGITS", resourceCulture);
            }
        }

        internal static string DataFormat_EMAIL {
            get {
                return ResourceManager.GetString("DataFormat.EMAIL", resourceCulture);
            }
        }

        internal static string DataFormat_GUID {
            get {
                return ResourceManager.GetString("DataFormat.GUID", resourceCulture);
            }
        }

        internal static string DataFormat_IIN {
            get {
                return ResourceManager.GetString("DataFormat.IIN", resourceCulture);
            }
        }

        internal static string DataFormat_INTEGER {
            get {
                return ResourceManager.GetString("DataFormat.INTEGER", resourceCulture);
            }
        }

        internal static string DataFormat_MONEY {
            get {
                return ResourceManager.GetString("DataFormat.MONEY", resourceCulture);
            }
        }

        internal static string DataFormat_PERSON_NAME {
            get {
                return ResourceManager.GetString("DataFormat.PERSON_NAME", resourceCulture);
            }
        }

        internal static string DataFormat_PHONE {
            get {
                return ResourceManager.GetString("DataFormat.PHONE", resourceCulture);
            }
        }

        internal static string DataFormat_RNN {
            get {
                return ResourceManager.GetString("DataFormat.RNN", resourceCulture);
            }
        }

        internal static string DataFormat_SFM_ID {
            get {
                return ResourceManager.GetString("DataFormat.SFM_ID", resourceCulture);
            }
        }

        internal static string DataFormat_UI {
            get {
                return ResourceManager.GetString("DataFormat.UI", resourceCulture);
            }
        }

        internal static string DataFormatRuleControl_CreateFormTitle {
            get {
                return ResourceManager.GetString("DataFormatRuleControl.CreateFormTitle", resourceCulture);
            }
        }

        internal static string DataFormatRuleControl_DataFormat {
            get {
                return ResourceManager.GetString("DataFormatRuleControl.DataFormat", resourceCulture);
            }
        }

        internal static string DataFormatRuleControl_EditFormTitle {
            get {
                return ResourceManager.GetString("DataFormatRuleControl.EditFormTitle", resourceCulture);
            }
        }

        internal static string DataFormatRuleControl_ErrorTemplate {
            get {
                return ResourceManager.GetString("DataFormatRuleControl.ErrorTemplate", resourceCulture);
            }
        }

        internal static string DataFormatRuleControl_ErrorTemplateKz {
            get {
                return ResourceManager.GetString("DataFormatRuleControl.ErrorTemplateKz", resourceCulture);
            }
        }

        internal static string DataFormatRuleControl_Field_DataType {
            get {
                return ResourceManager.GetString("DataFormatRuleControl.Field.DataType", resourceCulture);
            }
        }

        internal static string DataFormatRuleControl_Length {
            get {
                return ResourceManager.GetString("DataFormatRuleControl.Length", resourceCulture);
            }
        }

        internal static string DataFormatRuleControl_LengthErrorTemplate {
            get {
                return ResourceManager.GetString("DataFormatRuleControl.LengthErrorTemplate", resourceCulture);
            }
        }

        internal static string DataFormatRuleControl_LengthErrorTemplateKz {
            get {
                return ResourceManager.GetString("DataFormatRuleControl.LengthErrorTemplateKz", resourceCulture);
            }
        }

        internal static string DataFormatRuleControl_Predicate {
            get {
                return ResourceManager.GetString("DataFormatRuleControl.Predicate", resourceCulture);
            }
        }

        internal static string DataType_ANALYTICTYPE {
            get {
                return ResourceManager.GetString("DataType.ANALYTICTYPE", resourceCulture);
            }
        }

        internal static string DataType_BOOLEAN {
            get {
                return ResourceManager.GetString("DataType.BOOLEAN", resourceCulture);
            }
        }

        internal static string DataType_DATE {
            get {
                return ResourceManager.GetString("DataType.DATE", resourceCulture);
            }
        }

        internal static string DataType_DIRECTORY {
            get {
                return ResourceManager.GetString("DataType.DIRECTORY", resourceCulture);
            }
        }

        internal static string DataType_KATO_CITY {
            get {
                return ResourceManager.GetString("DataType.KATO_CITY", resourceCulture);
            }
        }

        internal static string DataType_NUMBER {
            get {
                return ResourceManager.GetString("DataType.NUMBER", resourceCulture);
            }
        }

        internal static string DataType_TEXT {
            get {
                return ResourceManager.GetString("DataType.TEXT", resourceCulture);
            }
        }

        internal static string DataType_V_COUNT {
            get {
                return ResourceManager.GetString("DataType.V_COUNT", resourceCulture);
            }
        }

        internal static string DataType_V_NOTEMPTY {
            get {
                return ResourceManager.GetString("DataType.V_NOTEMPTY", resourceCulture);
            }
        }

        internal static string DataType_V_NUMBER {
            get {
                return ResourceManager.GetString("DataType.V_NUMBER", resourceCulture);
            }
        }

        internal static string DirectoriesControl_AvailableVersions {
            get {
                return ResourceManager.GetString("DirectoriesControl.AvailableVersions", resourceCulture);
            }
        }

        internal static string DirectoriesControl_FullName {
            get {
                return ResourceManager.GetString("DirectoriesControl.FullName", resourceCulture);
            }
        }

        internal static string DirectoriesControl_ShortName {
            get {
                return ResourceManager.GetString("DirectoriesControl.ShortName", resourceCulture);
            }
        }

        internal static string DirectoriesSearchControl_Tile {
            get {
                return ResourceManager.GetString("DirectoriesSearchControl.Tile", resourceCulture);
            }
        }

        internal static string Directory_NotFound {
            get {
                return ResourceManager.GetString("Directory.NotFound", resourceCulture);
            }
        }

        internal static string DirectoryValue_NotFound {
            get {
                return ResourceManager.GetString("DirectoryValue.NotFound", resourceCulture);
            }
        }

        internal static string DirectoryValueRuleControl_ChildDirectoryValueErrorTemplate {
            get {
                return ResourceManager.GetString("DirectoryValueRuleControl.ChildDirectoryValueErrorTemplate", resourceCulture);
            }
        }

        internal static string DirectoryValueRuleControl_ChildDirectoryValueErrorTemplateKz {
            get {
                return ResourceManager.GetString("DirectoryValueRuleControl.ChildDirectoryValueErrorTemplateKz", resourceCulture);
            }
        }

        internal static string DirectoryValueRuleControl_CreateFormTitle {
            get {
                return ResourceManager.GetString("DirectoryValueRuleControl.CreateFormTitle", resourceCulture);
            }
        }

        internal static string DirectoryValueRuleControl_DirectoryValueErrorTemplate {
            get {
                return ResourceManager.GetString("DirectoryValueRuleControl.DirectoryValueErrorTemplate", resourceCulture);
            }
        }

        internal static string DirectoryValueRuleControl_DirectoryValueErrorTemplateKz {
            get {
                return ResourceManager.GetString("DirectoryValueRuleControl.DirectoryValueErrorTemplateKz", resourceCulture);
            }
        }

        internal static string DirectoryValueRuleControl_EditFormTitle {
            get {
                return ResourceManager.GetString("DirectoryValueRuleControl.EditFormTitle", resourceCulture);
            }
        }

        internal static string DirectoryValueRuleControl_FieldDirectory_Name {
            get {
                return ResourceManager.GetString("DirectoryValueRuleControl.FieldDirectory.Name", resourceCulture);
            }
        }

        internal static string DirectoryValueRuleControl_Parent {
            get {
                return ResourceManager.GetString("DirectoryValueRuleControl.Parent", resourceCulture);
            }
        }

        internal static string Edit {
            get {
                return ResourceManager.GetString("Edit", resourceCulture);
            }
        }

        internal static string False {
            get {
                return ResourceManager.GetString("False", resourceCulture);
            }
        }

        internal static string FM1AdditionalInfoRequestControl_Header {
            get {
                return ResourceManager.GetString("FM1AdditionalInfoRequestControl.Header", resourceCulture);
            }
        }

        internal static string FM1AdditionalInfoRequestControl_IssuerName {
            get {
                return ResourceManager.GetString("FM1AdditionalInfoRequestControl.IssuerName", resourceCulture);
            }
        }

        internal static string FM1AdditionalInfoRequestControl_Legal {
            get {
                return ResourceManager.GetString("FM1AdditionalInfoRequestControl.Legal", resourceCulture);
            }
        }

        internal static string FM1AdditionalInfoRequestControl_Print {
            get {
                return ResourceManager.GetString("FM1AdditionalInfoRequestControl.Print", resourceCulture);
            }
        }

        internal static string FM1AdditionalInfoRequestControl_Signature {
            get {
                return ResourceManager.GetString("FM1AdditionalInfoRequestControl.Signature", resourceCulture);
            }
        }

        internal static string FM1AdditionalInfoRequestControl_SignatureFIO {
            get {
                return ResourceManager.GetString("FM1AdditionalInfoRequestControl.SignatureFIO", resourceCulture);
            }
        }

        internal static string FM1AdditionalInfoRequestControl_TimeStamp {
            get {
                return ResourceManager.GetString("FM1AdditionalInfoRequestControl.TimeStamp", resourceCulture);
            }
        }

        internal static string FM1AdditionalInfoRequestControl_Title {
            get {
                return ResourceManager.GetString("FM1AdditionalInfoRequestControl.Title", resourceCulture);
            }
        }

        internal static string FM1AdditionalInfoResponseControl_Header {
            get {
                return ResourceManager.GetString("FM1AdditionalInfoResponseControl.Header", resourceCulture);
            }
        }

        internal static string FM1AdditionalInfoResponseControl_Legal {
            get {
                return ResourceManager.GetString("FM1AdditionalInfoResponseControl.Legal", resourceCulture);
            }
        }

        internal static string FM1AdditionalInfoResponseControl_Legal1 {
            get {
                return ResourceManager.GetString("FM1AdditionalInfoResponseControl.Legal1", resourceCulture);
            }
        }

        internal static string FM1AdditionalInfoResponseControl_Print {
            get {
                return ResourceManager.GetString("FM1AdditionalInfoResponseControl.Print", resourceCulture);
            }
        }

        internal static string FM1AdditionalInfoResponseControl_Responsible {
            get {
                return ResourceManager.GetString("FM1AdditionalInfoResponseControl.Responsible", resourceCulture);
            }
        }

        internal static string FM1AdditionalInfoResponseControl_Signature {
            get {
                return ResourceManager.GetString("FM1AdditionalInfoResponseControl.Signature", resourceCulture);
            }
        }

        internal static string FM1AdditionalInfoResponseControl_SignatureFIO {
            get {
                return ResourceManager.GetString("FM1AdditionalInfoResponseControl.SignatureFIO", resourceCulture);
            }
        }

        internal static string FM1AdditionalInfoResponseControl_TimeStamp {
            get {
                return ResourceManager.GetString("FM1AdditionalInfoResponseControl.TimeStamp", resourceCulture);
            }
        }

        internal static string FM1AdditionalInfoResponseControl_Title {
            get {
                return ResourceManager.GetString("FM1AdditionalInfoResponseControl.Title", resourceCulture);
            }
        }

        internal static string FM1MessagesService_DataNotFound {
            get {
                return ResourceManager.GetString("FM1MessagesService.DataNotFound", resourceCulture);
            }
        }

        internal static string FM1ViewControl_Title {
            get {
                return ResourceManager.GetString("FM1ViewControl.Title", resourceCulture);
            }
        }

        internal static string MessageService_MessageNotFound {
            get {
                return ResourceManager.GetString("MessageService.MessageNotFound", resourceCulture);
            }
        }

        internal static string MessageWorkflowValueUtils_AttrNotFound {
            get {
                return ResourceManager.GetString("MessageWorkflowValueUtils.AttrNotFound", resourceCulture);
            }
        }

        internal static string MessageWorkflowValueUtils_TEnumError {
            get {
                return ResourceManager.GetString("MessageWorkflowValueUtils.TEnumError", resourceCulture);
            }
        }

        internal static string MessageWorkflowValueUtils_ValueNotFound {
            get {
                return ResourceManager.GetString("MessageWorkflowValueUtils.ValueNotFound", resourceCulture);
            }
        }

        internal static string Np_p {
            get {
                return ResourceManager.GetString("Np/p", resourceCulture);
            }
        }

        internal static string NumericValueRuleControl_CreateFormTitle {
            get {
                return ResourceManager.GetString("NumericValueRuleControl.CreateFormTitle", resourceCulture);
            }
        }

        internal static string NumericValueRuleControl_EditFormTitle {
            get {
                return ResourceManager.GetString("NumericValueRuleControl.EditFormTitle", resourceCulture);
            }
        }

        internal static string NumericValueRuleControl_ErrorTemplate {
            get {
                return ResourceManager.GetString("NumericValueRuleControl.ErrorTemplate", resourceCulture);
            }
        }

        internal static string NumericValueRuleControl_ErrorTemplateKz {
            get {
                return ResourceManager.GetString("NumericValueRuleControl.ErrorTemplateKz", resourceCulture);
            }
        }

        internal static string NumericValueRuleControl_Predicate {
            get {
                return ResourceManager.GetString("NumericValueRuleControl.Predicate", resourceCulture);
            }
        }

        internal static string NumericValueRuleControl_Sample {
            get {
                return ResourceManager.GetString("NumericValueRuleControl.Sample", resourceCulture);
            }
        }

        internal static string OK {
            get {
                return ResourceManager.GetString("OK", resourceCulture);
            }
        }

        internal static string PredicateCompileExceptionErrorStrategy_Recover_ErrorFormat {
            get {
                return ResourceManager.GetString("PredicateCompileExceptionErrorStrategy.Recover.ErrorFormat", resourceCulture);
            }
        }

        internal static string PredicateCompileExceptionErrorStrategy_ReportInputMismatch_ErrorFormat {
            get {
                return ResourceManager.GetString("PredicateCompileExceptionErrorStrategy.ReportInputMismatch.ErrorFormat", resourceCulture);
            }
        }

        internal static string PredicateCompileExceptionErrorStrategy_ReportNoViableAlternative_ErrorFormat {
            get {
                return ResourceManager.GetString("PredicateCompileExceptionErrorStrategy.ReportNoViableAlternative.ErrorFormat", resourceCulture);
            }
        }

        internal static string PredicateCompileExceptionErrorStrategy_ReportUnwantedToken_ErrorFormat {
            get {
                return ResourceManager.GetString("PredicateCompileExceptionErrorStrategy.ReportUnwantedToken.ErrorFormat", resourceCulture);
            }
        }

        internal static string PredicateCompileExceptionErrorStrategy_SyntaxError_UnknownToken {
            get {
                return ResourceManager.GetString("PredicateCompileExceptionErrorStrategy.SyntaxError.UnknownToken", resourceCulture);
            }
        }

        internal static string PredicateCompileExceptionErrorStrategy_SyntaxError_UnknownTokenFormat {
            get {
                return ResourceManager.GetString("PredicateCompileExceptionErrorStrategy.SyntaxError.UnknownTokenFormat", resourceCulture);
            }
        }

        internal static string PredicateExpressionGrammar_NotFoundField_ErrorFormat {
            get {
                return ResourceManager.GetString("PredicateExpressionGrammar.NotFoundField.ErrorFormat", resourceCulture);
            }
        }

        internal static string PredicateExpressionGrammar_ToBoolean_ErrorFormat {
            get {
                return ResourceManager.GetString("PredicateExpressionGrammar.ToBoolean.ErrorFormat", resourceCulture);
            }
        }

        internal static string PredicateExpressionGrammar_ToDecimal_ErrorFormat {
            get {
                return ResourceManager.GetString("PredicateExpressionGrammar.ToDecimal.ErrorFormat", resourceCulture);
            }
        }

        internal static string ReceiptControl_AdditionalInfoRequestReceipt_AcceptHeader {
            get {
                return ResourceManager.GetString("ReceiptControl.AdditionalInfoRequestReceipt.AcceptHeader", resourceCulture);
            }
        }

        internal static string ReceiptControl_AdditionalInfoRequestReceipt_AcceptTimeStamp {
            get {
                return ResourceManager.GetString("ReceiptControl.AdditionalInfoRequestReceipt.AcceptTimeStamp", resourceCulture);
            }
        }

        internal static string ReceiptControl_AdditionalInfoRequestReceipt_Content1 {
            get {
                return ResourceManager.GetString("ReceiptControl.AdditionalInfoRequestReceipt.Content1", resourceCulture);
            }
        }

        internal static string ReceiptControl_AdditionalInfoRequestReceipt_Content2 {
            get {
                return ResourceManager.GetString("ReceiptControl.AdditionalInfoRequestReceipt.Content2", resourceCulture);
            }
        }

        internal static string ReceiptControl_AdditionalInfoRequestReceipt_Content3 {
            get {
                return ResourceManager.GetString("ReceiptControl.AdditionalInfoRequestReceipt.Content3", resourceCulture);
            }
        }

        internal static string ReceiptControl_AdditionalInfoRequestReceipt_Content4 {
            get {
                return ResourceManager.GetString("ReceiptControl.AdditionalInfoRequestReceipt.Content4", resourceCulture);
            }
        }

        internal static string ReceiptControl_AdditionalInfoRequestReceipt_ErrorText {
            get {
                return ResourceManager.GetString("ReceiptControl.AdditionalInfoRequestReceipt.ErrorText", resourceCulture);
            }
        }

        internal static string ReceiptControl_AdditionalInfoRequestReceipt_PrintDescription {
            get {
                return ResourceManager.GetString("ReceiptControl.AdditionalInfoRequestReceipt.PrintDescription", resourceCulture);
            }
        }

        internal static string ReceiptControl_AdditionalInfoRequestReceipt_RejectHeader {
            get {
                return ResourceManager.GetString("ReceiptControl.AdditionalInfoRequestReceipt.RejectHeader", resourceCulture);
            }
        }

        internal static string ReceiptControl_AdditionalInfoRequestReceipt_RejectReason {
            get {
                return ResourceManager.GetString("ReceiptControl.AdditionalInfoRequestReceipt.RejectReason", resourceCulture);
            }
        }

        internal static string ReceiptControl_AdditionalInfoRequestReceipt_RejectTimeStamp {
            get {
                return ResourceManager.GetString("ReceiptControl.AdditionalInfoRequestReceipt.RejectTimeStamp", resourceCulture);
            }
        }

        internal static string ReceiptControl_AdditionalInfoResponseReceipt_AcceptHeader {
            get {
                return ResourceManager.GetString("ReceiptControl.AdditionalInfoResponseReceipt.AcceptHeader", resourceCulture);
            }
        }

        internal static string ReceiptControl_AdditionalInfoResponseReceipt_ErrorText {
            get {
                return ResourceManager.GetString("ReceiptControl.AdditionalInfoResponseReceipt.ErrorText", resourceCulture);
            }
        }

        internal static string ReceiptControl_AdditionalInfoResponseReceipt_Header1 {
            get {
                return ResourceManager.GetString("ReceiptControl.AdditionalInfoResponseReceipt.Header1", resourceCulture);
            }
        }

        internal static string ReceiptControl_AdditionalInfoResponseReceipt_Header2 {
            get {
                return ResourceManager.GetString("ReceiptControl.AdditionalInfoResponseReceipt.Header2", resourceCulture);
            }
        }

        internal static string ReceiptControl_AdditionalInfoResponseReceipt_PrintDescription {
            get {
                return ResourceManager.GetString("ReceiptControl.AdditionalInfoResponseReceipt.PrintDescription", resourceCulture);
            }
        }

        internal static string ReceiptControl_AdditionalInfoResponseReceipt_RejectHeader {
            get {
                return ResourceManager.GetString("ReceiptControl.AdditionalInfoResponseReceipt.RejectHeader", resourceCulture);
            }
        }

        internal static string ReceiptControl_AdditionalInfoResponseReceipt_SendDate {
            get {
                return ResourceManager.GetString("ReceiptControl.AdditionalInfoResponseReceipt.SendDate", resourceCulture);
            }
        }

        internal static string ReceiptControl_Close {
            get {
                return ResourceManager.GetString("ReceiptControl.Close", resourceCulture);
            }
        }

        internal static string ReceiptControl_FM1AcceptanceDateTime {
            get {
                return ResourceManager.GetString("ReceiptControl.FM1AcceptanceDateTime", resourceCulture);
            }
        }

        internal static string ReceiptControl_FM1Delivery_Header {
            get {
                return ResourceManager.GetString("ReceiptControl.FM1Delivery.Header", resourceCulture);
            }
        }

        internal static string ReceiptControl_FM1Delivery_PrintDescription {
            get {
                return ResourceManager.GetString("ReceiptControl.FM1Delivery.PrintDescription", resourceCulture);
            }
        }

        internal static string ReceiptControl_FM1Delivery_Text1 {
            get {
                return ResourceManager.GetString("ReceiptControl.FM1Delivery.Text1", resourceCulture);
            }
        }

        internal static string ReceiptControl_FM1Delivery_Text2 {
            get {
                return ResourceManager.GetString("ReceiptControl.FM1Delivery.Text2", resourceCulture);
            }
        }

        internal static string ReceiptControl_FM1Delivery_Text3 {
            get {
                return ResourceManager.GetString("ReceiptControl.FM1Delivery.Text3", resourceCulture);
            }
        }

        internal static string ReceiptControl_FM1Delivery_Text4 {
            get {
                return ResourceManager.GetString("ReceiptControl.FM1Delivery.Text4", resourceCulture);
            }
        }

        internal static string ReceiptControl_FM1Delivery_Text5 {
            get {
                return ResourceManager.GetString("ReceiptControl.FM1Delivery.Text5", resourceCulture);
            }
        }

        internal static string ReceiptControl_FM1Delivery_Text6 {
            get {
                return ResourceManager.GetString("ReceiptControl.FM1Delivery.Text6", resourceCulture);
            }
        }

        internal static string ReceiptControl_FM1Delivery_Text7 {
            get {
                return ResourceManager.GetString("ReceiptControl.FM1Delivery.Text7", resourceCulture);
            }
        }

        internal static string ReceiptControl_FM1Delivery_Text8 {
            get {
                return ResourceManager.GetString("ReceiptControl.FM1Delivery.Text8", resourceCulture);
            }
        }

        internal static string ReceiptControl_FM1Reject_Header {
            get {
                return ResourceManager.GetString("ReceiptControl.FM1Reject.Header", resourceCulture);
            }
        }

        internal static string ReceiptControl_FM1Reject_PrintDescription {
            get {
                return ResourceManager.GetString("ReceiptControl.FM1Reject.PrintDescription", resourceCulture);
            }
        }

        internal static string ReceiptControl_FM1Reject_Text1 {
            get {
                return ResourceManager.GetString("ReceiptControl.FM1Reject.Text1", resourceCulture);
            }
        }

        internal static string ReceiptControl_FM1Reject_Text10 {
            get {
                return ResourceManager.GetString("ReceiptControl.FM1Reject.Text10", resourceCulture);
            }
        }

        internal static string ReceiptControl_FM1Reject_Text11 {
            get {
                return ResourceManager.GetString("ReceiptControl.FM1Reject.Text11", resourceCulture);
            }
        }

        internal static string ReceiptControl_FM1Reject_Text2 {
            get {
                return ResourceManager.GetString("ReceiptControl.FM1Reject.Text2", resourceCulture);
            }
        }

        internal static string ReceiptControl_FM1Reject_Text3 {
            get {
                return ResourceManager.GetString("ReceiptControl.FM1Reject.Text3", resourceCulture);
            }
        }

        internal static string ReceiptControl_FM1Reject_Text4 {
            get {
                return ResourceManager.GetString("ReceiptControl.FM1Reject.Text4", resourceCulture);
            }
        }

        internal static string ReceiptControl_FM1Reject_Text4_1 {
            get {
                return ResourceManager.GetString("ReceiptControl.FM1Reject.Text4.1", resourceCulture);
            }
        }

        internal static string ReceiptControl_FM1Reject_Text5 {
            get {
                return ResourceManager.GetString("ReceiptControl.FM1Reject.Text5", resourceCulture);
            }
        }

        internal static string ReceiptControl_FM1Reject_Text5_1 {
            get {
                return ResourceManager.GetString("ReceiptControl.FM1Reject.Text5.1", resourceCulture);
            }
        }

        internal static string ReceiptControl_FM1Reject_Text5_2 {
            get {
                return ResourceManager.GetString("ReceiptControl.FM1Reject.Text5.2", resourceCulture);
            }
        }

        internal static string ReceiptControl_FM1Reject_Text5_3 {
            get {
                return ResourceManager.GetString("ReceiptControl.FM1Reject.Text5.3", resourceCulture);
            }
        }

        internal static string ReceiptControl_FM1Reject_Text6 {
            get {
                return ResourceManager.GetString("ReceiptControl.FM1Reject.Text6", resourceCulture);
            }
        }

        internal static string ReceiptControl_FM1Reject_Text7 {
            get {
                return ResourceManager.GetString("ReceiptControl.FM1Reject.Text7", resourceCulture);
            }
        }

        internal static string ReceiptControl_FM1Reject_Text8 {
            get {
                return ResourceManager.GetString("ReceiptControl.FM1Reject.Text8", resourceCulture);
            }
        }

        internal static string ReceiptControl_FM1Reject_Text9 {
            get {
                return ResourceManager.GetString("ReceiptControl.FM1Reject.Text9", resourceCulture);
            }
        }

        internal static string ReceiptControl_FM1RejectDateTime {
            get {
                return ResourceManager.GetString("ReceiptControl.FM1RejectDateTime", resourceCulture);
            }
        }

        internal static string ReceiptControl_FormTitle {
            get {
                return ResourceManager.GetString("ReceiptControl.FormTitle", resourceCulture);
            }
        }

        internal static string ReceiptControl_Grid_ErrorCode {
            get {
                return ResourceManager.GetString("ReceiptControl.Grid.ErrorCode", resourceCulture);
            }
        }

        internal static string ReceiptControl_Grid_HeaderDescription {
            get {
                return ResourceManager.GetString("ReceiptControl.Grid.HeaderDescription", resourceCulture);
            }
        }

        internal static string ReceiptControl_Grid_HeaderType {
            get {
                return ResourceManager.GetString("ReceiptControl.Grid.HeaderType", resourceCulture);
            }
        }

        internal static string ReceiptControl_Grid_NotErrorText {
            get {
                return ResourceManager.GetString("ReceiptControl.Grid.NotErrorText", resourceCulture);
            }
        }

        internal static string ReceiptControl_Print {
            get {
                return ResourceManager.GetString("ReceiptControl.Print", resourceCulture);
            }
        }

        internal static string ReceiptControl_RegistrationRequestAccept_Header {
            get {
                return ResourceManager.GetString("ReceiptControl.RegistrationRequestAccept.Header", resourceCulture);
            }
        }

        internal static string ReceiptControl_RegistrationRequestAccept_PrintDescription {
            get {
                return ResourceManager.GetString("ReceiptControl.RegistrationRequestAccept.PrintDescription", resourceCulture);
            }
        }

        internal static string ReceiptControl_RegistrationRequestAccept_Text1 {
            get {
                return ResourceManager.GetString("ReceiptControl.RegistrationRequestAccept.Text1", resourceCulture);
            }
        }

        internal static string ReceiptControl_RegistrationRequestAccept_Text2 {
            get {
                return ResourceManager.GetString("ReceiptControl.RegistrationRequestAccept.Text2", resourceCulture);
            }
        }

        internal static string ReceiptControl_RegistrationRequestDelivery_ErrorText {
            get {
                return ResourceManager.GetString("ReceiptControl.RegistrationRequestDelivery.ErrorText", resourceCulture);
            }
        }

        internal static string ReceiptControl_RegistrationRequestDelivery_Header {
            get {
                return ResourceManager.GetString("ReceiptControl.RegistrationRequestDelivery.Header", resourceCulture);
            }
        }

        internal static string ReceiptControl_RegistrationRequestDelivery_Header1 {
            get {
                return ResourceManager.GetString("ReceiptControl.RegistrationRequestDelivery.Header1", resourceCulture);
            }
        }

        internal static string ReceiptControl_RegistrationRequestDelivery_Header2 {
            get {
                return ResourceManager.GetString("ReceiptControl.RegistrationRequestDelivery.Header2", resourceCulture);
            }
        }

        internal static string ReceiptControl_RegistrationRequestDelivery_PrintDescription {
            get {
                return ResourceManager.GetString("ReceiptControl.RegistrationRequestDelivery.PrintDescription", resourceCulture);
            }
        }

        internal static string ReceiptControl_RegistrationRequestDelivery_SendDate {
            get {
                return ResourceManager.GetString("ReceiptControl.RegistrationRequestDelivery.SendDate", resourceCulture);
            }
        }

        internal static string ReceiptControl_RegistrationRequestReject_Header {
            get {
                return ResourceManager.GetString("ReceiptControl.RegistrationRequestReject.Header", resourceCulture);
            }
        }

        internal static string ReceiptControl_RegistrationRequestReject_PrintDescription {
            get {
                return ResourceManager.GetString("ReceiptControl.RegistrationRequestReject.PrintDescription", resourceCulture);
            }
        }

        internal static string ReceiptControl_RegistrationRequestReject_Text1 {
            get {
                return ResourceManager.GetString("ReceiptControl.RegistrationRequestReject.Text1", resourceCulture);
            }
        }

        internal static string ReceiptControl_RegistrationRequestReject_Text2 {
            get {
                return ResourceManager.GetString("ReceiptControl.RegistrationRequestReject.Text2", resourceCulture);
            }
        }

        internal static string ReceiptControl_ReSend {
            get {
                return ResourceManager.GetString("ReceiptControl.ReSend", resourceCulture);
            }
        }

        internal static string ReceiptControl_ReSend_Error {
            get {
                return ResourceManager.GetString("ReceiptControl.ReSend.Error", resourceCulture);
            }
        }

        internal static string ReceiptControl_Send {
            get {
                return ResourceManager.GetString("ReceiptControl.Send", resourceCulture);
            }
        }

        internal static string ReceiptControl_SFMSystemID {
            get {
                return ResourceManager.GetString("ReceiptControl.SFMSystemID", resourceCulture);
            }
        }

        internal static string ReceiptControl_Sign {
            get {
                return ResourceManager.GetString("ReceiptControl.Sign", resourceCulture);
            }
        }

        internal static string ReceiptControl_Sign_FIO {
            get {
                return ResourceManager.GetString("ReceiptControl.Sign.FIO", resourceCulture);
            }
        }

        internal static string ReceiptControl_Sign_Transcripting {
            get {
                return ResourceManager.GetString("ReceiptControl.Sign.Transcripting", resourceCulture);
            }
        }

        internal static string RegistrationRequestControl_Approve {
            get {
                return ResourceManager.GetString("RegistrationRequestControl.Approve", resourceCulture);
            }
        }

        internal static string RegistrationRequestControl_Area {
            get {
                return ResourceManager.GetString("RegistrationRequestControl.Area", resourceCulture);
            }
        }

        internal static string RegistrationRequestControl_Bik {
            get {
                return ResourceManager.GetString("RegistrationRequestControl.Bik", resourceCulture);
            }
        }

        internal static string RegistrationRequestControl_City {
            get {
                return ResourceManager.GetString("RegistrationRequestControl.City", resourceCulture);
            }
        }

        internal static string RegistrationRequestControl_Email {
            get {
                return ResourceManager.GetString("RegistrationRequestControl.Email", resourceCulture);
            }
        }

        internal static string RegistrationRequestControl_FirstName {
            get {
                return ResourceManager.GetString("RegistrationRequestControl.FirstName", resourceCulture);
            }
        }

        internal static string RegistrationRequestControl_FirstNamePhysical {
            get {
                return ResourceManager.GetString("RegistrationRequestControl.FirstNamePhysical", resourceCulture);
            }
        }

        internal static string RegistrationRequestControl_FounderInfo {
            get {
                return ResourceManager.GetString("RegistrationRequestControl.FounderInfo", resourceCulture);
            }
        }

        internal static string RegistrationRequestControl_FounderType {
            get {
                return ResourceManager.GetString("RegistrationRequestControl.FounderType", resourceCulture);
            }
        }

        internal static string RegistrationRequestControl_House {
            get {
                return ResourceManager.GetString("RegistrationRequestControl.House", resourceCulture);
            }
        }

        internal static string RegistrationRequestControl_IdentityCardIssueDate {
            get {
                return ResourceManager.GetString("RegistrationRequestControl.IdentityCardIssueDate", resourceCulture);
            }
        }

        internal static string RegistrationRequestControl_IdentityCardIssuer {
            get {
                return ResourceManager.GetString("RegistrationRequestControl.IdentityCardIssuer", resourceCulture);
            }
        }

        internal static string RegistrationRequestControl_IdentityCardNumber {
            get {
                return ResourceManager.GetString("RegistrationRequestControl.IdentityCardNumber", resourceCulture);
            }
        }

        internal static string RegistrationRequestControl_IdentityCardSeries {
            get {
                return ResourceManager.GetString("RegistrationRequestControl.IdentityCardSeries", resourceCulture);
            }
        }

        internal static string RegistrationRequestControl_IdentityCardType {
            get {
                return ResourceManager.GetString("RegistrationRequestControl.IdentityCardType", resourceCulture);
            }
        }

        internal static string RegistrationRequestControl_IEData {
            get {
                return ResourceManager.GetString("RegistrationRequestControl.IEData", resourceCulture);
            }
        }

        internal static string RegistrationRequestControl_IinBin {
            get {
                return ResourceManager.GetString("RegistrationRequestControl.IinBin", resourceCulture);
            }
        }

        internal static string RegistrationRequestControl_Index {
            get {
                return ResourceManager.GetString("RegistrationRequestControl.Index", resourceCulture);
            }
        }

        internal static string RegistrationRequestControl_LastName {
            get {
                return ResourceManager.GetString("RegistrationRequestControl.LastName", resourceCulture);
            }
        }

        internal static string RegistrationRequestControl_LastNamePhysical {
            get {
                return ResourceManager.GetString("RegistrationRequestControl.LastNamePhysical", resourceCulture);
            }
        }

        internal static string RegistrationRequestControl_MiddleName {
            get {
                return ResourceManager.GetString("RegistrationRequestControl.MiddleName", resourceCulture);
            }
        }

        internal static string RegistrationRequestControl_MiddleNamePhysical {
            get {
                return ResourceManager.GetString("RegistrationRequestControl.MiddleNamePhysical", resourceCulture);
            }
        }

        internal static string RegistrationRequestControl_NameJuridical {
            get {
                return ResourceManager.GetString("RegistrationRequestControl.NameJuridical", resourceCulture);
            }
        }

        internal static string RegistrationRequestControl_NotValidSFM {
            get {
                return ResourceManager.GetString("RegistrationRequestControl.NotValidSFM", resourceCulture);
            }
        }

        internal static string RegistrationRequestControl_Office {
            get {
                return ResourceManager.GetString("RegistrationRequestControl.Office", resourceCulture);
            }
        }

        internal static string RegistrationRequestControl_OkedNumber {
            get {
                return ResourceManager.GetString("RegistrationRequestControl.OkedNumber", resourceCulture);
            }
        }

        internal static string RegistrationRequestControl_Opf {
            get {
                return ResourceManager.GetString("RegistrationRequestControl.Opf", resourceCulture);
            }
        }

        internal static string RegistrationRequestControl_PersonalNumber {
            get {
                return ResourceManager.GetString("RegistrationRequestControl.PersonalNumber", resourceCulture);
            }
        }

        internal static string RegistrationRequestControl_Phone {
            get {
                return ResourceManager.GetString("RegistrationRequestControl.Phone", resourceCulture);
            }
        }

        internal static string RegistrationRequestControl_PlacementAddress {
            get {
                return ResourceManager.GetString("RegistrationRequestControl.PlacementAddress", resourceCulture);
            }
        }

        internal static string RegistrationRequestControl_Position {
            get {
                return ResourceManager.GetString("RegistrationRequestControl.Position", resourceCulture);
            }
        }

        internal static string RegistrationRequestControl_PublicKeyCertificate {
            get {
                return ResourceManager.GetString("RegistrationRequestControl.PublicKeyCertificate", resourceCulture);
            }
        }

        internal static string RegistrationRequestControl_Region {
            get {
                return ResourceManager.GetString("RegistrationRequestControl.Region", resourceCulture);
            }
        }

        internal static string RegistrationRequestControl_RegistrationDate {
            get {
                return ResourceManager.GetString("RegistrationRequestControl.RegistrationDate", resourceCulture);
            }
        }

        internal static string RegistrationRequestControl_RegistrationNumber {
            get {
                return ResourceManager.GetString("RegistrationRequestControl.RegistrationNumber", resourceCulture);
            }
        }

        internal static string RegistrationRequestControl_RegistrationUnit {
            get {
                return ResourceManager.GetString("RegistrationRequestControl.RegistrationUnit", resourceCulture);
            }
        }

        internal static string RegistrationRequestControl_Reject {
            get {
                return ResourceManager.GetString("RegistrationRequestControl.Reject", resourceCulture);
            }
        }

        internal static string RegistrationRequestControl_RejectMessage {
            get {
                return ResourceManager.GetString("RegistrationRequestControl.RejectMessage", resourceCulture);
            }
        }

        internal static string RegistrationRequestControl_Residency {
            get {
                return ResourceManager.GetString("RegistrationRequestControl.Residency", resourceCulture);
            }
        }

        internal static string RegistrationRequestControl_Responsible {
            get {
                return ResourceManager.GetString("RegistrationRequestControl.Responsible", resourceCulture);
            }
        }

        internal static string RegistrationRequestControl_Rnn {
            get {
                return ResourceManager.GetString("RegistrationRequestControl.Rnn", resourceCulture);
            }
        }

        internal static string RegistrationRequestControl_SfmCode {
            get {
                return ResourceManager.GetString("RegistrationRequestControl.SfmCode", resourceCulture);
            }
        }

        internal static string RegistrationRequestControl_SfmData {
            get {
                return ResourceManager.GetString("RegistrationRequestControl.SfmData", resourceCulture);
            }
        }

        internal static string RegistrationRequestControl_SfmName {
            get {
                return ResourceManager.GetString("RegistrationRequestControl.SfmName", resourceCulture);
            }
        }

        internal static string RegistrationRequestControl_SfmRegData {
            get {
                return ResourceManager.GetString("RegistrationRequestControl.SfmRegData", resourceCulture);
            }
        }

        internal static string RegistrationRequestControl_Street {
            get {
                return ResourceManager.GetString("RegistrationRequestControl.Street", resourceCulture);
            }
        }

        internal static string RegistrationRequestControl_Title {
            get {
                return ResourceManager.GetString("RegistrationRequestControl.Title", resourceCulture);
            }
        }

        internal static string RegistrationRequestControl_ValidSFM {
            get {
                return ResourceManager.GetString("RegistrationRequestControl.ValidSFM", resourceCulture);
            }
        }

        internal static string Remove {
            get {
                return ResourceManager.GetString("Remove", resourceCulture);
            }
        }

        internal static string RequirementRuleControl_ErrorTemplate {
            get {
                return ResourceManager.GetString("RequirementRuleControl.ErrorTemplate", resourceCulture);
            }
        }

        internal static string RequirementRuleControl_ErrorTemplateKz {
            get {
                return ResourceManager.GetString("RequirementRuleControl.ErrorTemplateKz", resourceCulture);
            }
        }

        internal static string RequirementRuleControl_ExpanderTitle {
            get {
                return ResourceManager.GetString("RequirementRuleControl.ExpanderTitle", resourceCulture);
            }
        }

        internal static string RequirementRuleControl_IsRequiredPredicate {
            get {
                return ResourceManager.GetString("RequirementRuleControl.IsRequiredPredicate", resourceCulture);
            }
        }

        internal static string RequirementRuleControl_MakesSensePredicate {
            get {
                return ResourceManager.GetString("RequirementRuleControl.MakesSensePredicate", resourceCulture);
            }
        }

        internal static string RequirementRuleControl_NonsenseErrorTemplate {
            get {
                return ResourceManager.GetString("RequirementRuleControl.NonsenseErrorTemplate", resourceCulture);
            }
        }

        internal static string RequirementRuleControl_NonsenseErrorTemplateKz {
            get {
                return ResourceManager.GetString("RequirementRuleControl.NonsenseErrorTemplateKz", resourceCulture);
            }
        }

        internal static string RuleType_AssignValueRule {
            get {
                return ResourceManager.GetString("RuleType.AssignValueRule", resourceCulture);
            }
        }

        internal static string RuleType_BooleanValueRule {
            get {
                return ResourceManager.GetString("RuleType.BooleanValueRule", resourceCulture);
            }
        }

        internal static string RuleType_CompareValueRule {
            get {
                return ResourceManager.GetString("RuleType.CompareValueRule", resourceCulture);
            }
        }

        internal static string RuleType_DataFormatRule {
            get {
                return ResourceManager.GetString("RuleType.DataFormatRule", resourceCulture);
            }
        }

        internal static string RuleType_DirectoryValueRule {
            get {
                return ResourceManager.GetString("RuleType.DirectoryValueRule", resourceCulture);
            }
        }

        internal static string RuleType_NumericValueRule {
            get {
                return ResourceManager.GetString("RuleType.NumericValueRule", resourceCulture);
            }
        }

        internal static string RuleType_RequirementRule {
            get {
                return ResourceManager.GetString("RuleType.RequirementRule", resourceCulture);
            }
        }

        internal static string SLCDataFormatRuleError {
            get {
                return ResourceManager.GetString("SLCDataFormatRuleError", resourceCulture);
            }
        }

        internal static string SLCDerivedValueRuleError {
            get {
                return ResourceManager.GetString("SLCDerivedValueRuleError", resourceCulture);
            }
        }

        internal static string SLCMakesSenseRuleError {
            get {
                return ResourceManager.GetString("SLCMakesSenseRuleError", resourceCulture);
            }
        }

        internal static string SLCNumericValueRuleError {
            get {
                return ResourceManager.GetString("SLCNumericValueRuleError", resourceCulture);
            }
        }

        internal static string SLCRequirementRuleError {
            get {
                return ResourceManager.GetString("SLCRequirementRuleError", resourceCulture);
            }
        }

        internal static string SLCRulesEditor_CommonValidators_ExpressionCompiled_UnknownErrorFormat {
            get {
                return ResourceManager.GetString("SLCRulesEditor.CommonValidators.ExpressionCompiled.UnknownErrorFormat", resourceCulture);
            }
        }

        internal static string SLCRulesEditor_DataFormatRule_DefaultErrorTemplate {
            get {
                return ResourceManager.GetString("SLCRulesEditor.DataFormatRule.DefaultErrorTemplate", resourceCulture);
            }
        }

        internal static string SLCRulesEditor_DataFormatRule_DefaultLengthErrorTemplate {
            get {
                return ResourceManager.GetString("SLCRulesEditor.DataFormatRule.DefaultLengthErrorTemplate", resourceCulture);
            }
        }

        internal static string SLCRulesEditor_DataFormatRuleViewModel_Length_RangeValidator {
            get {
                return ResourceManager.GetString("SLCRulesEditor_DataFormatRuleViewModel_Length_RangeValidator", resourceCulture);
            }
        }

        internal static string SLCRulesEditor_DerivedValueRuleViewModel_Operator_RequiredValidator {
            get {
                return ResourceManager.GetString("SLCRulesEditor_DerivedValueRuleViewModel_Operator_RequiredValidator", resourceCulture);
            }
        }

        internal static string SLCRulesEditor_DerivedValueRuleViewModel_Sample_RequiredValidator {
            get {
                return ResourceManager.GetString("SLCRulesEditor_DerivedValueRuleViewModel_Sample_RequiredValidator", resourceCulture);
            }
        }

        internal static string SLCRulesEditor_NumericValueRuleViewModel_Operator_RequiredValidator {
            get {
                return ResourceManager.GetString("SLCRulesEditor_NumericValueRuleViewModel_Operator_RequiredValidator", resourceCulture);
            }
        }

        internal static string SLCRulesEditor_NumericValueRuleViewModel_Sample_RequiredValidator {
            get {
                return ResourceManager.GetString("SLCRulesEditor_NumericValueRuleViewModel_Sample_RequiredValidator", resourceCulture);
            }
        }

        internal static string SLCRulesEditor_RuleControl_Field_Name {
            get {
                return ResourceManager.GetString("SLCRulesEditor.RuleControl.Field.Name", resourceCulture);
            }
        }

        internal static string SLCRulesEditor_RuleControl_IsApplicableFor {
            get {
                return ResourceManager.GetString("SLCRulesEditor.RuleControl.IsApplicableFor", resourceCulture);
            }
        }

        internal static string SLCRulesEditor_RuleControl_IsApplicableForARMKFM {
            get {
                return ResourceManager.GetString("SLCRulesEditor.RuleControl.IsApplicableForARMKFM", resourceCulture);
            }
        }

        internal static string SLCRulesEditor_RuleControl_IsApplicableForARMSFM {
            get {
                return ResourceManager.GetString("SLCRulesEditor.RuleControl.IsApplicableForARMSFM", resourceCulture);
            }
        }

        internal static string SLCRulesEditor_RuleControl_IsApplicableForWebSFM {
            get {
                return ResourceManager.GetString("SLCRulesEditor.RuleControl.IsApplicableForWebSFM", resourceCulture);
            }
        }

        internal static string SLCRulesEditor_RuleControl_IsEnabled {
            get {
                return ResourceManager.GetString("SLCRulesEditor.RuleControl.IsEnabled", resourceCulture);
            }
        }

        internal static string SLCRulesEditor_RuleControl_RuleDescription {
            get {
                return ResourceManager.GetString("SLCRulesEditor.RuleControl.RuleDescription", resourceCulture);
            }
        }

        internal static string SLCRulesEditor_RuleViewModel_Description_StringLength {
            get {
                return ResourceManager.GetString("SLCRulesEditor_RuleViewModel_Description_StringLength", resourceCulture);
            }
        }

        internal static string SLCRulesEditor_RuleViewModel_ErrorTemplate_RequiredValidator {
            get {
                return ResourceManager.GetString("SLCRulesEditor_RuleViewModel_ErrorTemplate_RequiredValidator", resourceCulture);
            }
        }

        internal static string SLCRulesEditor_RuleViewModel_ErrorTemplate_StringLengthValidator {
            get {
                return ResourceManager.GetString("SLCRulesEditor_RuleViewModel_ErrorTemplate_StringLengthValidator", resourceCulture);
            }
        }

        internal static string SLCRulesEditor_RuleViewModel_LengthOperator_RequiredValidator {
            get {
                return ResourceManager.GetString("SLCRulesEditor_RuleViewModel_LengthOperator_RequiredValidator", resourceCulture);
            }
        }

        internal static string SLCRulesEditor_RuleViewModel_LengthOrDataFormat_RequiredValidator {
            get {
                return ResourceManager.GetString("SLCRulesEditor_RuleViewModel_LengthOrDataFormat_RequiredValidator", resourceCulture);
            }
        }

        internal static string SLCRulesEditor_RuleViewModel_Predicate_RequiredValidator {
            get {
                return ResourceManager.GetString("SLCRulesEditor_RuleViewModel_Predicate_RequiredValidator", resourceCulture);
            }
        }

        internal static string SLCRulesEditor_RuleViewModel_Predicate_StringLengthValidator {
            get {
                return ResourceManager.GetString("SLCRulesEditor_RuleViewModel_Predicate_StringLengthValidator", resourceCulture);
            }
        }

        internal static string SLCRulesEditorControl_ErrorFillMessageTypeVersions {
            get {
                return ResourceManager.GetString("SLCRulesEditorControl.ErrorFillMessageTypeVersions", resourceCulture);
            }
        }

        internal static string SLCRulesEditorControl_ErrorSelectedFieldRulesLoading {
            get {
                return ResourceManager.GetString("SLCRulesEditorControl.ErrorSelectedFieldRulesLoading", resourceCulture);
            }
        }

        internal static string SLCRulesEditorControl_ErrorTitle {
            get {
                return ResourceManager.GetString("SLCRulesEditorControl.ErrorTitle", resourceCulture);
            }
        }

        internal static string SLCRulesEditorControl_ErrorWhileRemoveRule {
            get {
                return ResourceManager.GetString("SLCRulesEditorControl.ErrorWhileRemoveRule", resourceCulture);
            }
        }

        internal static string SLCRulesEditorControl_ErrorWhileSaveRule {
            get {
                return ResourceManager.GetString("SLCRulesEditorControl.ErrorWhileSaveRule", resourceCulture);
            }
        }

        internal static string SLCRulesEditorControl_Fields_Title {
            get {
                return ResourceManager.GetString("SLCRulesEditorControl.Fields.Title", resourceCulture);
            }
        }

        internal static string SLCRulesEditorControl_FormTitle {
            get {
                return ResourceManager.GetString("SLCRulesEditorControl.FormTitle", resourceCulture);
            }
        }

        internal static string SLCRulesEditorControl_MessageTypeVersionNodeFormat {
            get {
                return ResourceManager.GetString("SLCRulesEditorControl.MessageTypeVersionNodeFormat", resourceCulture);
            }
        }

        internal static string SLCRulesEditorControl_MessageTypeVersionSelectedTitle {
            get {
                return ResourceManager.GetString("SLCRulesEditorControl.MessageTypeVersionSelectedTitle", resourceCulture);
            }
        }

        internal static string SLCRulesEditorControl_QuestionRemove {
            get {
                return ResourceManager.GetString("SLCRulesEditorControl.QuestionRemove", resourceCulture);
            }
        }

        internal static string SLCRulesEditorControl_QuestionRemoveTitle {
            get {
                return ResourceManager.GetString("SLCRulesEditorControl.QuestionRemoveTitle", resourceCulture);
            }
        }

        internal static string SLCRulesEditorControl_RulesGrid_Description {
            get {
                return ResourceManager.GetString("SLCRulesEditorControl.RulesGrid.Description", resourceCulture);
            }
        }

        internal static string SLCRulesEditorControl_RulesGrid_IsApplicableForARMKFM {
            get {
                return ResourceManager.GetString("SLCRulesEditorControl.RulesGrid.IsApplicableForARMKFM", resourceCulture);
            }
        }

        internal static string SLCRulesEditorControl_RulesGrid_IsApplicableForARMSFM {
            get {
                return ResourceManager.GetString("SLCRulesEditorControl.RulesGrid.IsApplicableForARMSFM", resourceCulture);
            }
        }

        internal static string SLCRulesEditorControl_RulesGrid_IsApplicableForWebSFM {
            get {
                return ResourceManager.GetString("SLCRulesEditorControl.RulesGrid.IsApplicableForWebSFM", resourceCulture);
            }
        }

        internal static string SLCRulesEditorControl_RulesGrid_IsEnabled {
            get {
                return ResourceManager.GetString("SLCRulesEditorControl.RulesGrid.IsEnabled", resourceCulture);
            }
        }

        internal static string SLCRulesEditorControl_RulesGrid_TypeName {
            get {
                return ResourceManager.GetString("SLCRulesEditorControl.RulesGrid.TypeName", resourceCulture);
            }
        }

        internal static string SLCRulesEditorControl_SelectedField_CanNotSaveDialog {
            get {
                return ResourceManager.GetString("SLCRulesEditorControl.SelectedField.CanNotSaveDialog", resourceCulture);
            }
        }

        internal static string SLCRulesEditorControl_SelectedField_CanNotSaveDialogTitle {
            get {
                return ResourceManager.GetString("SLCRulesEditorControl.SelectedField.CanNotSaveDialogTitle", resourceCulture);
            }
        }

        internal static string SLCRulesEditorControl_SelectedField_Context_ID {
            get {
                return ResourceManager.GetString("SLCRulesEditorControl.SelectedField.Context.ID", resourceCulture);
            }
        }

        internal static string SLCRulesEditorControl_SelectedField_DataCode {
            get {
                return ResourceManager.GetString("SLCRulesEditorControl.SelectedField.DataCode", resourceCulture);
            }
        }

        internal static string SLCRulesEditorControl_SelectedField_DataType {
            get {
                return ResourceManager.GetString("SLCRulesEditorControl.SelectedField.DataType", resourceCulture);
            }
        }

        internal static string SLCRulesEditorControl_SelectedField_DefaultValue {
            get {
                return ResourceManager.GetString("SLCRulesEditorControl.SelectedField.DefaultValue", resourceCulture);
            }
        }

        internal static string SLCRulesEditorControl_SelectedField_ID {
            get {
                return ResourceManager.GetString("SLCRulesEditorControl.SelectedField.ID", resourceCulture);
            }
        }

        internal static string SLCRulesEditorControl_SelectedField_NotSavedDialog {
            get {
                return ResourceManager.GetString("SLCRulesEditorControl.SelectedField.NotSavedDialog", resourceCulture);
            }
        }

        internal static string SLCRulesEditorControl_SelectedField_NotSavedDialogTitle {
            get {
                return ResourceManager.GetString("SLCRulesEditorControl.SelectedField.NotSavedDialogTitle", resourceCulture);
            }
        }

        internal static string SLCRulesEditorControl_SelectedField_XPath {
            get {
                return ResourceManager.GetString("SLCRulesEditorControl.SelectedField.XPath", resourceCulture);
            }
        }

        internal static string SLCRulesEditorControl_SelectedField_XUseExtraCode {
            get {
                return ResourceManager.GetString("SLCRulesEditorControl.SelectedField.XUseExtraCode", resourceCulture);
            }
        }

        internal static string SLCRulesEditorControl_SelectedFieldRules_NotFoundRules {
            get {
                return ResourceManager.GetString("SLCRulesEditorControl.SelectedFieldRules.NotFoundRules", resourceCulture);
            }
        }

        internal static string SLCRulesEditorControl_SelectedFieldRules_Title {
            get {
                return ResourceManager.GetString("SLCRulesEditorControl.SelectedFieldRules.Title", resourceCulture);
            }
        }

        internal static string SLCRulesEditorControl_StatusBar_Fields_Count {
            get {
                return ResourceManager.GetString("SLCRulesEditorControl.StatusBar.Fields.Count", resourceCulture);
            }
        }

        internal static string SLCRulesEditorControl_StatusBar_SelectedField {
            get {
                return ResourceManager.GetString("SLCRulesEditorControl.StatusBar.SelectedField", resourceCulture);
            }
        }

        internal static string SystemSfmID_Title {
            get {
                return ResourceManager.GetString("SystemSfmID.Title", resourceCulture);
            }
        }

        internal static string SystemSfmID_Unknown {
            get {
                return ResourceManager.GetString("SystemSfmID.Unknown", resourceCulture);
            }
        }

        internal static string True {
            get {
                return ResourceManager.GetString("True", resourceCulture);
            }
        }

        internal static string UpdateList {
            get {
                return ResourceManager.GetString("UpdateList", resourceCulture);
            }
        }

        internal static string VerificationError_MessageFormat {
            get {
                return ResourceManager.GetString("VerificationError.MessageFormat", resourceCulture);
            }
        }

        internal static string VerifyByDBRules_DataSelectXPathError {
            get {
                return ResourceManager.GetString("VerifyByDBRules.DataSelectXPathError", resourceCulture);
            }
        }

        internal static string VerifyByDBRules_FunctionNotRegistered {
            get {
                return ResourceManager.GetString("VerifyByDBRules.FunctionNotRegistered", resourceCulture);
            }
        }

        internal static string VerifyByDBRules_MustBeSet {
            get {
                return ResourceManager.GetString("VerifyByDBRules.MustBeSet", resourceCulture);
            }
        }

        internal static string ViewBuilderService_GetForm_XAMLControlNotLoad {
            get {
                return ResourceManager.GetString("ViewBuilderService.GetForm.XAMLControlNotLoad", resourceCulture);
            }
        }

        internal static string ViewBuilderServiceExtension_GetFM1Form_XAMLNotFoundFormat {
            get {
                return ResourceManager.GetString("ViewBuilderServiceExtension.GetFM1Form.XAMLNotFoundFormat", resourceCulture);
            }
        }

        internal static string XmlDocument_OriginalDocumentGuid {
            get {
                return ResourceManager.GetString("XmlDocument.OriginalDocumentGuid", resourceCulture);
            }
        }

        internal static string XmlDocument_UniqueID {
            get {
                return ResourceManager.GetString("XmlDocument.UniqueID", resourceCulture);
            }
        }

        internal static string XmlDocument_Version {
            get {
                return ResourceManager.GetString("XmlDocument.Version", resourceCulture);
            }
        }

        internal static string XmlStructureValidatorMessage {
            get {
                return ResourceManager.GetString("XmlStructureValidatorMessage", resourceCulture);
            }
        }

        internal static string Всего_справочников {
            get {
                return ResourceManager.GetString("Всего справочников", resourceCulture);
            }
        }

        internal static string Иерархические_справочники {
            get {
                return ResourceManager.GetString("Иерархические справочники", resourceCulture);
            }
        }

        internal static string Искать {
            get {
                return ResourceManager.GetString("Искать", resourceCulture);
            }
        }

        internal static string Итого_найдено_записей {
            get {
                return ResourceManager.GetString("Итого найдено записей", resourceCulture);
            }
        }

        internal static string Казахский {
            get {
                return ResourceManager.GetString("Казахский", resourceCulture);
            }
        }

        internal static string Код {
            get {
                return ResourceManager.GetString("Код", resourceCulture);
            }
        }

        internal static string Код_выбранного_значения {
            get {
                return ResourceManager.GetString("Код выбранного значения", resourceCulture);
            }
        }

        internal static string Код_выбранного_справочника {
            get {
                return ResourceManager.GetString("Код выбранного справочника", resourceCulture);
            }
        }

        internal static string Критерий_поиска {
            get {
                return ResourceManager.GetString("Критерий поиска", resourceCulture);
            }
        }

        internal static string Место_нахождения {
            get {
                return ResourceManager.GetString("Место нахождения", resourceCulture);
            }
        }

        internal static string Найти {
            get {
                return ResourceManager.GetString("Найти", resourceCulture);
            }
        }

        internal static string Общие_справочники {
            get {
                return ResourceManager.GetString("Общие справочники", resourceCulture);
            }
        }

        internal static string Операции {
            get {
                return ResourceManager.GetString("Операции", resourceCulture);
            }
        }

        internal static string По_имени {
            get {
                return ResourceManager.GetString("По имени", resourceCulture);
            }
        }

        internal static string По_коду {
            get {
                return ResourceManager.GetString("По коду", resourceCulture);
            }
        }

        internal static string Поиск {
            get {
                return ResourceManager.GetString("Поиск", resourceCulture);
            }
        }

        internal static string Результат_поиска {
            get {
                return ResourceManager.GetString("Результат поиска", resourceCulture);
            }
        }

        internal static string Русский {
            get {
                return ResourceManager.GetString("Русский", resourceCulture);
            }
        }

        internal static string Справочник {
            get {
                return ResourceManager.GetString("Справочник", resourceCulture);
            }
        }

        internal static string Тип_элемента {
            get {
                return ResourceManager.GetString("Тип элемента", resourceCulture);
            }
        }

        internal static string Файл {
            get {
                return ResourceManager.GetString("Файл", resourceCulture);
            }
        }

        internal static string Элементов_в_списке {
            get {
                return ResourceManager.GetString("Элементов в списке", resourceCulture);
            }
        }

        internal static string Элементов_в_справочнике {
            get {
                return ResourceManager.GetString("Элементов в справочнике", resourceCulture);
            }
        }

        internal static string Язык_поиска {
            get {
                return ResourceManager.GetString("Язык поиска", resourceCulture);
            }
        }

        internal static string Язык_справочника {
            get {
                return ResourceManager.GetString("Язык справочника", resourceCulture);
            }
        }
    }
}
