/*
 * Supplies the shared base for document commands: each command holds the data manager builder,
 * exposes a Name that serves as its registry key, and runs Execute against the sending form and a
 * document, returning a list that every implementation here leaves empty. Static helpers refresh
 * open MDI child forms and close the sender form, and the Invoke helpers route errors and notices
 * to an optional information manager. ChangeDocumentCommandBase adds a save, recache, refresh and
 * rerun sequence. CommandManagerBase keeps commands in a dictionary keyed by name and gives its
 * own information manager to any command registered without one.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using ClientARM.Logics;
using FormsLibrary.Interfaces;
using DALDATIX.Common.Cashe;
using DALDATIX.Common.Interfaces;
using DALDATIX.DataManager.Common.Exceptions;
using DALDATIX.DataManager.Common.Interfaces.Builders;
using DALDATIX.DataManager.Common.Interfaces.Objects;
using DALDATIX.FormWorkerInterfaces.Interfaces;
using SFMResourceManager = DALDATIX.ResourceHandler.SimpleResourceManager;

namespace ClientARM.Base
{
    /// <summary>
    /// InformationManager may stay null; every Invoke helper then shows nothing, so a command never
    /// registered through CommandManagerBase reports its errors silently.
    /// </summary>
    internal abstract class DynamicCommandBase : ICommand
    {
        /// <summary>
        /// Set once in the constructor; derived commands reach the document manager and the
        /// validate manager through it.
        /// </summary>
        protected readonly IManagerBuilder DataManagerBuilder;

        #region Abstract

        public IInformationManager InformationManager { get; set; }

        public abstract string Name { get; }

        public abstract List<string> Execute(object sender, IDocument document);

        #endregion

        #region Constructors

        internal DynamicCommandBase(IManagerBuilder dataManagerBuilder)
        {
            this.DataManagerBuilder = dataManagerBuilder;
        }

        #endregion

        #region Messages

        /// <summary>
        /// Looks up a localized text by resource key through the current resource manager; callers
        /// pass keys such as Save.Successfully or ExcludeDocument.
        /// </summary>
        protected static string GetMessage(string message)
        {
            return SFMResourceManager.Current.GetString(message);
        }

        #endregion

        /// <summary>
        /// Walks the main form's MDI children and calls UpdateData only on those implementing
        /// IDocumentsForm; all other child forms are skipped.
        /// </summary>
        protected static void UpdateDocumentsForms(IMainForm mainForm)
        {
            foreach (Form form in mainForm.MdiChildren)
            {
                var documentForm = form as IDocumentsForm;
                if (documentForm != null)
                    documentForm.UpdateData();
            }
        }

        /// <summary>
        /// Same walk as UpdateDocumentsForms but for IRequestAdditionalInfoForm; a child
        /// implementing both interfaces is refreshed once by each helper.
        /// </summary>
        protected static void UpdateSFMRequestAdditionalInfoForms(IMainForm mainForm)
        {
            foreach (Form form in mainForm.MdiChildren)
            {
                var documentForm = form as IRequestAdditionalInfoForm;
                if (documentForm != null)
                    documentForm.UpdateData();
            }
        }

        /// <summary>
        /// Closes sender only when it is a Form; a null or non-form sender is ignored, so callers
        /// pass sender without checking it.
        /// </summary>
        protected static void CloseForm(object sender)
        {
            var form = sender as Form;
            if (form != null)
                form.Close();
        }

        /// <summary>
        /// Virtual so a derived command can change how messages surface; with no information
        /// manager the message is dropped.
        /// </summary>
        protected virtual void InvokeErrorMessage(string message)
        {
            if (InformationManager != null)
                InformationManager.ShowError(message);
        }

        protected virtual void InvokeInformationMessage(string message)
        {
            if (InformationManager != null)
                InformationManager.ShowInformation(message);
        }

        protected virtual void InvokeDataManagerException(DataManagerException exception)
        {
            if (InformationManager != null)
                InformationManager.ShowError(exception);
        }

        protected virtual void InvokeAuthorizationMessage(AuthorizationException ex)
        {
            if (InformationManager != null)
                InformationManager.ShowAuthorizationException(ex);
        }
    }

    /// <summary>
    /// Holds the cache, the dynamic form logic and the main form for commands that differ only by
    /// Name, such as the adjustment, change and delete requests.
    /// </summary>
    internal abstract class ChangeDocumentCommandBase : DynamicCommandBase
    {
        private readonly DocumentCache _documentCache;
        private readonly DynamicFormLogic _dynamicFormManager;
        private readonly IMainForm _mainForm;

        protected ChangeDocumentCommandBase(IManagerBuilder dataManagerBuilder, DynamicFormLogic dynamicFormManager,
                                            IMainForm mainForm, DocumentCache documentCache)
            : base(dataManagerBuilder)
        {
            _dynamicFormManager = dynamicFormManager;
            _mainForm = mainForm;
            _documentCache = documentCache;
        }

        /// <summary>
        /// Saves the document, updates its cache entry, refreshes both kinds of open forms and
        /// reports success. An authorization or data-manager failure is shown and returns at once,
        /// so the dynamic form does not run. After a successful save, the dynamic form logic runs
        /// for the document and the forms are refreshed again once Run returns. Other exception
        /// types are not caught and leave Execute.
        /// </summary>
        public override List<string> Execute(object sender, IDocument document)
        {
            try
            {
                DataManagerBuilder.DocumentManager.Save(document);
                // Reached only after Save returns, so a failed save leaves the cached header as it
                // was.
                _documentCache.ChangeCache(document.Header);
                UpdateDocumentsForms(_mainForm);
                UpdateSFMRequestAdditionalInfoForms(_mainForm);
                InvokeInformationMessage(GetMessage("Save.Successfully"));
            }
            catch (AuthorizationException ex)
            {
                InvokeAuthorizationMessage(ex);
                return new List<string>();
            }
            catch (DataManagerException ex)
            {
                InvokeDataManagerException(ex);
                return new List<string>();
            }
            _dynamicFormManager.Run(document);
            UpdateDocumentsForms(_mainForm);
            UpdateSFMRequestAdditionalInfoForms(_mainForm);
            return new List<string>();
        }
    }

    /// <summary>
    /// The default dictionary comparer is ordinal and case-sensitive, so "Send" and "send" would be
    /// two different keys.
    /// </summary>
    internal abstract class CommandManagerBase : ICommandManager
    {
        protected readonly IDictionary<string, ICommand> Commands = new Dictionary<string, ICommand>();

        #region Constructors

        /// <summary>
        /// This manager is the one given to commands registered without their own.
        /// </summary>
        internal CommandManagerBase(IInformationManager messageInformation)
        {
            InformationManager = messageInformation;
        }

        #endregion

        #region ICommandManager Members

        public IInformationManager InformationManager { get; set; }

        /// <summary>
        /// Returns the command under the key or throws InvalidOperationException, whose text is the
        /// localized CommandNotRegistered string formatted with the key. A null key makes
        /// ContainsKey throw ArgumentNullException before that.
        /// </summary>
        public virtual ICommand ResolveCommand(string keycommand)
        {
            if (Commands.ContainsKey(keycommand))
                return Commands[keycommand];

            throw new System.InvalidOperationException(string.Format(SFMResourceManager.Current.GetString("CommandNotRegistered"), keycommand));
        }

        /// <summary>
        /// A duplicate key is ignored silently: the first command stays, and the newcomer's
        /// InformationManager is left untouched. The manager is assigned only when the command has
        /// none, so one set earlier is kept.
        /// </summary>
        public virtual void RegisterCommand(string keycommand, ICommand comand)
        {
            if (!Commands.ContainsKey(keycommand))
            {
                if (comand.InformationManager == null)
                    comand.InformationManager = InformationManager;
                Commands.Add(keycommand, comand);
            }
        }

        /// <summary>
        /// Registers under the command's Name, for example a CancelCommand under
        /// Clicked.Cancel.ToString(). Two commands with the same Name leave only the first
        /// registered.
        /// </summary>
        public void RegisterCommand(ICommand comand)
        {
            RegisterCommand(comand.Name, comand);
        }

        #endregion
    }
}
