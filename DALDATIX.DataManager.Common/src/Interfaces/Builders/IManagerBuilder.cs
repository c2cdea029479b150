/*
 * Single access point to the data managers, grouped by area: common services, per-client-kind
 * document managers, tasks, organizations, updaters, passports, reports, loggers, database
 * transports, validation, mail, forms, message types and templates. Every member is a get-only
 * property, so each implementation decides whether a manager is created once or on each access.
 * ModuleName is the only plain value; all the other members return manager interfaces.
 */
using DALDATIX.DataManager.Common.Exceptions;
using DALDATIX.DataManager.Common.Interfaces.Forms;
using DALDATIX.DataManager.Common.Interfaces.Managers;
using DALDATIX.DataManager.Common.Exceptions.Enums;

namespace DALDATIX.DataManager.Common.Interfaces.Builders
{
    public interface IManagerBuilder
    {
        string ModuleName { get; }

        #region Common

        /// <summary>
        /// Gives access to one provider-neutral IDbConnection through IDbConfigurationManager.
        /// </summary>
        IDbConfigurationManager ConfigurationManager { get; }

        IUserManager UserManager { get; }

        IOracleUserManager OracleUserManager { get; }

        /// <summary>
        /// IDocumentManager also declares GetError(int) with the same signature as this manager's
        /// lookup.
        /// </summary>
        IErrorManager ErrorManager { get; }
        IRoleManager RoleManager { get; }


        #endregion

        #region Managers

        #region SFM

        /// <summary>
        /// The type is ISFMDocumentManager. The OFM and GARRONO document managers are separate
        /// properties.
        /// </summary>
        ISFMDocumentManager DocumentManager { get; }

        #endregion SFM

        #region OFM

        IOFMDocumentManager OFMDocumentManager { get; }

        #endregion OFM

        #region GARRONO

        /// <summary>
        /// IKFMDocumentManager extends ISFMDocumentManager, so this instance can also be used
        /// wherever the DocumentManager type is expected.
        /// </summary>
        IKFMDocumentManager GarronoDocumentManager { get; }

        IKFMManager GARRONOManager { get; }

        #endregion GARRONO

        IStaticDirectoryManager StaticDirectoryManager { get; }
        ISourceManager SourceManager { get; }
        #region Task

        ITaskManager TaskManager { get; }

        ITaskFieldsMapManager TaskFieldsMapManager { get; }

        ITaskProcessingManager TaskProcessingManager { get; }

        ITaskLoggerManager TaskLoggerManager { get; }

        #endregion

        #region SFM

        IOfmOrganizationManager OfmOrganizationManager { get; }

        #endregion

        #region GARRONO

        /// <summary>
        /// Three of this manager's lookups take a server name, login and password on every call,
        /// unlike most other managers here.
        /// </summary>
        IGarronoOrganizationManager GarronoOrganizationManager { get; }

        #endregion

        #region Objects updater

        ISfmUpdaterManager SfmUpdaterManager { get; }
        IOfmUpdaterManager OfmUpdaterManager { get; }

        #endregion

        #region Passports

        ISfmPassportManager SfmPassportManager { get; }

        IOfmPassportManager OfmPassportManager { get; }

        #endregion

        #region Reports

        ISfmReportsManager SfmReportsManager { get; }

        IOfmReportsManager OfmReportsManager { get; }

        IOfmSlkManager OfmSlkManager { get; }



        #endregion

        #region SessionManager

        ISessionManager SessionManager { get; }

        #endregion

        #region EiasManager

        IEiasManager EiasManager { get; }

        #endregion

        #region SqlRunner

        ISqlRunnerManager SqlRunnerManager { get; }

        #endregion

        #region SFM logger

        ISfmMessageLoggerManager SfmMessageLoggerManager { get; }

        #endregion

        #region OFM logger

        IOfmMessageLoggerManager OfmMessageLoggerManager { get; }



        #endregion

        #region User logger

        ISfmUserLoggerManager SfmUserLoggerManager { get; }

        IOfmUserLoggerManager OfmUserLoggerManager { get; }

        #endregion

        #region DB_TRANSPORTE

        /// <summary>
        /// TransportWeb below is typed as IDbTransportWeb, which declares no direction overloads
        /// and does not inherit IDbTransportBase.
        /// </summary>
        IDbTransportGarrono DbTransportGarrono { get; }

        IDbTransportOfm DbTransportOfm { get; }

        IDbTransportWeb TransportWeb { get; }

        #endregion

        #region ValidateBin

        ISfmValidateManager SfmValidateManager { get; }

        IOfmValidateManager OfmValidateManager { get; }

        #endregion

        #region VELVAZO

        IFounderManager FounderManager { get; }

        #endregion VELVAZO

        #region EmailSend

        IEmailSendManager EmailSendManager { get; }

        #endregion

        #region SWIFT

        ISwiftManager SwiftManager { get; }

        #endregion SWIFT

        #region FormControlManager
        
        /// <summary>
        /// Its methods work on Windows Forms control collections, which ties consumers of this
        /// builder to System.Windows.Forms.
        /// </summary>
        IFormControlsManager FormControlsManager { get; }

        #endregion FormControlManager

        #region MessageTypesManager
        /// <summary>
        /// Менеджер работы с типами сообщений
        /// </summary>
        IMessageTypesManager MessageTypesManager { get; }

        #endregion MessageTypesManager

        #region DocumentTemplateManager
        /// <summary>
        /// Менеджер работы с шаблонами документов
        /// </summary>
        IDocumentTemplateManager DocumentTemplateManager { get; }

        #endregion DocumentTemplateManager

        #endregion
    }
}
