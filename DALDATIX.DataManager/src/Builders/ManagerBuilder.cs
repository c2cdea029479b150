/*
 * Hands out the module's data managers, each built around the one DbConfigurationManager given to
 * the constructor, so every manager from one builder works against the same configuration. Most
 * properties build a new manager on every read, so two reads give two distinct objects.
 * DocumentManager and OFMDocumentManager instead create their object on the first read and return
 * that same object afterwards. FormControlsManager is built with no configuration manager at all.
 * No call order is needed: any property may be read at any time after construction.
 */
using DALDATIX.DataManager.Common.Interfaces.Builders;
using DALDATIX.DataManager.Common.Interfaces.Managers;
using DALDATIX.DataManager.DBManager;
using DALDATIX.DataManager.Managers;
using IEmailSendManager = DALDATIX.DataManager.Common.Interfaces.Managers.IEmailSendManager;

namespace DALDATIX.DataManager.Builders
{
    internal class ManagerBuilder : IManagerBuilder
    {
        /// <summary>
        /// The configuration manager passed to every manager this builder creates except
        /// FormControlsManager. It is set once in the constructor and never replaced.
        /// </summary>
        private readonly DbConfigurationManager _manager;

        /// <summary>
        /// Internal, so only code in this assembly can create a builder. Neither argument is
        /// checked, so a null manager is passed on as it is to each manager created later.
        /// </summary>
        internal ManagerBuilder(DbConfigurationManager manager, string moduleName)
        {
            _manager = manager;
            ModuleName = moduleName;
        }

        /// <summary>
        /// Fixed at construction; the private setter keeps outside code from changing it.
        /// </summary>
        public string ModuleName { get; private set; }

        #region Implementation of IManagerBuilder

        /// <summary>
        /// Returns the object given to the constructor rather than a new one, so it is the same
        /// instance every manager from this builder receives.
        /// </summary>
        public IDbConfigurationManager ConfigurationManager
        {
            get { return _manager; }
        }

        public IUserManager UserManager
        {
            // A new UserManager on each read, so callers that need one instance across several
            // calls should keep the returned reference. The other properties with the same
            // one-line body behave the same way.
            get { return new UserManager(_manager); }
        }

        public IOracleUserManager OracleUserManager
        {
            get { return new OracleUserManager(_manager); }
        }

        public IErrorManager ErrorManager
        {
            get { return new ErrorManager(_manager); }
        }

        public IRoleManager RoleManager
        {
            get { return new RoleManager(_manager); }
        }

        /// <summary>
        /// Cache for DocumentManager; it stays null until the property is first read.
        /// </summary>
        private ISFMDocumentManager _documentManager = null;
        public ISFMDocumentManager DocumentManager
        {
            // On the first read, the null-coalescing assignment creates the manager and stores it.
            // Every later read finds the field set and returns that stored object.
            get { return _documentManager ?? (_documentManager = new SFMDocumentManager(_manager)); }
        }

        private IOFMDocumentManager _ofmDocumentManager = null;
        public IOFMDocumentManager OFMDocumentManager
        {
            // Cached the same way as DocumentManager but in its own field, so the two document
            // managers are created independently.
            get { return _ofmDocumentManager ?? (_ofmDocumentManager = new OFMDocumentManager(_manager)); }
        }

        public IKFMDocumentManager GarronoDocumentManager
        {
            // Not cached, unlike the two document managers above: each read creates a new
            // GarronoDocumentManager.
            get { return new GarronoDocumentManager(_manager); }
        }

        public IKFMManager GARRONOManager
        {
            get { return new GARRONOManager(_manager); }
        }

        public IStaticDirectoryManager StaticDirectoryManager
        {
            get { return new StaticDirectoryManager(_manager); }
        }

        public ISourceManager SourceManager
        {
            get { return new SourceManager(_manager); }
        }

        public ITaskManager TaskManager
        {
            get { return new TaskManager(_manager); }
        }

        public ITaskFieldsMapManager TaskFieldsMapManager
        {
            get { return new TaskFieldsMapManager(_manager); }
        }

        public ITaskProcessingManager TaskProcessingManager
        {
            get { return new TaskProcessingManager(_manager); }
        }

        public ITaskLoggerManager TaskLoggerManager
        {
            get { return new TaskLoggerManager(_manager); }
        }

        public IOfmOrganizationManager OfmOrganizationManager
        {
            get { return new OfmOrganizationManager(_manager); }
        }

        public IGarronoOrganizationManager GarronoOrganizationManager
        {
            get { return new GarronoOrganizationManager(_manager); }
        }

        public ISfmUpdaterManager SfmUpdaterManager
        {
            get { return new SfmUpdaterManager(_manager); }
        }

        public IOfmUpdaterManager OfmUpdaterManager
        {
            get { return new OfmUpdaterManager(_manager); }
        }

        public ISfmPassportManager SfmPassportManager
        {
            get { return new SfmPassportManager(_manager); }
        }

        public IOfmPassportManager OfmPassportManager
        {
            get { return new OfmPassportManager(_manager); }
        }

        public ISfmReportsManager SfmReportsManager
        {
            get { return new SfmReportsManager(_manager); }
        }

        public IOfmReportsManager OfmReportsManager
        {
            get { return new OfmReportsManager(_manager); }
        }

        public IOfmSlkManager OfmSlkManager
        {
            get { return new OfmSlkManager(_manager); }
        }

        public ISessionManager SessionManager
        {
            get { return new SessionManager(_manager); }
        }

        public IEiasManager EiasManager
        {
            get { return new EiasManager(_manager); }
        }

        public ISqlRunnerManager SqlRunnerManager
        {
            get { return new SqlRunnerManager(_manager); }
        }

        public ISfmMessageLoggerManager SfmMessageLoggerManager
        {
            get { return new SfmMessageLoggerManager(_manager); }
        }

        public IOfmMessageLoggerManager OfmMessageLoggerManager
        {
            get { return new OfmMessageLoggerManager(_manager); }
        }

        public ISfmUserLoggerManager SfmUserLoggerManager
        {
            get { return new SfmUserLoggerManager(_manager); }
        }

        public IOfmUserLoggerManager OfmUserLoggerManager
        {
            get { return new OfmUserLoggerManager(_manager); }
        }

        public IDbTransportGarrono DbTransportGarrono
        {
            get { return new DbTransportGarrono(_manager); }
        }

        public IDbTransportOfm DbTransportOfm
        {
            get { return new DbTransportOfm(_manager); }
        }

        public IDbTransportWeb TransportWeb
        {
            // The property is named TransportWeb, while the type it builds is DbTransportWeb.
            get { return new DbTransportWeb(_manager); }
        }

        public ISfmValidateManager SfmValidateManager
        {
            get { return new SfmValidateManager(_manager); }
        }

        public IOfmValidateManager OfmValidateManager
        {
            get { return new OfmValidateManager(_manager); }
        }

        public IFounderManager FounderManager
        {
            get { return new FounderManager(_manager); }
        }

        public IEmailSendManager EmailSendManager
        {
            get { return new EmailSendManager(_manager); }
        }

        public ISwiftManager SwiftManager
        {
            get { return new SwiftManager(_manager); }
        }

        public IFormControlsManager FormControlsManager
        {
            // The only manager created without _manager, so it does not receive the configuration
            // this builder holds.
            get { return new FormControlsManager(); }
        }

        public IMessageTypesManager MessageTypesManager
        {
            get { return new MessageTypesManager(_manager); }
        }

        public IDocumentTemplateManager DocumentTemplateManager
        {
            get { return new DocumentTemplateManager(_manager); }
        }

        #endregion
    }
}
