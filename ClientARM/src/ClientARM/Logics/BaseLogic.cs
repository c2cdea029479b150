/*
 * BaseLogic builds the client module on top of ClientArmCore. It overrides the base hooks to
 * create the main form, the document cache, the transport and the dynamic form logic, and it
 * answers messager messages from the server. Its constructor registers service factories in
 * ServiceLocator whose lambdas read this object's properties only when they are first resolved.
 * Menu events of MainForm open controllers and forms, and module updates run on background threads
 * whose events update the status bar through MainForm's marshalling methods. When the server
 * starts an update, its message is kept on MainForm and a reply is sent when the update succeeds
 * or fails.
 */
using System;
using System.Collections.Generic;
using DALDATIX.Common;
using System.Threading;
using DALDATIX.Messager.Common.Events;
using DALDATIX.Updater.Events;
using DALDATIX.RegistryHelper;
using DALDATIX.Messager.Common;
using ClientARM.Controllers;
using ClientARM.Managers.CommandManagers;
using DALDATIX.DataManager.Common.Interfaces.Objects;
using FormsLibrary.Interfaces;
using Ninject;
using SFM.ClientARM.Adapters;
using ClientARM.Forms;
using DALDATIX.SlcWorker;
using DALDATIX.Common.Cashe;
using FormsLibrary.Helper;
using DALDATIX.Core.BL.Models;
using DALDATIX.Core.PL.ViewModels;
using DALDATIX.Core.Common.DAL;
using SFM.ClientARM.ViewModelEventHandlers;
using FormsLibrary;
using Ninject.Parameters;
using DALDATIX.Core.DAL;
using DALDATIX.Core.PL.Views;
using DALDATIX.DataManager.Common.Interfaces.Managers;
using DALDATIX.DataManager.Common.Exceptions;
using System.Windows.Forms;
using ConfigurationHandler.Interfaces;
using ClientARM.Delegates;
using DALDATIX.Messager.Common.Enums;
using DALDATIX.Common.Logics;
using DALDATIX.Common.Interfaces;
using DALDATIX.Updater;
using SFM.ClientARM.DAL;
using Message = DALDATIX.Messager.Common.Message;

namespace ClientARM.Logics
{
    internal class BaseLogic : ClientArmCore
    {
        #region Поля!

        #endregion

        #region Логики!

        /// <summary>
        /// Both stay null until the base hooks create them, and TransportLogic stays null for users
        /// without the TransportUser role.
        /// </summary>
        private DynamicFormLogic DynamicFormLogic { get; set; }
        private TransportLogic TransportLogic { get; set; }

        #endregion

        #region Конструкторы!

        public BaseLogic()
        {
            // ServiceLocator.Instance must already exist here. The bindings only store factories,
            // so CurrentUser, Builder and the logics are read at first resolution, and
            // InSingletonScope keeps that first instance for the life of the kernel.
            InitServiceLocator();
        }

        #endregion 

        #region Методы!

        #region Методы ClientARM!

        /// <summary>
        /// The product name keys the registry entries, the updater records and the
        /// EnvironmentService registered below.
        /// </summary>
        protected override string ModuleName { get { return Application.ProductName; } }
        protected override string AppVersion { get { return Application.ProductVersion; } }

        private void InitServiceLocator()
        {
            ServiceLocator.Instance.Bind<EnvironmentService>().ToMethod(x => new EnvironmentService(CurrentUser, Role, Core.Config, Core.Config.Language, ModuleName, Module.SFM)).InSingletonScope();
            ServiceLocator.Instance.Bind<DBConnectionContext>().ToMethod(x => new DBConnectionContext(Builder.ConfigurationManager.Connection.ConnectionString, DALDATIX.DataManager.Authorization.SyncRoot)).InSingletonScope();
            ServiceLocator.Instance.Bind<DynamicFormLogicAdapter>().ToMethod(x => new DynamicFormLogicAdapter(DynamicFormLogic, Builder, MessageInformation)).InSingletonScope();
            ServiceLocator.Instance.Bind<IFM1EditViewModelEventHandler>().To<FM1EditViewModelEventHandler>().InSingletonScope();
            // The transport and error-handler services each build their own TransportLogicAdapter
            // around the same TransportLogic; the error handler also resolves DBConnectionContext
            // and ServiceLocator from the kernel.
            ServiceLocator.Instance.Bind<ITransportService>().ToMethod<SFMOldTransportService>(x => new SFMOldTransportService(new TransportLogicAdapter(TransportLogic, Builder, MessageInformation), x.Kernel.Get<ITimeService>())).InSingletonScope();
            ServiceLocator.Instance.Bind<IErrorHandlerService>().ToMethod<SFMOldErrorHandlerService>(x => new SFMOldErrorHandlerService(new TransportLogicAdapter(TransportLogic, Builder, MessageInformation), x.Kernel.Get<DBConnectionContext>(), x.Kernel.Get<ServiceLocator>())).InSingletonScope();
        }

