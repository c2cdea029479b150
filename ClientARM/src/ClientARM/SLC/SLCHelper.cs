/*
 * Runs the pre-send checks on one document. IsValid picks a structure validator by the header's
 * message type: FM1, additional info request, additional info response or registration request.
 * Validate then runs that validator and the shared logical validator on the same XML, and other
 * message types pass without checks. Each failure is shown through IInformationManager with a
 * localized text built by GetErrorString, in Kazakh or the default text according to the language
 * read once in the constructor. The environment service and the validators come from
 * ServiceLocator.Instance, so that locator must exist before this class is constructed.
 */
using System;
using System.Reflection;
using log4net;
using DALDATIX.Common.Interfaces;
using DALDATIX.Core.BL;
using DALDATIX.Core.Common;
using DALDATIX.Core.Common.BL.Models;
using DALDATIX.Core.DAL;
using DALDATIX.Core.Utils;
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace ClientARM.SLC
{
    public class SLCHelper
    {

        private readonly IDocument doc;
        /// <summary>
        /// Fixed at construction; a later change of the environment language does not affect an
        /// existing helper.
        /// </summary>
        private readonly Language lang;
        private readonly IInformationManager messageInformation;

        public SLCHelper(IInformationManager messageInformation, IDocument doc)
        {
            var envService = ServiceLocator.Instance.Get<EnvironmentService>();
            lang = LocalizationService.Instance.GetLanguage(envService.Language);
            this.messageInformation = messageInformation;
            this.doc = doc;
        }

        /// <summary>
        /// Returns true when the checks pass or the type is not checked, and false after the error
        /// has already been shown; exceptions from the validators are caught below, not thrown to
        /// the caller.
        /// </summary>
        public bool IsValid()
        {
            string str;
            try
            {
                if (doc.Header.MessageType == (int)MessageType.FM1){
                    return ValidateFM1();
                }

                if(doc.Header.MessageType == (int)MessageType.AdditionalInfoRequest)
                {
                    return ValidateAdditionalInfoRequest();
                }
                if(doc.Header.MessageType == (int)MessageType.AdditionalInfoResponse)
                {
                    return ValidateAdditionalInfoResponse();
                }
                if (doc.Header.MessageType == (int)MessageType.RegistrationRequest)
                {
                    return ValidateRegistrationRequest();
                }

                // Any message type other than the four above is treated as valid.
                return true;
            }
            catch (Exception ex)
            {
                const string format = "Сообщение с уникальным индетификатором {0} не отправлено";
                // The user sees only the exception's message as the reason, while the log gets the
                // whole exception under the header ID.
                str = GetErrorString(ex.Message);
                LogError(string.Format(format, doc.Header.ID), ex);
                messageInformation.ShowError(str);
                return false;

            }
        }

        /// <summary>
        /// The full format is used only when both DocumentNumber and CreatedDate have values, with
        /// {0} the ID, {1} the number, {2} the date and {3} the reason. Otherwise the short format
        /// is used, with {0} the ID and {1} the reason. For example, a header with a number but no
        /// date takes the short form. The reason is passed as an argument, so braces inside it are
        /// not parsed as placeholders.
        /// </summary>
        private string GetErrorString(string reason)
        {
            if(doc.Header.DocumentNumber.HasValue && doc.Header.CreatedDate.HasValue) {
                return string.Format(
                    GetErrorFormat(),
                    doc.Header.ID,
                    doc.Header.DocumentNumber,
                    doc.Header.CreatedDate,
                    reason);
            }
            return string.Format(
                    GetErrorFormatAlt(),
                    doc.Header.ID,
                    reason);
        }

        /// <summary>
        /// The reason placeholder is appended last on its own line; the resource text supplies the
        /// earlier placeholders, and a placeholder beyond the supplied arguments would make
        /// string.Format throw FormatException.
        /// </summary>
        private string GetErrorFormat()
        {
            return DALDATIX.ResourceHandler.SimpleResourceManager.Current.GetString("DocumentNotSendedForAllMessage")+ "\n"+ DALDATIX.ResourceHandler.SimpleResourceManager.Current.GetString("Reason") + "\n{3}";
        }
        private string GetErrorFormatAlt()
        {
            return DALDATIX.ResourceHandler.SimpleResourceManager.Current.GetString("DocumentNotSendedForAllMessageAlt") + "\n" + DALDATIX.ResourceHandler.SimpleResourceManager.Current.GetString("Reason") + "\n{1}";
        }

        /// <summary>
        /// The RegistrationRequest type goes through the registration request structure validator.
        /// </summary>
        private bool ValidateRegistrationRequest()
        {
            LogDebug("Проведение СЛК для запроса регистрации (id={0})", doc.Header.ID);
            var structureValidator = ServiceLocator.Instance.Get<RegistrationRequestXmlStructureValidator>();
            var xmlLogicalValidator = ServiceLocator.Instance.Get<DALDATIX.Core.BL.SLC.XmlLogicalValidator>();

            return Validate(structureValidator, xmlLogicalValidator, MessageType.RegistrationRequest);
        }

        private bool ValidateAdditionalInfoResponse()
        {
            LogDebug("Проведение СЛК для ответа на запрос доп.информации (id={0})", doc.Header.ID);
            var structureValidator = ServiceLocator.Instance.Get<FM1AdditionalInfoResponseValidator>();
            var xmlLogicalValidator = ServiceLocator.Instance.Get<DALDATIX.Core.BL.SLC.XmlLogicalValidator>();

            return Validate(structureValidator, xmlLogicalValidator, MessageType.AdditionalInfoResponse);
        }

        private bool ValidateAdditionalInfoRequest()
        {
            LogDebug("Проведение СЛК для запроса доп.информации (id={0})", doc.Header.ID);
            var structureValidator = ServiceLocator.Instance.Get<FM1AdditionalInfoRequestValidator>();
            var xmlLogicalValidator = ServiceLocator.Instance.Get<DALDATIX.Core.BL.SLC.XmlLogicalValidator>();

            return Validate(structureValidator, xmlLogicalValidator, MessageType.AdditionalInfoRequest);
        }

        /// <summary>
        /// Each Validate* method pairs a type-specific structure validator with the same logical
        /// validator type and passes its own MessageType.
        /// </summary>
        private bool ValidateFM1()
        {
            LogDebug("Проведение СЛК для ФМ-1 (id={0})", doc.Header.ID);
            var structureValidator = ServiceLocator.Instance.Get<FM1StructureValidator>();
            var xmlLogicalValidator = ServiceLocator.Instance.Get<DALDATIX.Core.BL.SLC.XmlLogicalValidator>();

            return Validate(structureValidator, xmlLogicalValidator, MessageType.FM1);
        }

        /// <summary>
        /// The body is converted to XML once, and both stages read that same text. The structure
        /// stage passes when VerificationResult is null or its ErrorCode is 0; only then does the
        /// logical stage run, and it passes when its ErrorCode is 0.
        /// </summary>
        private bool Validate(XmlStructureValidator structureValidator, DALDATIX.Core.BL.SLC.XmlLogicalValidator xmlLogicalValidator, MessageType mt) {
            var xml = Utility.Convert(doc.Body);
            // The signature status is passed as Unknown.
            var structureValidatorResult = structureValidator.Validate(xml, mt, null, SignatureValidateStatus.Unknown);
            if (structureValidatorResult.VerificationResult == null || structureValidatorResult.VerificationResult.ErrorCode == 0)
            {
                // The logical check uses the schema version found by the structure check; if
                // VersionGuid has no value, .Value throws and IsValid's catch shows that as the
                // error.
                var logicalValidationResult = xmlLogicalValidator.Validate(xml, structureValidatorResult.Version.VersionGuid.Value);
                if (logicalValidationResult.ErrorCode == 0)
                {
                    LogDebug("СЛК сообщения с id='{0}' прошло успешно", doc.Header.ID);
                    return true;
                }

                // The Kazakh text is shown only for Language.Kazakh, and all other languages get the
                // default text. The log always records the default text.
                var error = lang == Language.Kazakh
                    ? logicalValidationResult.ErrorKz
                    : logicalValidationResult.Error;

                string str = GetErrorString(error);
                LogDebug("СЛК сообщения с id='{0}' не пройдено по причине: {1}", doc.Header.ID, logicalValidationResult.Error);
                messageInformation.ShowError(str);
                return false;
            }

            /*
             *Выведение и логирование результата СТРУКТУРНОГО ЛОГИЧЕСКОГО КОНТРОЛЯ полученного ответа. 
             */
            var errDescription = lang == Language.Kazakh
                ? structureValidatorResult.VerificationResult.ErrorKz
                : structureValidatorResult.VerificationResult.Error;

            // Reached only when the structure check reported a nonzero code, so the logical
            // validator is not run.
            string strError = GetErrorString(errDescription);
            LogDebug("СЛК сообщения с id='{0}' не пройдено по причине: {1}", doc.Header.ID, structureValidatorResult.VerificationResult.Error);
            messageInformation.ShowError(strError);
            return false;
        }

        #region Logging
        /// <summary>
        /// The logger is named after the declaring type, SLCHelper, found through reflection.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// The level check skips formatting the message when debug logging is off.
        /// </summary>
        private static void LogDebug(string str, params object[] args)
        {
            if (log.IsDebugEnabled)
            {
                log.DebugFormat(str, args);
            }
        }

        private static void LogError(string str, Exception ex)
        {
            if (log.IsErrorEnabled)
            {
                log.Error(str, ex);
            }
        }
        /// <summary>
        /// This overload still passes str to DebugFormat, so braces in it are read as format
        /// placeholders.
        /// </summary>
        private static void LogDebug(string str)
        {
            if (log.IsDebugEnabled)
            {
                log.DebugFormat(str);
            }
        }
        #endregion
    }
}