        protected override IMainForm InitializeMainForm()
        {
            MainForm mf = new MainForm();
            // The user's full name is appended to the title, so CurrentUser must be set before
            // this hook runs.
            mf.Text = mf.Text + " - " + CurrentUser.LastName + " " + CurrentUser.FirstName + " " + CurrentUser.MiddleName;
            mf.DocumentsFormShowRequest += new EventHandler(MainFormDocumentsFormShowRequest);
            mf.CheckUpdate += new EventHandler(MainFormCheckUpdate);
            mf.CheckAcumulativeUpdate += new EventHandler(MainFormCheckAcumulativeUpdate);
            mf.ShowSettingsForm += new EventHandler(MainFormShowSettingsForm);
            mf.ReportsFormShowRequest += new EventHandler(FormReportsFormShowRequest);
            mf.ShowChangePasswordForm += new EventHandler(FormShowChangePasswordForm);
            mf.ShowGuideListFrom += new EventHandler(MainForm_ShowGuideListFrom);
            mf.ShowGuideKatoListFrom += new EventHandler(MainForm_ShowGuideKatoListForm);
            mf.ShowTransportLogs += new EventHandler(FormShowTransportLogs);

            return mf;
        }

        /// <summary>
        /// Логика динамических форм и её команды; создаётся после транспорта, команды отправки используют TransportLogic.
        /// </summary>
        protected override void InitializeUnknownObjects()
        {
            // The DocumentCache created in InitializeTransport is passed in, so this hook needs
            // that cache to exist already.
            DynamicFormLogic = new DynamicFormLogic(Core.Config, Builder, CurrentUser, Role, new DynamicCommandManager(MessageInformation), DocumentCache);
            DynamicFormLogic.RegisterCommands(TransportLogic);
        }

        protected override void InitializeTransport()
        {
            // The cache is built for every role, before the role check, because the document forms
            // and the dynamic form logic receive it even without transport.
            DocumentCache = new DocumentCache(Builder.DocumentManager, MessageInformation, ConfigPath, Role);
            DocumentCache.CountersChanged += new EventHandler(DocumentCashe_CountersChanged);

            // Without the TransportUser flag the method stops here, leaving TransportLoggerLogic,
            // TransportLogic and Transport unset.
            if ((Role & UserRole.TransportUser) == 0)
            {
                return;
            }

            TransportLoggerLogic = new TransportLoggerLogic();
            TransportLogic = new TransportLogic(Builder, CurrentUser, MessageInformation, Core.Config, TransportLoggerLogic, DocumentCache);
            // The transport gets a factory rather than a form: each call runs
            // InitializeProcessUpdateForm and returns the ProcessUpdateForm that call set.
            TransportLogic.InitializeProcessUpdateForm = new InitializeProcessUpdateFormDelegate(() => { InitializeProcessUpdateForm(); return ProcessUpdateForm; });
            TransportLogic.CurrentAppPath = Core.CurrentAppPath;
            TransportLogic.ModuleInformation = ModuleInformation;
            TransportLogic.Locker = Locker;
            TransportLogic.MainForm = MainForm;

            // Initialize is called last, after every property above has been assigned, and its
            // result becomes Transport.
            Transport = TransportLogic.Initialize();
        }

        private void DocumentCashe_CountersChanged(object sender, EventArgs e)
        {
            // Counters are pushed to each open MDI child that is a documents form; other children
            // are skipped, and GetCounters is called once for each such form.
            foreach (Form fm in MainForm.MdiChildren)
            {
                IDocumentsForm df = fm as IDocumentsForm;

                if (df != null)
                {
                    df.SetDocumentCounters(DocumentCache.GetCounters());
                }
            }
        }

        protected override void ShowSettingsForm()
        {
            SettingsForm settings = new SettingsForm();
            settings.SetPermissions(Role, ModuleName);

            // OK saves the configuration; any other dialog result reloads it instead of saving.
            if (settings.ShowDialog() == DialogResult.OK)
            {
                Core.Config.Save();
            }
            else
            {
                Core.Config.Reload();
            }
        }

        protected override void ConnectionEstablished(EventArgs e)
        {
        }

        /// <summary>
        /// Соединение с сервером потеряно
        /// </summary>
        protected override void ConnectionClosed(EventArgs e)
        {
        }

        protected override void MessageReceived(MessageReceivedEventArgs args)
        {
            // Message types not listed below are ignored.
            switch (args.Message.MessagerType)
            {
                case MessagerType.UpdateMessage:
                    // A fresh ModuleUpdater is built for each server request, separate from the
                    // base ModuleUpdater used by the menu, and it reads the update path from the
                    // configuration.
                    ModuleUpdater upd = new ModuleUpdater(Core.Config.UpdatePath);

                    upd.ChangeMaxProgressValue += new UpdateProcessEventHandler(ModuleUpdaterChangeMaxProgressValue);
                    upd.CheckBdUpdate += new UpdateCheckHelperEventHandler(ModuleUpdaterCheckBdUpdate);
                    upd.ProcessStatus += new ProcessStatusUpdateEventHandler(ModuleUpdaterProcessStatus);
                    upd.ShitException += new UpdateShitExceptionEventHandler(ModuleUpdaterShitException);
                    upd.SuccessfullyUpdate += new SuccessfullyUpdateEventHandler(ModuleUpdaterSuccessfullyUpdate);
                    upd.UpdateProcessFileCopy += new UpdateProcessEventHandler(ModuleUpdaterUpdateProcessFileCopy);
                    MainForm.ChangeStatusLabelVisibility(true);
                    MainForm.ChangeStatusProgressBarVisibility(true);
                    // The request is kept on MainForm so that the success and failure handlers can
                    // reply to it and then clear it.
                    MainForm.Message = args.Message;

                    Thread thread = new Thread(new ThreadStart(upd.RunUpdate));
                    // As a background thread it does not keep the process alive at exit; its
                    // events are raised on this thread and reach the form through InvokeOnForm.
                    thread.IsBackground = true;

                    thread.Start();
                    break;

                case MessagerType.NormalMessage:
                    NormalMessageForm message = new NormalMessageForm(args.Message);
                    ((MainForm)MainForm).InvokeBalloonMessage(message);
                    break;

                case MessagerType.CriticalMessage:
                    CriticalMessageForm criticalMessage = new CriticalMessageForm(args.Message);
                    // The balloon raises CriticalMessageClosed with the user's answer, and that
                    // answer is returned to the server.
                    criticalMessage.CriticalMessageClosed += new CriticalMessageFormClosedEventHandler(CriticalFormCriticalMessageClosed);
                    ((MainForm)MainForm).InvokeBalloonMessage(criticalMessage);
                    break;

                case MessagerType.RequestAllForms:
                    // Requests that arrive before the main form exists are dropped without a
                    // reply.
                    if (MainForm == null)
                    {
                        break;
                    }

                    // The reply reuses the received message, carrying the titles of the open MDI
                    // children as its content.
                    List<string> forms = new List<string>();

                    foreach (Form f in MainForm.MdiChildren)
                    {
                        forms.Add(f.Text);
                    }

                    Message m = args.Message;
                    m.MessageContent = forms;

                    MessagerClient.SendMessageToServer(m);
                    break;

                case MessagerType.RequestUpdateSettings:
                    if (MainForm == null)
                    {
                        break;
                    }

                    Message mess = args.Message;
                    // The answer is the current update path from the configuration.
                    mess.MessageContent = Core.Config.UpdatePath;

                    MessagerClient.SendMessageToServer(mess);
                    break;

                case MessagerType.SetUpdateSettings:
                    // The path is changed in memory first, and a failed Save is ignored, so the
                    // new value applies to this session even when it was not stored.
                    Core.Config.UpdatePath = args.Message.MessageContent.ToString();

                    try
                    {
                        Core.Config.Save();
                    }
                    catch
                    {
                    }
                    break;
            }
        }

        private void CriticalFormCriticalMessageClosed(object sender, CriticalMessageFormClosedEventArgs args)
        {
            Message result = args.Message;
            // The reply is the original message with the Boolean confirmation as its content.
            result.MessageContent = args.Confirmed;
            MessagerClient.SendMessageToServer(result);
        }

        protected override Boolean CheckBdUpdate(String version)
        {
            // When either caught data-manager exception occurs, it is shown and the method returns
            // false, so an error counts as no update needed; other exceptions propagate to the
            // updater.
            Boolean isNeedUpdate = false;
            try
            {
                // The request identifies this machine by IP, Windows account and ModuleName.
                IModuleUpdate info = Builder.SfmUpdaterManager.Create();
                info.Ip = Core.Ip;
                info.WindowsAccount = Core.CurrentWindowsAccount;
                info.ModuleName = ModuleName;

                isNeedUpdate = Builder.SfmUpdaterManager.CheckUpdate(info);
            }
            catch (AuthorizationException authException)
            {
                MessageInformation.ShowAuthorizationException(authException);
            }
            catch (DataManagerException exp)
            {
                MessageInformation.ShowError(exp);
            }

            return isNeedUpdate;
        }

        protected override void SetVersion(String moduleName, String version)
        {
            try
            {
                IModuleUpdate info = Builder.SfmUpdaterManager.Create();
                info.Ip = Core.Ip;
                info.WindowsAccount = Core.CurrentWindowsAccount;
                info.ModuleName = ModuleName;
                // The record stores the new version and the local time of the change, keyed by IP,
                // Windows account and ModuleName.
                info.Version = version;
                info.LastDate = DateTime.Now;
                Builder.SfmUpdaterManager.SetModuleVersion(info);
            }
            catch (AuthorizationException authException)
            {
                MessageInformation.ShowAuthorizationException(authException);
            }
            catch (DataManagerException exp)
            {
                MessageInformation.ShowError(exp);
            }
        }

        protected override void SetCurrentOrganisationName()
        {
            try
            {
                // The passport is read before the null check, so its errors are shown even when no
                // user is set; a failed read leaves CurrentUser unchanged.
                IPassport temp = Builder.SfmPassportManager.Get();

                if (CurrentUser != null)
                {
                    // The organisation name is built from the user's last and first names, while
                    // the organisation details below are copied field by field from the passport
                    // onto the user object.
                    CurrentOrganisationName = CurrentUser.LastName + " " + CurrentUser.FirstName;

                    CurrentUser.VelvazoCode = temp.VelvazoCode;
                    CurrentUser.Directory = temp.Directory;
                    CurrentUser.FullName = temp.FullName;
                    CurrentUser.House = temp.House;
                    CurrentUser.KatoCode = temp.KatoCode;
                    CurrentUser.MainCode = temp.MainCode;
                    CurrentUser.Office = temp.Office;
                    CurrentUser.Oked = temp.Oked;
                    CurrentUser.Okpo = temp.Okpo;
                    CurrentUser.OrganisationRegistered = temp.OrganisationRegistered;
                    CurrentUser.OrganisationFormType = temp.OrganisationFormType;
                    CurrentUser.PostIndex = temp.PostIndex;
                    CurrentUser.RegistrationDate = temp.RegistrationDate;
                    CurrentUser.RegistrationNumber = temp.RegistrationNumber;
                    CurrentUser.ShortName = temp.ShortName;
                    CurrentUser.Street = temp.Street;
                    CurrentUser.TaxCode = temp.TaxCode;
                    CurrentUser.Area = temp.Area;
                    CurrentUser.City = temp.City;
                    CurrentUser.District = temp.District;
                    CurrentUser.NameFasti = temp.NameFasti;
                    CurrentUser.AreaId = temp.AreaId;
                    CurrentUser.CityId = temp.CityId;
                    CurrentUser.DistrictId = temp.DistrictId;
                    CurrentUser.StreetId = temp.StreetId;
                    CurrentUser.HouseId = temp.HouseId;
                    CurrentUser.OfficeId = temp.OfficeId;
                    CurrentUser.DocType = temp.DocType;
                    CurrentUser.DocSeries = temp.DocSeries;
                    CurrentUser.DocNumber = temp.DocNumber;
                    CurrentUser.DocIssued = temp.DocIssued;
                    CurrentUser.DocDate = temp.DocDate;
                    CurrentUser.VELVAZOType = temp.VELVAZOType;
                }
            }
            catch (AuthorizationException authException)
            {
                MessageInformation.ShowAuthorizationException(authException);
            }
            catch (DataManagerException exp)
            {
                MessageInformation.ShowError(exp);
            }
        }

        private void FormShowChangePasswordForm(object sender, EventArgs e)
        {
            var controller = new SetUserPasswordFormController(Builder, MessageInformation, CurrentUser);
            controller.Show();
        }

        private void MainFormDocumentsFormShowRequest(object sender, EventArgs args)
        {
            // A new controller is created on each click; TransportLogic is null here for users
            // without the transport role.
            var controller = new DocumentsFormController(Builder, Role, MessageInformation, TransportLogic, DynamicFormLogic, DocumentCache);
            controller.Show();
        }

        private void MainFormShowSettingsForm(object sender, EventArgs e)
        {
            ShowSettingsForm();
        }

        private void MainFormCheckUpdate(object sender, EventArgs e)
        {

            // ModuleUpdater comes from the base class, and when it is null only an information
            // message is shown.
            if (ModuleUpdater != null)
            {
                // DownloadPath is refreshed on every click, so a path changed in settings or by
                // the server is the one used.
                ModuleUpdater.DownloadPath = Core.Config.UpdatePath;
                Thread thread = new Thread(new ThreadStart(ModuleUpdater.RunUpdate));
                thread.IsBackground = true;

                InitializeProcessUpdateForm();

                // The update thread starts once its modal window is shown: Mono's modal loop
                // disables every window open when it begins, the updater's message boxes too.
                ((Form)ProcessUpdateForm).Shown += (s, a) => thread.Start();
                // ShowDialog blocks this handler until the update window is closed.
                ProcessUpdateForm.ShowDialog();
            }
            else
            {
                MessageInformation.ShowInformation(Core.GetMessage("UpdateModuleNotInit"));
            }
        }

        private void MainFormCheckAcumulativeUpdate(object sender, EventArgs e)
        {
            if (ModuleUpdater != null)
            {
                // Same sequence as MainFormCheckUpdate, but the thread runs CumulativeUpdate
                // instead of RunUpdate.
                ModuleUpdater.DownloadPath = Core.Config.UpdatePath;
                Thread thread = new Thread(new ThreadStart(ModuleUpdater.CumulativeUpdate));
                thread.IsBackground = true;

                InitializeProcessUpdateForm();

                // The update thread starts once its modal window is shown: Mono's modal loop
                // disables every window open when it begins, the updater's message boxes too.
                ((Form)ProcessUpdateForm).Shown += (s, a) => thread.Start();
                ProcessUpdateForm.ShowDialog();
            }
            else
            {
                MessageInformation.ShowInformation(Core.GetMessage("UpdateModuleNotInit"));
            }
        }

        private void MainForm_ShowGuideListFrom(object sender, EventArgs e)
        {
            ViewBuilderService service = ServiceLocator.Instance.Get<ViewBuilderService>();
            XAMLContainerForm frm = service.GetDirectoriesForm(false);
            // sender is the MainForm that raised the event, so the directory form opens as its MDI
            // child; the Boolean argument is false here and true in the KATO handler.
            frm.MdiParent = (Form)sender;
            frm.Show();
        }

        void MainForm_ShowGuideKatoListForm(object sender, EventArgs e)
        {
            ViewBuilderService service = ServiceLocator.Instance.Get<ViewBuilderService>();
            XAMLContainerForm frm = service.GetDirectoriesForm(true);
            frm.MdiParent = (Form)sender;
            frm.Show();
        }

        private void FormShowTransportLogs(object sender, EventArgs e)
        {
            // This is reached only from the transport log menu item, which SetPermissions enables
            // only for the TransportUser role, the same role for which InitializeTransport creates
            // TransportLoggerLogic.
            TransportLoggerLogic.Show();
        }

        private void FormReportsFormShowRequest(object sender, EventArgs e)
        {
            ReportsFormController sc = new ReportsFormController(Builder, MessageInformation);
            sc.Show();
        }

        #endregion

        #region Методы UpdaterModule!

        /// <summary>
        /// Updater events arrive on the updater thread, and MainForm's methods marshal each change
        /// onto the form.
        /// </summary>
        private void ModuleUpdaterUpdateProcessFileCopy(object sender, UpdateProcessEventArgs args)
        {
            MainForm mf = (MainForm)MainForm;
            // CopyCount becomes the progress value, which MainForm clamps to the maximum set
            // through ChangeMaxProgressValue.
            mf.ChangeProgressBarValue(args.CopyCount);
        }

        private void ModuleUpdaterSuccessfullyUpdate(object sender, SuccessfullyUpdateEventArgs args)
        {
            // The module is registered in the registry on its first successful update.
            if (!RegistryModuleHelper.IsModuleInstaled(ModuleName))
            {
                RegistryModuleHelper.InstallModule(ModuleName);
            }

            if (RegistryModuleHelper.GetVersion(ModuleName) != args.Version && !String.IsNullOrEmpty(args.Version))
            {
                RegistryModuleHelper.SetVersion(ModuleName, args.Version);
                SetVersion(ModuleName, args.Version);
            }

            // IsLogicRestart takes the updater's restart flag.
            IsLogicRestart = args.NeedRestart;

            MainForm mf = (MainForm)MainForm;
            mf.ChangeStatusLabelVisibility(false);
            mf.ChangeStatusProgressBarVisibility(false);

            // A reply is sent only for updates requested by the server, because menu-started
            // updates leave Message null. Message is cleared before sending so a later update does
            // not answer the same request, and the reply built from Clone carries UpdateComplete
            // with the restart flag as content.
            if (mf.Message != null)
            {
                Message m = (Message)mf.Message.Clone();
                m.MessagerType = MessagerType.UpdateComplete;
                mf.Message = null;
                m.MessageContent = args.NeedRestart;

                MessagerClient.SendMessageToServer(m);
            }

            if (args.NeedRestart)
            {
                ShowBalloonWindow(Core.GetMessage("ModuleUpdated"));
            }
        }

        private void ModuleUpdaterShitException(object sender, UpdateShitExceptionEventArgs args)
        {
            MainForm mf = (MainForm)MainForm;
            mf.ChangeStatusLabelVisibility(false);
            mf.ChangeStatusProgressBarVisibility(false);

            // A failure is answered the same way, with UpdateException and the exception as
            // content; the registry and the stored version are not touched.
            if (mf.Message != null)
            {
                Message m = (Message)mf.Message.Clone();
                m.MessagerType = MessagerType.UpdateException;
                mf.Message = null;
                m.MessageContent = args.Exception;

                MessagerClient.SendMessageToServer(m);
            }
        }

        private void ModuleUpdaterProcessStatus(object sender, ProcessStatusUpdateEventArgs args)
        {
            MainForm mf = (MainForm)MainForm;
            mf.ChangeStatusLabelText(args.ProcessStatus);
        }

        private void ModuleUpdaterCheckBdUpdate(object sender, UpdateCheckHelperEventArgs args)
        {
            // The updater asks through this event whether the database side needs an update, and
            // the answer is written back into its args.
            args.IsNeedUpdate = CheckBdUpdate(args.Version);
        }

        private void ModuleUpdaterChangeMaxProgressValue(object sender, UpdateProcessEventArgs args)
        {
            MainForm mf = (MainForm)MainForm;
            mf.ChangeProgressBarMaxValue(args.CopyCount);
        }

        private void ShowBalloonWindow(String message)
        {
            // The restart notice reuses the received-document balloon with its own text.
            DocumentReceivedBalloonForm baloon = new DocumentReceivedBalloonForm();
            baloon.Message = message;
            ((MainForm)MainForm).InvokeBalloonMessage(baloon);
        }

        #endregion

        #endregion
    }
}
