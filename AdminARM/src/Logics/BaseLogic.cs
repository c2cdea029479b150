/*
 * Runs the administrator workstation's main window. It hooks the main form's menu events to
 * handlers that open MDI child forms and read or write users, roles, passports, founders,
 * directories and documents through Builder's managers. Most handlers report
 * AuthorizationException and DataManagerException through MessageInformation and keep going. The
 * transport built in InitializeTransport passes incoming update messages to
 * Transport_ReceiveMessage, which saves them, refreshes the open document lists and answers with a
 * ticket; update requests go out through SendUpdateRequest. Open child windows are refreshed by
 * scanning MainForm.MdiChildren, so those refresh helpers only reach windows that are already
 * open.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using AdminARM.Forms;
using FormsLibrary;
using FormsLibrary.Enums;
using FormsLibrary.FormsData;
using FormsLibrary.Helper;
using FormsLibrary.Interfaces;
using log4net;
using Ninject;
using DALDATIX.Common;
using DALDATIX.Common.Interfaces;
using DALDATIX.Common.Logics;
using DALDATIX.Core.BL;
using DALDATIX.Core.BL.Models;
using DALDATIX.Core.Common.BL.Models;
using DALDATIX.Core.Common.DAL;
using DALDATIX.Core.DAL;
using DALDATIX.Core.PL.Views;
using DALDATIX.Core.SFMAdminARM.BL;
using DALDATIX.Core.SFMAdminARM.DAL;
using DALDATIX.DataManager;
using DALDATIX.DataManager.Common.Enums;
using MessageType = DALDATIX.DataManager.Common.Enums.MessageType;
using DALDATIX.DataManager.Common.Exceptions;
using DALDATIX.DataManager.Common.Exceptions.Enums;
using DALDATIX.DataManager.Common.Interfaces.Objects;
using DALDATIX.DataManager.Common.Objects;
using DALDATIX.DataManager.DataObjects;
using Founder = DALDATIX.DataManager.DataObjects.Founder;
using DALDATIX.Messager.Common;
using DALDATIX.Messager.Common.Enums;
using DALDATIX.Messager.Common.Events;
using DALDATIX.ProxyTransport;
using DALDATIX.ProxyTransport.Events;
using DALDATIX.ProxyTransport.Exceptions;
using DALDATIX.ProxyTransport.Helper;
using TransportMessage = DALDATIX.ProxyTransport.Helper.TransportMessage;
using DALDATIX.ProxyTransport.Interfaces;
using DALDATIX.ProxyTransport.Configuration;
using DALDATIX.Messager.Server;
using DALDATIX.Updater;
using DALDATIX.Messager.Server.Events;
using DALDATIX.FormManager;
using DALDATIX.FormManager.Exceptions;
using DALDATIX.FormWorkerInterfaces.Enums;
using DALDATIX.FormWorkerInterfaces.Helper;
using DALDATIX.FormWorkerInterfaces.Helper.UpdateHelper;
using DALDATIX.FormWorkerInterfaces.Interfaces;

namespace AdminARM.Logics {

    /// <summary>
    /// Базовый класс логик
    /// </summary>
    internal class BaseLogic : AdminArmCore {

        /// <summary>
        /// Progress window for the module-training update started in
        /// SfmUpdateFormModulesTrainingUpdate. The helper_ handlers write to it and skip their work
        /// while it is null. Each new run disposes the previous window before replacing it. The
        /// locals named updateForm inside adminDocumentsForm_SelectedDocumentValue are a different
        /// variable and do not touch this field.
        /// </summary>
        protected IUpdateProgressForm updateForm;
        /// <summary>
        /// The service bindings are registered before anything can resolve them, because the forms
        /// opened later ask ServiceLocator for these services.
        /// </summary>
        public BaseLogic() {
            // The ToMethod lambdas run only when a service is first resolved, so CurrentUser,
            // Role, Core.Config and MainForm are read at that moment, not here. InSingletonScope
            // then keeps that first instance for every later Get.
            InitServiceLocator();
        }

        /// <summary>
        /// Наименование модуля
        /// </summary>
        protected override string ModuleName { get { return Application.ProductName; } }

        /// <summary>
        /// Версия модуля
        /// </summary>
        protected override string AppVersion { get { return Application.ProductVersion; } }

        /// <summary>
        /// Настройки для поставщика
        /// </summary>
        private FastiTransportConfig FastiTransportConfig {
            // A new config object is built from Core.Config on every read, so a setting saved
            // through the settings form applies the next time this property is read.
            get {
                // HomeDirectory and TempPath both take FastiTempPath. The two timeouts go through
                // Convert.ToInt32 because FastiTransportConfig holds them as integers.
                return new FastiTransportConfig() {
                                                      FastiDllPath = Core.Config.FastiDllPath,
                                                      HomeDirectory = Core.Config.FastiTempPath,
                                                      KeyPath = Core.Config.FastiKeyPath,
                                                      LocalTimeOut = Convert.ToInt32(Core.Config.FastiLocalTimeOut),
                                                      PassiveMode = Core.Config.FastiPassiveMode,
                                                      Port = Core.Config.FastiPort,
                                                      Server = Core.Config.FastiServer,
                                                      TempPath = Core.Config.FastiTempPath,
                                                      Timeout = Convert.ToInt32(Core.Config.FastiTimeOut)
                                                  };
            }
        }

        /// <summary>
        /// Инициализация главной формы
        /// </summary>
        /// <returns>Возвращает главную форму</returns>
        protected override IMainForm InitializeMainForm() {
            // The title keeps the form's own text and appends " - " followed by LastName,
            // FirstName and MiddleName, each separated by a space. CurrentUser must already be
            // loaded when this runs.
            var form = new MainForm();
            form.Text += " - " + CurrentUser.LastName + " " + CurrentUser.FirstName + " " + CurrentUser.MiddleName;
            // Each subscription routes a menu action of the main form to a handler in this class.
            // A menu event with no subscription here does nothing in this class.
            form.ShowUsersForm += MainFormShowUsersForm;
            form.ShowSettingsForm += MainFormShowSettingsForm;
            form.ShowMessagerAdminForm += MainFormShowMessagerAdminForm;
            form.MainFormCheckUpdate += MainFormCheckUpdate;
            form.ShowDocumentsFrom += MainFormShowDocumentsFrom;
            form.DownloadAcumulativeUpdate += MainFormDownloadAcumulativeUpdate;
            form.PassportDataFormShowRequest += form_PassportDataFormShowRequest;
            form.ShowGuideListFrom += MainForm_ShowGuideListFrom;
            form.ShowGuideKatoListFrom += MainForm_ShowGuideKatoListForm;
            form.UserLogsShow += form_UserLogsShow;
            form.ShowOrganisationFounderListForm += MainForm_ShowOrganisationFounderListForm;
            // InvokerForm is set only when the transport already exists when the form is built, so
            // this link depends on InitializeTransport having run before InitializeMainForm.
            if (Transport != null) {
                Transport.InvokerForm = form;
            }
            return form;
        }        

        /// <summary>
        /// Инициализация поставщика
        /// </summary>
        protected override void InitializeTransport(){
            // The flag from Core.Config.IsCheckIncomingAuto is passed to the default transport as
            // it is built.
            Transport = TransportBuilder.GetDefaultTransport(Core.Config.IsCheckIncomingAuto);
            // The four handlers are attached before Init, so any event the transport raises from
            // Init onward reaches them.
            Transport.ReceiveMessage += Transport_ReceiveMessage;
                Transport.DocumentIsSent += Transport_DocumentSended;
                Transport.DocumentsNotFound += Transport_DocumentsNotFound;
                Transport.DocumentIsNotSent += Transport_DocumentNotSended;

                // The Fasti transport is configured from the FastiTransportConfig property, which
                // reads Core.Config at this moment.
                var fastiTransport = TransportBuilder.GetFastiTransport(FastiTransportConfig);
                // NecessaryTypes names the same two message types that Transport_ReceiveMessage
                // saves. Any other type that reaches that handler is marked as not received.
                fastiTransport.NecessaryTypes = new List<MessageType>{MessageType.NewUpdateModules,MessageType.NotApprovedRequestUpdateModulesCheckRequest};
                // The Fasti transport is added to the default transport's collection before Init,
                // so Init runs with it included.
                Transport.CollectionAdd(fastiTransport);

                // Init must come after the handlers and the collection member are in place, and
                // before CheckIncomingInterval is set.
                Transport.Init();
                // Dots are turned into commas before Convert.ToDecimal parses the text with the
                // current culture. For example, "1.5" becomes "1,5".
                var checkIncomingInterval = Core.Config.CheckIncomingInterval.Replace(".", ",");
                // An empty setting leaves the transport's own interval unchanged.
                if (!string.IsNullOrEmpty(checkIncomingInterval)) {
                    try{
                        // If the text cannot be parsed, the catch below swallows the error and the
                        // transport keeps its previous interval.
                        Transport.CheckIncomingInterval = (double) Convert.ToDecimal(checkIncomingInterval);
                    }
                    catch {
                    }
                }
        }

        /// <summary>
        /// Показ окна настроек
        /// </summary>
        protected override void ShowSettingsForm() {
            // The settings dialog is modal, so the call returns only after the user closes it.
            var form = new SettingsForm();
            if (form.ShowDialog() == DialogResult.OK) {
                // OK writes the current settings to storage.
                Core.Config.Save();
            }
            else {
                // Any other result rereads the stored settings, so a cancelled dialog leaves
                // Core.Config as it was last saved.
                Core.Config.Reload();
            }
        }

        /// <summary>
        /// Проверка обновлений БД
        /// </summary>
        /// <param name="version">Версия БД</param>
        /// <returns>Если требуется обновление возвращает true,
        /// иначе false</returns>
        protected override bool CheckBdUpdate(string version) {
            // The result stays false when the check throws DataManagerException, so a failed check
            // reads as "no update needed". Other exception types are not caught here.
            var isUpdated = false;
            try {
                // The module record is identified by the machine IP, the Windows account and this
                // module's name before it is passed to CheckUpdate.
                var module = Builder.SfmUpdaterManager.Create();
                module.Ip = Core.Ip;
                module.WindowsAccount = Core.CurrentWindowsAccount;
                module.ModuleName = ModuleName;
                // The manager's answer is returned unchanged: true when an update is required.
                isUpdated = Builder.SfmUpdaterManager.CheckUpdate(module);
            }
            catch (DataManagerException e) {
                MessageInformation.ShowError(e);
            }
            return isUpdated;
        }

        /// <summary>
        /// Установка версии модуля
        /// </summary>
        /// <param name="moduleName">Имя модуля</param>
        /// <param name="version">версия</param>
        protected override void SetVersion(string moduleName, string version) {
            // Stores the version for this module under the same IP, Windows account and
            // module-name identity that CheckBdUpdate uses.
            try {
                var module = Builder.SfmUpdaterManager.Create();
                module.Ip = Core.Ip;
                module.WindowsAccount = Core.CurrentWindowsAccount;
                module.ModuleName = ModuleName;
                module.Version = version;
                // LastDate uses local time from DateTime.Now.
                module.LastDate = DateTime.Now;
                // A DataManagerException is shown and swallowed, so the caller cannot tell whether
                // the version was stored.
                Builder.SfmUpdaterManager.SetModuleVersion(module);
            }
            catch (DataManagerException e) {
                MessageInformation.ShowError(e);
            }
        }

        /// <summary>
        /// Установка наименования организации
        /// </summary>
        protected override void SetCurrentOrganisationName() {
            try {
                // The passport is read before CurrentUser is checked, so a failed read ends the
                // method before any field is copied.
                var passport = Builder.SfmPassportManager.Get();
                if (CurrentUser != null) {
                    // CurrentOrganisationName is built from the user's last name and first name
                    // joined by a space, not from the passport.
                    CurrentOrganisationName = CurrentUser.LastName + " " + CurrentUser.FirstName;
                    // Copies the passport fields onto CurrentUser so later code can read them from
                    // the user. SendUpdateRequest, for example, relies on NameFasti copied here.
                    CurrentUser.VelvazoCode = passport.VelvazoCode;
                    CurrentUser.Directory = passport.Directory;
                    CurrentUser.FullName = passport.FullName;
                    CurrentUser.House = passport.House;
                    CurrentUser.KatoCode = passport.KatoCode;
                    CurrentUser.MainCode = passport.MainCode;
                    CurrentUser.Office = passport.Office;
                    CurrentUser.Oked = passport.Oked;
                    CurrentUser.Okpo = passport.Okpo;
                    CurrentUser.OrganisationRegistered = passport.OrganisationRegistered;
                    CurrentUser.PostIndex = passport.PostIndex;
                    CurrentUser.RegistrationDate = passport.RegistrationDate;
                    CurrentUser.RegistrationNumber = passport.RegistrationNumber;
                    CurrentUser.ShortName = passport.ShortName;
                    CurrentUser.Street = passport.Street;
                    CurrentUser.TaxCode = passport.TaxCode;
                    CurrentUser.Area = passport.Area;
                    CurrentUser.City = passport.City;
                    CurrentUser.District = passport.District;
                    CurrentUser.NameFasti = passport.NameFasti;
                }
            }
            catch (AuthorizationException ex) {
                MessageInformation.ShowAuthorizationException(ex);
            }
            catch (DataManagerException e) {
                MessageInformation.ShowError(e);
            }
        }

        /// <summary>
        /// Обрабатывает сообщение, полученное от клиента
        /// </summary>
        /// <param name="args">Данные сообщения</param>
        protected override void MessageReceived(MessageReceivedEventArgs args) {
            // Dispatches on the messenger message type. Types not listed here fall through the
            // switch and are ignored.
            switch (args.Message.MessagerType) {
                case MessagerType.RequestAllForms:
                    try {
                        // MessageContent is expected to be a sequence of form names. Content of
                        // any other type raises InvalidCastException, which the empty catch below
                        // swallows, so no list is shown.
                        var clientFormsName = (IEnumerable<string>) args.Message.MessageContent;
                        var currentReportsData = new List<ShowClientFormsFormData>();
                        foreach (var clientName in clientFormsName) {
                            // Each client form name becomes one row of report data. Three names
                            // give three rows, in the order they arrived.
                            currentReportsData.Add(new ShowClientFormsFormData{FormName = clientName});
                        }
                        var mainForm = (MainForm) MainForm;
                        // The list goes to the main form together with the client that sent it,
                        // through InvokeShowReportsListForm.
                        mainForm.InvokeShowReportsListForm(currentReportsData, args.Message.Client);
                    }
                    catch (InvalidCastException) {
                    }
                    break;
                case MessagerType.CriticalMessage:
                    // The content is cast to bool. A value of false means the client did not
                    // accept the critical message, and a warning naming the client's module is
                    // shown.
                    var result = (bool) args.Message.MessageContent;
                    if (!result) {
                        MessageBox.Show(args.Message.Client.ModuleName + " " + Core.GetMessage("NotTakeCriticalMessage"), Core.GetMessage("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    break;
                case MessagerType.RequestUpdateSettings:
                    // The UpdatePath text is formatted with the client's module name and the
                    // reported path. When that path is empty, the Warning text is used in its
                    // place.
                    var message =
                        string.Format(
                            Core.GetMessage("UpdatePath"),
                            args.Message.Client.ModuleName,
                            string.IsNullOrEmpty(args.Message.MessageContent.ToString()) ? Core.GetMessage("Warning") : args.Message.MessageContent);
                    ShowBalloonWindow(message);
                    break;
                case MessagerType.UpdateException:
                    // The error text reported by the client is placed into the ErrorsDuringUpdate
                    // template after the client's module name.
                    var errorsText =
                        string.Format(
                            Core.GetMessage("ErrorsDuringUpdate"),
                            args.Message.Client.ModuleName,
                            args.Message.MessageContent);
                    // Unlike the other notices, this one uses CriticalMessageForm rather than the
                    // balloon form used by ShowBalloonWindow.
                    var balloonMessageError = new FormsLibrary.CriticalMessageForm(errorsText, false);
                    var mainFormError = (MainForm) MainForm;
                    mainFormError.InvokeBalloonMessage(balloonMessageError);
                    break;
                case MessagerType.UpdateComplete:
                    string workplaceUpdateNotificationString;
                    // The content is cast to bool. True gives the Success ending and false the
                    // NotRequired ending, both after the client's module name.
                    var updatedResult = (bool) args.Message.MessageContent;
                    if (updatedResult) {
                        workplaceUpdateNotificationString = Core.GetMessage("WorkplaceUpdate") + args.Message.Client.ModuleName + Core.GetMessage("WorkplaceUpdate.Success");
                    }
                    else {
                        workplaceUpdateNotificationString = Core.GetMessage("WorkplaceUpdate") + args.Message.Client.ModuleName + Core.GetMessage("WorkplaceUpdate.NotRequired");
                    }
                    ShowBalloonWindow(workplaceUpdateNotificationString);
                    break;
            }
        }

        /// <summary>
        /// Показывает уведомление для оператора
        /// </summary>
        /// <param name="message">Уведомление</param>
        private void ShowBalloonWindow(string message) {
            // Shared path for plain text notices: the message goes into a balloon form, and the
            // main form's InvokeBalloonMessage shows it.
            var balloonMessage = new DocumentReceivedBalloonForm();
            balloonMessage.Message = message;
            // The cast needs MainForm to be the concrete MainForm class that InitializeMainForm
            // creates.
            var mainForm = (MainForm) MainForm;
            mainForm.InvokeBalloonMessage(balloonMessage);
        }

        private void InitServiceLocator() {
            // EnvironmentService bundles the current user, role, config, language, module name and
            // static directories. All of them are read when the service is first resolved.
            ServiceLocator.Instance.Bind<EnvironmentService>().ToMethod(x => new EnvironmentService(CurrentUser, Role, Core.Config, Core.Config.Language, ModuleName, Module.StaticDirectories)).InSingletonScope();
            // The connection context shares Authorization.SyncRoot with the rest of the program,
            // so database work through it uses that same lock object.
            ServiceLocator.Instance.Bind<DBConnectionContext>().ToMethod(x => new DBConnectionContext(Builder.ConfigurationManager.Connection.ConnectionString, Authorization.SyncRoot)).InSingletonScope();
            // Lets forms resolve the main window through the service locator. The lambda returns
            // whatever MainForm holds on the first resolution.
            ServiceLocator.Instance.Bind<IMainForm>().ToMethod(x => MainForm).InSingletonScope();

        }

        /// <summary>
        /// Обновление данных на форме пользователей
        /// </summary>
        private void UpdateUsersFormData() {
            // Every open UsersForm reloads its list. With no such window open, nothing happens.
            foreach (var child in MainForm.MdiChildren) {
                if (child is UsersForm) {
                    (child as UsersForm).GetUsersList();
                }
            }
        }

        /// <summary>
        /// Обновляет список пользователей на форме пользователей
        /// </summary>
        /// <param name="cachedUsersList">Список пользователей</param>
        /// <param name="roleID">Роль текущего пользователя</param>
        private void UpdateUsersList(List<IShortUser> cachedUsersList, int roleID) {
            // Passes the given list and role ID to each open UsersForm, so that no window has to
            // reload the list itself.
            foreach (var child in MainForm.MdiChildren) {
                if (child is UsersForm) {
                    (child as UsersForm).UpdateUsers(cachedUsersList, roleID);
                }
            }
        }

        /// <summary>
        /// Обновление данных на форме репликаций
        /// </summary>
        private void UpdateDocumentsForm() {
            // Each open child that implements IDocumentsForm reloads its data. Most document,
            // receive and update handlers in this class call this after they succeed.
            foreach (var child in MainForm.MdiChildren) {
                if (child is IDocumentsForm) {
                    (child as IDocumentsForm).UpdateData();
                }
            }
        }

        /// <summary>
        /// Обновление данных на форме через MessagerTransport
        /// </summary>
        private void UpdateMessagerAdminForm() {
            // This helper checks MainForm for null because client connect and disconnect events
            // can arrive before the main window exists.
            if (MainForm != null) {
                foreach (var child in MainForm.MdiChildren) {
                    if (child is IMessagerAdminForm) {
                        var form = (IMessagerAdminForm) child;
                        // A fresh getter is assigned that reads MessagerServer.Clients each time
                        // it is called, so the form sees the current client list.
                        form.GetterSelectedClients = () => { return MessagerServer.Clients; };
                    }
                }
            }
        }

        /// <summary>
        /// A null founder is passed after an add or a delete, and the saved founder after an edit.
        /// What each value means is decided by OrganisationFounderListForm.UpdateFormData.
        /// </summary>
        private void UpdateOrganisationFounderListForm(Founder founder) {
            // Every open founder list window gets the update.
            foreach (var child in MainForm.MdiChildren) {
                if (child is OrganisationFounderListForm) {
                    (child as OrganisationFounderListForm).UpdateFormData(founder);
                }
            }
        }

        /// <summary>
        /// Обрабатывает событие кнопки показать форму настроек
        /// </summary>
        private void MainFormShowSettingsForm(object sender, EventArgs e) {
            ShowSettingsForm();
        }

        /// <summary>
        /// Создание формы паспорта
        /// </summary>
        private void form_PassportDataFormShowRequest(object sender, EventArgs e) {
            // The directory service is passed into the passport form's constructor. The directory
            // getters below are set afterwards.
            var directoryService = ServiceLocator.Instance.Get<IDirectoryService>();
            var form = new PassportDataForm(directoryService);
            form.MdiParent = (Form) MainForm;
            // The form is added to the Window menu before it is shown, as every MDI child in this
            // class is.
            MdiWorkLogic.AddToWindowItemsMenu(form);
            IPassport passport = null;
            // Territorial regions are always read in Russian. On an error the message is shown and
            // null is returned to the form.
            form.DirectoryItemGetter = () => {
                List<IStaticDirectoryItem> items = null;
                try {
                    items = Builder.StaticDirectoryManager.Get(StaticDirectoryType.TerritorialCodesTreeRegion, (int) Language.Values.Russian);
                }
                catch (AuthorizationException ex) {
                    MessageInformation.ShowAuthorizationException(ex);
                }
                catch (DataManagerException ex) {
                    MessageInformation.ShowError(ex);
                }
                return items;
            };
            try {
                // If the passport read fails, passport stays null and the form is still opened and
                // filled with null below.
                passport = Builder.SfmPassportManager.Get();
            }
            catch (AuthorizationException ex) {
                MessageInformation.ShowAuthorizationException(ex);
            }
            catch (DataManagerException ex) {
                MessageInformation.ShowError(ex);
            }
            // KATO items are read for the type, language and id the form asks for. A failure
            // returns null after the error is shown.
            form.KatoDataItemGetter = (type, lang, id) => {
                List<IStaticDirectoryItem> items = null;
                try {
                    items = Builder.StaticDirectoryManager.GetKATOs(type, lang, id);
                }
                catch (AuthorizationException ex) {
                    MessageInformation.ShowAuthorizationException(ex);
                }
                catch (DataManagerException ex) {
                    MessageInformation.ShowError(ex);
                }
                return items;
            };

            // Organisation form types, in Russian. A failure returns null.
            form.OrganisationTypeFormItemGetter = () => {
                List<IStaticDirectoryItem> items = null;
                try {
                    items = Builder.StaticDirectoryManager.Get(StaticDirectoryType.OrganisationFormTypes, (int) Language.Values.Russian);
                }
                catch (AuthorizationException ex) {
                    MessageInformation.ShowAuthorizationException(ex);
                }
                catch (DataManagerException ex) {
                    MessageInformation.ShowError(ex);
                }
                return items;
            };
            // Document types, in Russian. A failure returns null.
            form.DocTypeFormItemGetter = () => {
                List<IStaticDirectoryItem> items = null;
                try {
                    items = Builder.StaticDirectoryManager.Get(StaticDirectoryType.DocType, (int) Language.Values.Russian);
                }
                catch (AuthorizationException ex) {
                    MessageInformation.ShowAuthorizationException(ex);
                }
                catch (DataManagerException ex) {
                    MessageInformation.ShowError(ex);
                }
                return items;
            };

            // The Bind calls and the passport load come after every getter is set, and the save
            // handlers are attached before Show.
            form.BindVelvazoCodes();
            form.BindOrganisationType();
            form.BindDocTypes();
            form.BindArea();
            form.BindOked();
            form.LoadPassportDataToForm(passport);
            // Plain save goes to form_SavePassportRequest. The registration action goes to
            // SavePassportDataRegistration, which builds a registration request.
            form.SavePassportRequest += form_SavePassportRequest;
            form.PassportDataFormRegistration += SavePassportDataRegistration;
            form.Show();
        }

        /// <summary>
        /// Сохранение данных паспорта с последующим сохранением заявки на регистрацию
        /// </summary>
        private void SavePassportDataRegistration(object sender, EventArgs e) {
            // All three services come from the service locator. The request is built from the
            // stored passport, not from the form's current fields.
            try {
                var directoryService = ServiceLocator.Instance.Get<IDirectoryService>();
                var service = ServiceLocator.Instance.Get<SFMRegistrationRequestService>();
                var xmlCreator = ServiceLocator.Instance.Get<SfmXmlMessageCreatorFactory>();
                var request = service.CreateRequestFromPassport();
                // The XML message is created and saved only when every directory version stamped
                // on the request matches the latest directory. Otherwise the DictObsolete message
                // is shown and nothing is saved.
                if (CheckDictionaries(request)) {
                    var creator = xmlCreator.GetCreator(request, directoryService);
                    var xmlMessage = creator.Create();
                    // The request and its XML are saved together, and the documents list is
                    // refreshed afterwards so the new request appears.
                    service.SaveRegistrationRequest(request, xmlMessage);

                    UpdateDocumentsForm();
                    MessageBox.Show(Core.GetMessage("Send.Registration.Successfully"), Core.GetMessage("Information"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else {
                    MessageBox.Show(Core.GetMessage("Send.Registration.DictObsolete"), Core.GetMessage("Information"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (AuthorizationException ex) {
                MessageInformation.ShowAuthorizationException(ex);
            }
            catch (DataManagerException ex) {
                MessageInformation.ShowError(ex);
            }
        }

        /// <summary>
        /// Returns true only if all seven directory version fields on the request equal the
        /// AnalyticType of the latest directory of that kind. A single mismatch, for example a
        /// newer OKED directory, makes the whole check false.
        /// </summary>
        private bool CheckDictionaries(RegistrationRequest request) {
            var directoryService = ServiceLocator.Instance.Get<IDirectoryService>();
            // Each GetLatestDirectory call fetches the newest directory of one kind, so this
            // method makes seven lookups on every call.
            var dictSfmCode = directoryService.GetLatestDirectory(DirectoryDataCode.SfmCode);
            var dictOked = directoryService.GetLatestDirectory(DirectoryDataCode.OKED);
            var dictArea = directoryService.GetLatestDirectory(DirectoryDataCode.Area);
            var dictDist = directoryService.GetLatestDirectory(DirectoryDataCode.District);
            var dictCity = directoryService.GetLatestDirectory(DirectoryDataCode.City);
            var dictOpf = directoryService.GetLatestDirectory(DirectoryDataCode.OpfCode);
            var dictDocType = directoryService.GetLatestDirectory(DirectoryDataCode.DocumentType);

            return request.SfmCodeAt == dictSfmCode.AnalyticType
                   && request.OkedAt == dictOked.AnalyticType
                   && request.AreaCodeAt == dictArea.AnalyticType
                   && request.DistrictCodeAt == dictDist.AnalyticType
                   && request.CityCodeAt == dictCity.AnalyticType
                   && request.OpfCodeAt == dictOpf.AnalyticType
                   && request.DocumentTypeAt == dictDocType.AnalyticType;
        }

        /// <summary>
        /// Сохранение данных паспорта
        /// </summary>
        private void form_SavePassportRequest(object sender, PassportSaveEventArgs args) {
            // A null passport does nothing, and args.Result keeps whatever value the form gave it.
            if (args.Passport != null) {
                try {
                    Builder.SfmPassportManager.Save(args.Passport);
                    // The success message appears only when the form asked for it through
                    // IsMessage.
                    if (args.IsMessage) {
                        MessageBox.Show(Core.GetMessage("Save.Successfully"), Core.GetMessage("Information"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                catch (AuthorizationException ex) {
                    // Result -1 tells the form that the save failed. On success Result is not
                    // touched.
                    args.Result = -1;
                    MessageInformation.ShowAuthorizationException(ex);
                }
                catch (DataManagerException ex) {
                    args.Result = -1;
                    MessageInformation.ShowError(ex);
                }
            }
        }

        /// <summary>
        /// Создание формы журнала пользователей
        /// </summary>
        private void form_UserLogsShow(object sender, EventArgs e) {
            // The user log window opens only after both lists load. Any failure shows the error
            // and returns before the form is created.
            List<IShortUser> users;
            try {
                users = Builder.UserManager.GetAll();
            }
            catch (AuthorizationException ex) {
                MessageInformation.ShowAuthorizationException(ex);
                return;
            }
            catch (DataManagerException ex) {
                MessageInformation.ShowError(ex);
                return;
            }
            // The filter list holds logins only.
            var usersLogin = new List<string>();
            foreach (var IShortUser in users) {
                usersLogin.Add(IShortUser.Login);
            }
            // Logins are sorted before the literal "Все" is put at index 0, so that entry always
            // stays first.
            usersLogin.Sort();
            usersLogin.Insert(0, "Все");
            List<IActionLog> actions;
            try {
                actions = Builder.SfmUserLoggerManager.GetActions();
            }
            catch (AuthorizationException ex) {
                MessageInformation.ShowAuthorizationException(ex);
                return;
            }
            catch (DataManagerException ex) {
                MessageInformation.ShowError(ex);
                return;
            }
            // A placeholder action with Id 0 and the same literal name is put at the head of the
            // action list, so both filter lists start with a matching first entry.
            var allActions = Builder.SfmUserLoggerManager.CreateAction();
            allActions.Id = 0;
            allActions.Name = "Все";
            actions.Insert(0, allActions);
            var form = new UserLogsForm();
            form.FillActions(actions);
            form.FillUsers(usersLogin);
            // Searches made in the log form are handled by userLogsForm_GetUserLogs.
            form.GetUserLogs += userLogsForm_GetUserLogs;
            form.MdiParent = (Form) MainForm;
            MdiWorkLogic.AddToWindowItemsMenu(form);
            form.Show();
        }

        /// <summary>
        /// Получение списка журнала действий пользователей
        /// </summary>
        private void userLogsForm_GetUserLogs(object sender, UserLogsFormEventArgs args) {
            try {
                // The search takes the login, action value and date range exactly as the form sent
                // them.
                var logSearch = Builder.SfmUserLoggerManager.CreateSearchUserLog();
                logSearch.UserLogin = args.UserLogin;
                logSearch.ActionValue = args.ActionValue;
                logSearch.DateStart = args.DateStart;
                logSearch.DateEnd = args.DateEnd;
                args.Logs = Builder.SfmUserLoggerManager.Get(logSearch);
                // IsLoading tells the form whether args.Logs was filled. It is true only after the
                // query returned, and false on either caught error.
                args.IsLoading = true;
            }
            catch (AuthorizationException ex) {
                MessageInformation.ShowAuthorizationException(ex);
                args.IsLoading = false;
            }
            catch (DataManagerException ex) {
                MessageInformation.ShowError(ex);
                args.IsLoading = false;
            }
        }

        /// <summary>
        /// Обрабатывает событие кнопки показать форму пользователей
        /// </summary>
        private void MainFormShowUsersForm(object sender, EventArgs args) {
            // GetRolesList(true) gives the role list the users form is built with.
            var sfmRoleManager = Builder.RoleManager;
            var role = sfmRoleManager.GetRolesList(true);
            var form = new UsersForm(role);
            form.MdiParent = (Form) MainForm;
            MdiWorkLogic.AddToWindowItemsMenu(form);
            // The form calls this getter with a status each time it reloads. A failure shows the
            // error and returns null.
            form.UsersListGetter = status => {
                List<IShortUser> users = null;
                try {
                    users = Builder.UserManager.GetAll(status);
                }
                catch (AuthorizationException ex) {
                    MessageInformation.ShowAuthorizationException(ex);
                }
                catch (DataManagerException ex) {
                    MessageInformation.ShowError(ex);
                }
                return users;
            };
            // Permissions come from the current Role and this module's name before any handler is
            // attached.
            form.SetPermissions(Role, ModuleName);
            // Each user action on the form goes to a handler in this class. They share
            // UsersFormEditUserEventArgs, which carries the selected user.
            form.RegistratedNewUser += MainForm_RegistratedNewUser;
            form.MainFormEditUser += MainForm_MainFormEditUser;
            form.MainFormEditUserRoles += MainForm_MainFormEditUserRoles;
            form.MainFormSetUserPassword += MainForm_MainFormSetUserPassword;
            form.MainFormBlockUser += MainForm_MainFormBlockUser;
            form.MainFormUnlockUser += MainForm_MainFormUnlockUser;
            form.MainFormDismissUser += MainForm_MainFormDismissUser;
            form.Show();
        }

        /// <summary>
        /// Обрабатывает событие кнопки показать форму администрирования клиентов
        /// </summary>
        private void MainFormShowMessagerAdminForm(object sender, EventArgs e) {
            // When MessagerServer is null the click does nothing, since the form would have no
            // clients to list.
            if (MessagerServer != null) {
                IMessagerAdminForm form = new MessagerAdminForm();
                form.MdiParent = (Form) MainForm;
                MdiWorkLogic.AddToWindowItemsMenu((Form) form);
                form.ShowMessageForm += form_ShowMessageForm;
                // The getter reads MessagerServer.Clients when called. UpdateMessagerAdminForm
                // replaces it again when clients connect or disconnect.
                form.GetterSelectedClients = () => { return MessagerServer.Clients; };
                form.Show();
            }
        }

        /// <summary>
        /// Обработка нажатия на кнопку добавить пользователя
        /// </summary>
        private void MainForm_RegistratedNewUser(object sender, EventArgs args) {
            // New users start enabled.
            var user = Builder.UserManager.CreateUser();
            user.IsEnabled = true;
            var form = new UserRegisterForm(user);
            // While the dialog is open, it uses FillComplete, GetDirectories and GetORAUsers to
            // save and to load its lists.
            form.FillComplete += userForm_FillComplete;
            form.GetDirectories += userForm_GetDirectories;
            form.GetORAUsers += userForm_GetORAUsers;
            if (form.ShowDialog() == DialogResult.OK) {
                // After OK, the data the form gathered is saved once more through
                // UserManager.Save.
                var registrationData = form.GetFormData();
                try {
                    Builder.UserManager.Save(registrationData);
                }
                catch (AuthorizationException ex) {
                    // Failures are logged before they are shown, unlike most other handlers here.
                    Logger.Instance.Error("Невозможно создать пользователя", ex);
                    MessageInformation.ShowAuthorizationException(ex);
                }
                catch (DataManagerException ex) {
                    Logger.Instance.Error("Невозможно создать пользователя", ex);
                    MessageInformation.ShowError(ex);
                }
                // The users list is refreshed even when the save failed, so it shows the stored
                // state in either case.
                UpdateUsersFormData();
            }
        }

        /// <summary>
        /// Получение из базы данных всех ORA пользователей
        /// </summary>
        private void userForm_GetORAUsers(object sender, RegisterUserFormGetORAUsersEventArgs args) {
            // Results go back through args instead of exceptions, so the form can react to each
            // kind of failure itself.
            try {
                var users = Builder.OracleUserManager.GetAll();
                args.OracleUsers = users;
                args.Result = RegisterUserFormGetORAUsersResult.Ok;
            }
            catch (AuthorizationException) {
                // An AuthorizationException is reported as a connection error.
                args.Result = RegisterUserFormGetORAUsersResult.DBConnectError;
            }
            catch (DataManagerException Ex) {
                // A data-logic error looks up the error object by its code so the form can show
                // it. Any other DataManagerException becomes a generic DBError.
                if (Ex.ExceptionType == ExceptionType.DataLogicException) {
                    var error = Builder.ErrorManager.GetError(Ex.ErrorCode);
                    args.Result = RegisterUserFormGetORAUsersResult.DBLogicError;
                    args.Error = error;
                }
                else {
                    args.Result = RegisterUserFormGetORAUsersResult.DBError;
                }
            }
            catch (Exception) {
                // Any remaining exception type ends as Result Error, so nothing thrown here
                // reaches the form.
                args.Result = RegisterUserFormGetORAUsersResult.Error;
            }
        }

        /// <summary>
        /// Получение списка по типу для формы регистрации пользователя
        /// </summary>
        private void userForm_GetDirectories(object sender, RegisterUserFormGetDirectoriesEventArgs args) {
            try {
                // GetWithEmpty supplies the list for the requested directory type. The
                // exception-to-result mapping matches userForm_GetORAUsers.
                args.Directories = Builder.StaticDirectoryManager.GetWithEmpty(args.DirectoryType);
                args.Result = RegisterUserFormFillCompleteResult.Ok;
            }
            catch (AuthorizationException) {
                args.Result = RegisterUserFormFillCompleteResult.DBConnectError;
            }
            catch (DataManagerException ex) {
                if (ex.ExceptionType == ExceptionType.DataLogicException) {
                    var error = Builder.ErrorManager.GetError(ex.ErrorCode);
                    args.Result = RegisterUserFormFillCompleteResult.DBLogicError;
                    args.Error = error;
                }
                else {
                    args.Result = RegisterUserFormFillCompleteResult.DBError;
                }
            }
            catch (Exception) {
                // Catch-all, so the dialog always gets a Result.
                args.Result = RegisterUserFormFillCompleteResult.Error;
            }
        }

        /// <summary>
        /// Обработка нажатия OK формы регистрации нового пользователя
        /// </summary>
        private void userForm_FillComplete(object sender, RegisterUserFormFillCompleteEventArgs args) {
            try {
                // Save creates a new user. Any other operation type updates an existing one and
                // then checks whether the role with ID 4 is held.
                if (args.OperationType == RegisterUserFormFillCompleteOperationType.Save) {
                    Builder.UserManager.Save(args.User);
                }
                else {
                    Builder.UserManager.Update(args.User);
                    // CheckResponsibleRole can show its own Yes/No prompt while the user dialog is
                    // still open.
                    CheckResponsibleRole(args.User);
                }
                // Result is set to Ok only after both the write and the role check have returned.
                args.Result = RegisterUserFormFillCompleteResult.Ok;
                //обновляем список пользователей, если таковая форма открыта
                UpdateUsersFormData();
            }
            catch (AuthorizationException) {
                args.Result = RegisterUserFormFillCompleteResult.DBConnectError;
            }
            catch (DataManagerException ex) {
                if (ex.ExceptionType == ExceptionType.DataLogicException) {
                    // As in the other handlers, a data-logic error carries the looked-up error
                    // object back to the form.
                    var error = Builder.ErrorManager.GetError(ex.ErrorCode);
                    args.Result = RegisterUserFormFillCompleteResult.DBLogicError;
                    args.Error = error;
                }
                else {
                    args.Result = RegisterUserFormFillCompleteResult.DBError;
                }
            }
            catch (Exception) {
                args.Result = RegisterUserFormFillCompleteResult.Error;
            }
        }

        /// <summary>
        /// Loads the user's assigned roles. If any of them has ID 4, RequestSaveRegistration offers
        /// to save a new registration. If loading fails, the error is shown and nothing is offered.
        /// </summary>
        private void CheckResponsibleRole(IShortUser shortUser) {
            List<IRole> userRoles;
            try {
                var user = shortUser;
                userRoles = Builder.RoleManager.GetRoles(user, UserRoleStatus.Assigned);
            }
            catch (AuthorizationException ex) {
                MessageInformation.ShowAuthorizationException(ex);
                return;
            }
            catch (DataManagerException ex) {
                MessageInformation.ShowError(ex);
                return;
            }
            var sendRequestChangeResponsable = false;
            // The loop keeps going after a match. The flag only records that at least one role
            // with ID 4 was found.
            foreach (var role in userRoles) {
                if (role.ID == 4) {
                    sendRequestChangeResponsable = true;
                }
            }
            if (sendRequestChangeResponsable) {
                RequestSaveRegistration();
            }
        }

        /// <summary>
        /// Обработка нажатия на кнопку редактировать пользователя
        /// </summary>             
        private void MainForm_MainFormEditUser(object sender, UsersFormEditUserEventArgs args) {
            // The full user is loaded first. If the load fails, the edit form is never opened.
            IUser user;
            try {
                user = Builder.UserManager.Get(args.SelectedUser);
            }
            catch (AuthorizationException ex) {
                MessageInformation.ShowAuthorizationException(ex);
                return;
            }
            catch (DataManagerException ex) {
                MessageInformation.ShowError(ex);
                return;
            }
            var form = new UserEditForm(user);
            // The edit form can save through FillComplete while open. On OK, the final form data
            // is updated once more below.
            form.FillComplete += userForm_FillComplete;
            form.GetDirectories += userForm_GetDirectories;
            if (form.ShowDialog() == DialogResult.OK) {
                var registrationData = form.GetFormData();
                try {
                    Builder.UserManager.Update(registrationData);
                }
                catch (AuthorizationException ex) {
                    MessageInformation.ShowAuthorizationException(ex);
                }
                catch (DataManagerException ex) {
                    MessageInformation.ShowError(ex);
                }
            }
        }

        /// <summary>
        /// Обработка нажатия на кнопку редактировать роли пользователя
        /// </summary>                        
        private void MainForm_MainFormEditUserRoles(object sender, UsersFormEditUserEventArgs args) {
            // Compares the roles before and after editing. It adds the newly chosen ones, removes
            // the dropped ones, and offers a registration save when the role with ID 4 was gained
            // or lost.
            var form = new RolesManagementForm();
            var lastStateSetResponsibilityRole = false;
            var newStateSetResponsibilityRole = false;
            var isSuccessfullUpdate = true;
            List<IRole> activeRoles;
            try {
                // Assigned roles are both the form's starting selection and the baseline the diff
                // is computed against.
                activeRoles = Builder.RoleManager.GetRoles(args.SelectedUser, UserRoleStatus.Assigned);
            }
            catch (AuthorizationException ex) {
                MessageInformation.ShowAuthorizationException(ex);
                return;
            }
            catch (DataManagerException ex) {
                MessageInformation.ShowError(ex);
                return;
            }
            // Records whether the role with ID 4 was held before editing.
            foreach (var role in activeRoles) {
                if (role.ID == 4) {
                    lastStateSetResponsibilityRole = true;
                }
            }
            List<IRole> allRoles;
            try {
                // Allowed roles are the full set the form can offer.
                allRoles = Builder.RoleManager.GetRoles(args.SelectedUser, UserRoleStatus.Allowed);
            }
            catch (AuthorizationException ex) {
                MessageInformation.ShowAuthorizationException(ex);
                return;
            }
            catch (DataManagerException ex) {
                MessageInformation.ShowError(ex);
                return;
            }

            form.SetFormData(activeRoles, allRoles);
            if (form.ShowDialog() == DialogResult.OK) {
                var roles = form.GetFormData();
                // Roles chosen but not yet assigned are added. For example, with assigned {1, 4}
                // and chosen {1, 2}, role 2 is set here, role 4 is removed below, and 1 is left
                // alone.
                foreach (var role in roles) {
                    // IndexOf finds an entry by the role's Equals.
                    if (activeRoles.IndexOf(role) == -1) {
                        try {
                            Builder.RoleManager.SetRole(args.SelectedUser, role);
                        }
                        catch (AuthorizationException ex) {
                            // One failed add or remove clears isSuccessfullUpdate, but the
                            // remaining roles are still processed.
                            isSuccessfullUpdate = false;
                            MessageInformation.ShowAuthorizationException(ex);
                        }
                        catch (DataManagerException ex) {
                            isSuccessfullUpdate = false;
                            MessageInformation.ShowError(ex);
                        }
                    }
                }
                // Assigned roles missing from the chosen list are removed.
                foreach (var role in activeRoles) {
                    if (roles.IndexOf(role) == -1) {
                        try {
                            Builder.RoleManager.RemoveRole(args.SelectedUser, role);
                        }
                        catch (AuthorizationException ex) {
                            isSuccessfullUpdate = false;
                            MessageInformation.ShowAuthorizationException(ex);
                        }
                        catch (DataManagerException ex) {
                            isSuccessfullUpdate = false;
                            MessageInformation.ShowError(ex);
                        }
                    }
                }
                // Records whether the role with ID 4 is held after editing.
                foreach (var role in roles) {
                    if (role.ID == 4) {
                        newStateSetResponsibilityRole = true;
                    }
                }
                // In the example above, the role with ID 4 was held before and is not held after,
                // so the prompt appears, but only if every add and remove succeeded.
                if (isSuccessfullUpdate && lastStateSetResponsibilityRole != newStateSetResponsibilityRole) {
                    RequestSaveRegistration();
                }
            }
        }

        /// <summary>
        /// Asks the user first. Only a Yes saves the registration through DocumentManager and
        /// confirms it.
        /// </summary>
        private void RequestSaveRegistration() {
            if (MessageBox.Show(Core.GetMessage("Request.After.Edit.Question"), Core.GetMessage("Confirmation"), MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes) {
                try {
                    Builder.DocumentManager.SaveRegistration();
                    MessageInformation.ShowInformation(Core.GetMessage("Send.Registration.Successfully"));
                }
                catch (AuthorizationException ex) {
                    MessageInformation.ShowAuthorizationException(ex);
                }
                catch (DataManagerException ex) {
                    MessageInformation.ShowError(ex);
                }
            }
        }

        /// <summary>
        /// Обработка события кнопки установить пароль
        /// </summary>               
        private void MainForm_MainFormSetUserPassword(object sender, UsersFormEditUserEventArgs args) {
            // The password is read from the dialog and set for the selected user only after OK.
            var form = new UserSetPasswordForm();
            if (form.ShowDialog() == DialogResult.OK) {
                try {
                    var newPassword = form.GetFormData();
                    Builder.UserManager.SetPassword(args.SelectedUser, newPassword);
                }
                catch (AuthorizationException ex) {
                    MessageInformation.ShowAuthorizationException(ex);
                }
                catch (DataManagerException ex) {
                    MessageInformation.ShowError(ex);
                }
            }
        }

        /// <summary>
        /// Обработка нажатия на кнопку заблокировать пользователя
        /// </summary>               
        private void MainForm_MainFormBlockUser(object sender, UsersFormEditUserEventArgs args) {
            // Blocking is skipped for dismissed users and for users already disabled.
            var shortUser = args.SelectedUser;
            if (shortUser.IsDismissed || !shortUser.IsEnabled) {
                return;
            }
            // The confirmation label joins the non-empty name parts and login. For last name "A",
            // first name "B", empty middle name and login "x", it becomes "A B , x".
            var message = "";
            if (shortUser.LastName.Length > 0) {
                message += shortUser.LastName + " ";
            }
            if (shortUser.FirstName.Length > 0) {
                message += shortUser.FirstName + " ";
            }
            if (shortUser.MiddleName.Length > 0) {
                message += shortUser.MiddleName;
            }
            if (message.Length > 0) {
                message += ", ";
            }
            if (shortUser.Login.Length > 0) {
                message += shortUser.Login;
            }
            // Button2 makes No the default answer, so pressing Enter does not block.
            if (MessageBox.Show(string.Format(Core.GetMessage("Block.True.Confirmation"), message), Core.GetMessage("Confirmation"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes) {
                try {
                    // UserManager.Delete is the call that blocks the user.
                    Builder.UserManager.Delete(shortUser);
                }
                catch (AuthorizationException ex) {
                    MessageInformation.ShowAuthorizationException(ex);
                    return;
                }
                catch (DataManagerException ex) {
                    MessageInformation.ShowError(ex);
                    return;
                }
                // The role check runs only for a user not marked as dismissed, and the users list
                // is refreshed after that.
                if (!shortUser.IsDismissed) {
                    CheckResponsibleRole(shortUser);
                }
                UpdateUsersFormData();
            }
        }

        /// <summary>
        /// Обработка нажатия на кнопку разблокировать пользователя
        /// </summary>               
        private void MainForm_MainFormUnlockUser(object sender, UsersFormEditUserEventArgs args) {
            // Unblocking is skipped for dismissed users and for users already enabled.
            var shortUser = args.SelectedUser;
            if (shortUser.IsDismissed || shortUser.IsEnabled) {
                return;
            }
            var message = "";
            if (shortUser.LastName.Length > 0) {
                message += shortUser.LastName + " ";
            }
            if (shortUser.FirstName.Length > 0) {
                message += shortUser.FirstName + " ";
            }
            if (shortUser.MiddleName.Length > 0) {
                message += shortUser.MiddleName;
            }
            if (message.Length > 0) {
                message += ", ";
            }
            if (shortUser.Login.Length > 0) {
                message += shortUser.Login;
            }
            // Same label and default-No confirmation as blocking, with the unblock text.
            if (MessageBox.Show(string.Format(Core.GetMessage("Block.False.Confirmation"), message), Core.GetMessage("Confirmation"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes) {
                IUser user;
                try {
                    // The full user is loaded, because the blocking period and the enabled flag
                    // are changed on IUser, not on the short record.
                    user = Builder.UserManager.Get(shortUser);
                }
                catch (AuthorizationException ex) {
                    MessageInformation.ShowAuthorizationException(ex);
                    return;
                }
                catch (DataManagerException ex) {
                    MessageInformation.ShowError(ex);
                    return;
                }
                try {
                    // Clearing PeriodOfBlocking together with setting IsEnabled makes the update
                    // store an unblocked user.
                    user.PeriodOfBlocking = null;
                    user.IsEnabled = true;
                    Builder.UserManager.Update(user);
                }
                catch (AuthorizationException ex) {
                    MessageInformation.ShowAuthorizationException(ex);
                    return;
                }
                catch (DataManagerException ex) {
                    MessageInformation.ShowError(ex);
                    return;
                }
                // Unblocking can bring the role with ID 4 back into use, so the registration
                // prompt is offered again.
                CheckResponsibleRole(user);
                if (!shortUser.IsDismissed) {
                    UpdateUsersFormData();
                }
            }
        }

        /// <summary>
        /// Обработка нажатия на кнопку уволить пользователя
        /// </summary>               
        private void MainForm_MainFormDismissUser(object sender, UsersFormEditUserEventArgs args) {
            // Only dismissed users are skipped, so a blocked user can still be dismissed.
            var shortUser = args.SelectedUser;
            if (shortUser.IsDismissed) {
                return;
            }
            var message = "";
            if (shortUser.LastName.Length > 0) {
                message += shortUser.LastName + " ";
            }
            if (shortUser.FirstName.Length > 0) {
                message += shortUser.FirstName + " ";
            }
            if (shortUser.MiddleName.Length > 0) {
                message += shortUser.MiddleName;
            }
            if (message.Length > 0) {
                message += ", ";
            }
            if (shortUser.Login.Length > 0) {
                message += shortUser.Login;
            }
            if (MessageBox.Show(string.Format(Core.GetMessage("Dismiss.True.Confirmation"), message), Core.GetMessage("Confirmation"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes) {
                try {
                    // Dismiss is the call that dismisses the user.
                    Builder.UserManager.Dismiss(shortUser);
                }
                catch (AuthorizationException ex) {
                    MessageInformation.ShowAuthorizationException(ex);
                    return;
                }
                catch (DataManagerException ex) {
                    MessageInformation.ShowError(ex);
                    return;
                }
                // The role check runs only when the user was enabled.
                if (shortUser.IsEnabled) {
                    CheckResponsibleRole(shortUser);
                }
                UpdateUsersFormData();
            }
        }

        /// <summary>
        /// Создание формы сообщений
        /// </summary>
        private void form_ShowMessageForm(object sender, EventArgs e) {
            // The sender must be the IMessagerAdminForm that raised the event. Its selected
            // clients at this moment become the recipients of the new message form.
            var adminForm = (IMessagerAdminForm) sender;
            var messageForm = new MessageForm(adminForm.SelectedClients);
            messageForm.MdiParent = (Form) MainForm;
            MdiWorkLogic.AddToWindowItemsMenu(messageForm);
            // When the user sends, messageForm_SelectedSendMessage delivers the message.
            messageForm.SelectedSendMessage += messageForm_SelectedSendMessage;
            messageForm.Show();
        }

        /// <summary>
        /// Отправка сообщения
        /// </summary>
        private void messageForm_SelectedSendMessage(object sender, SelectedSendMessageEventArgs args) {
            // The message goes to each chosen client in turn. An exception from one send ends the
            // loop, and the remaining clients get nothing.
            foreach (var client in args.Clients) {
                MessagerServer.SendMessageTo(client, args.MessageType, args.MessageContent);
            }
        }

        /// <summary>
        /// Обработка нажатия кнопки проверки обновлений
        /// </summary>
        private void MainFormCheckUpdate(object sender, EventArgs e) {
            // Without an initialised updater the user is told so and nothing starts.
            if (ModuleUpdater != null) {
                // The download path is taken from Core.Config on every click, so a changed setting
                // applies to the next run.
                ModuleUpdater.DownloadPath = Core.Config.UpdatePath;
                // The update thread starts once the modal progress dialog is shown (under Mono the
                // modal loop disables every window open when it begins, the updater's message boxes
                // too). The UI stays blocked in ShowDialog until that dialog closes.
                var t = new Thread(ModuleUpdater.RunUpdate) {IsBackground = true};
                // If InitializeProcessUpdateForm leaves ProcessUpdateForm null, the thread is
                // never started and nothing is shown.
                InitializeProcessUpdateForm();
                if (ProcessUpdateForm != null) {
                    ((Form) ProcessUpdateForm).Shown += (s, a) => t.Start();
                    ProcessUpdateForm.ShowDialog();
                }
            }
            else {
                MessageBox.Show(Core.GetMessage("UpdateModuleNotInit"), Core.GetMessage("Information"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Обработка нажатия обновить БД
        /// </summary>
        private void MainFormDownloadAcumulativeUpdate(object sender, EventArgs e) {
            // Same guard and path handling as MainFormCheckUpdate.
            if (ModuleUpdater != null) {
                ModuleUpdater.DownloadPath = Core.Config.UpdatePath;
                // This uses the same modal-then-thread pattern as the module update, running the
                // cumulative update.
                var t = new Thread(ModuleUpdater.CumulativeUpdate) {IsBackground = true};
                InitializeProcessUpdateForm();
                if (ProcessUpdateForm != null) {
                    ((Form) ProcessUpdateForm).Shown += (s, a) => t.Start();
                    ProcessUpdateForm.ShowDialog();
                }
            }
            else {
                MessageBox.Show(Core.GetMessage("UpdateModuleNotInit"), Core.GetMessage("Information"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Создание формы репликаций
        /// </summary>
        private void MainFormShowDocumentsFrom(object sender, EventArgs e) {
            // The documents form gets the directory service from the locator. The getters below
            // are assigned before permissions are set and the form is shown.
            IDocumentsForm form = new SfmAdminDocumentsForm(ServiceLocator.Instance.Get<IDirectoryService>());
            // Document actions, receiving, child view, filtering and counter reports each go to a
            // handler in this class.
            form.GetDocuments += adminDocumentsForm_GetDocuments;
            form.SelectedDocumentValue += adminDocumentsForm_SelectedDocumentValue;
            form.ReceiveDocuments += adminDocumentsForm_ReceiveDocuments;
            form.ChildView += adminDocumentsForm_ChildView;
            form.FilterFormShow += adminDocumentsForm_FilterFormShow;
            form.RequestCounterReport += adminDocumentsForm_RequestCounterReport;
            // The list the form reloads (refresh, after a delete) is read as GetDocuments reads it.
            form.DocumentGetter = status => {
                // A list status 0 or any other value goes into fresh args. The loaded list, or
                // null after an error, is what the form receives.
                var args = new DocumentsFormGetDocumentsEventArgs(status);
                adminDocumentsForm_GetDocuments(form, args);
                return args.DocumentsList;
            };
            // Message reasons come from active elements of the Messreason directory. A failure
            // returns null.
            form.MessreasonGetter = () => {
                List<IStaticDirectoryElementItem> items = null;
                try {
                    items = Builder.StaticDirectoryManager.GetElementsByTypeAndStatus(StaticDirectoryType.Messreason, StaticDirectoryStatus.Active);
                }
                catch (AuthorizationException ex) {
                    MessageInformation.ShowAuthorizationException(ex);
                }
                catch (DataManagerException ex) {
                    MessageInformation.ShowError(ex);
                }
                return items;
            };
            // Child documents for the tree view. A failure returns null after the error is shown.
            form.ChildsGetter = documentInfo => {
                List<ITreeChilds> childs = null;
                try {
                    childs = Builder.DocumentManager.GetChilds(documentInfo);
                }
                catch (AuthorizationException ex) {
                    MessageInformation.ShowAuthorizationException(ex);
                }
                catch (DataManagerException ex) {
                    MessageInformation.ShowError(ex);
                }
                return childs;
            };
            // Document types are filtered by the current Role.
            form.DocumentsTypeGetter = () => {
                List<IDocumentTypeInfo> docs = null;
                try {
                    docs = Builder.DocumentManager.GetDocumentTypes(Role);
                }
                catch (AuthorizationException ex) {
                    MessageInformation.ShowAuthorizationException(ex);
                }
                catch (DataManagerException ex) {
                    MessageInformation.ShowError(ex);
                }
                return docs;
            };
            // Tickets linked to the given document.
            form.TicketsGetter = documentInfo => {
                List<ITicketInfo> tickets = null;
                try {
                    tickets = Builder.DocumentManager.GetTicketsInfo(documentInfo);
                }
                catch (AuthorizationException ex) {
                    MessageInformation.ShowAuthorizationException(ex);
                }
                catch (DataManagerException ex) {
                    MessageInformation.ShowError(ex);
                }
                return tickets;
            };
            // Permissions are set from the role and module name before the form is parented and
            // shown.
            form.SetPermissions(Role, ModuleName);
            form.MdiParent = (Form) MainForm;
            MdiWorkLogic.AddToWindowItemsMenu((Form) form);
            form.Show();
        }

        private void MainForm_ShowOrganisationFounderListForm(object sender, EventArgs e) {
            // The list form is given the main form as its MDI parent as it is created.
            var form = new OrganisationFounderListForm {MdiParent = (Form) MainForm};
            form.OrganisationFounderListFormShow += OrganisationFounderListForm_Show;
            // This getter has no try/catch, so a failure in GetFounderList reaches the form that
            // called it.
            form.OrganisationFounderListGet = () =>
                Builder.FounderManager.GetFounderList(null);
            // Directory items for the founder form, in Russian. A failure returns null.
            form.GuideDirectoryItemsGet = type => {
                List<IStaticDirectoryItem> items = null;
                try {
                    items = Builder.StaticDirectoryManager.Get(type, (int) Language.Values.Russian);
                }
                catch (AuthorizationException ex) {
                    MessageInformation.ShowAuthorizationException(ex);
                }
                catch (DataManagerException ex) {
                    MessageInformation.ShowError(ex);
                }
                return items;
            };
            MdiWorkLogic.AddToWindowItemsMenu(form);
            form.Show();
        }

        private void MainForm_ShowGuideListFrom(object sender, EventArgs e) {
            // Both directory menus build their window through ViewBuilderService. This menu passes
            // false and the KATO menu passes true.
            var viewBuilder = ServiceLocator.Instance.Get<ViewBuilderService>();
            var form = viewBuilder.GetDirectoriesForm(false);

            form.MdiParent = (Form) MainForm;
            MdiWorkLogic.AddToWindowItemsMenu(form);
            form.Show();
        }

        private void MainForm_ShowGuideKatoListForm(object sender, EventArgs e) {
            var viewBuilder = ServiceLocator.Instance.Get<ViewBuilderService>();
            var form = viewBuilder.GetDirectoriesForm(true);

            form.MdiParent = (Form) MainForm;
            MdiWorkLogic.AddToWindowItemsMenu(form);
            form.Show();
        }

        /// <summary>         
        /// Обработка события GetDocuments у form         
        /// </summary>         
        private void adminDocumentsForm_GetDocuments(object sender, DocumentsFormGetDocumentsEventArgs args) {
            // The manager returns the list and, through errors, any text it wants shown. Non-empty
            // text is reported under the OverflowError title, but the list still counts as loaded.
            try {
                string errors;
                args.DocumentsList = Builder.DocumentManager.GetAll(args.documentStatus, out errors);
                args.IsLoading = true;
                if (!string.IsNullOrEmpty(errors)) {
                    MessageInformation.ShowError(Core.GetMessage("OverflowError"), errors);
                }
            }
            catch (AuthorizationException ex) {
                MessageInformation.ShowAuthorizationException(ex);
                // On failure IsLoading is false and DocumentsList stays as the args held it.
                args.IsLoading = false;
            }
            catch (DataManagerException ex) {
                MessageInformation.ShowError(ex);
                args.IsLoading = false;
            }
        }

        /// <summary>         
        /// Обработка события ChildView у form         
        /// </summary>         
        private void adminDocumentsForm_ChildView(object sender, DocumentsFormChildViewEventArgs args) {
            // An empty document is created only to carry the child's ID into the HTML transform.
            var document = Builder.DocumentManager.Create();
            document.Header.ID = args.Child.ChildId;
            ShowDocumentPrintForm(DocumentTransformType.HTML, document.Header);
        }

        /// <summary>
        /// Показывает документ, преобразованный для просмотра или печати
        /// </summary>
        private void ShowDocumentPrintForm(DocumentTransformType transformType, IDocumentInfo header) {
            // The manager transforms the stored message. If that fails, the error is shown and no
            // print window opens.
            IDocument docs;
            try {
                docs = Builder.DocumentManager.TransformMessage(transformType, header);
            }
            catch (AuthorizationException ex) {
                MessageInformation.ShowAuthorizationException(ex);
                return;
            }
            catch (DataManagerException ex) {
                MessageInformation.ShowError(ex);
                return;
            }
            var form = new DocumentPrintForm(false);
            form.MdiParent = (Form) MainForm;
            MdiWorkLogic.AddToWindowItemsMenu(form);
            // The window shows HtmlContent for both transform types used here: HTML for child view
            // and XsltString for print.
            form.Content = docs.HtmlContent;
            form.Show();
        }

        /// <summary>         
        /// Обработка события ReceiveDocument у form         
        /// </summary>         
        private void adminDocumentsForm_ReceiveDocuments(object sender, EventArgs args) {
            // Asks the transport to check for incoming documents. Results come back through the
            // transport events: Transport_ReceiveMessage, or Transport_DocumentsNotFound when
            // there is nothing new.
            try {
                // Every exception type is caught and shown in the same error box.
                Transport.CheckIncoming();
            }
            catch (GetCryptoKeyException exc) {
                MessageBox.Show(exc.Message, Core.GetMessage("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (CryptoWorkException exc) {
                MessageBox.Show(exc.Message, Core.GetMessage("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception exc) {
                MessageBox.Show(exc.Message, Core.GetMessage("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>         
        /// Обработка события SelectedDocumentValue у form         
        /// </summary>         
        private void adminDocumentsForm_SelectedDocumentValue(object sender, DocumentsFormSelectedDocumentValueArgs args) {
            // Dispatches on the action the user picked in the documents list.
            switch (args.Operation) {
                case DocumentsFormOperation.Add: {
                                                     // The window limit is checked before any form is
                                                     // loaded.
                                                     if (!IsAccessOpenNewWindow()) {
                                                         return;
                                                     }
                                                     var loader = new FormLoader();
                                                     ISDFOForm form;
                                                     try {
                                                         // The add form is chosen by type AdminAddDocuments,
                                                         // using the config, builder and current user.
                                                         form = loader.GetForm(Core.Config, Builder, CurrentUser, DALDATIXFormType.AdminAddDocuments);
                                                     }
                                                     catch (GetInfoDllException ex) {
                                                         MessageBox.Show(Core.GetMessage("NotFoundConfigForm") + ex.Message, Core.GetMessage("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                         // In this case, break and return both leave the
                                                         // handler without opening a form.
                                                         break;
                                                     }
                                                     catch (DllFormNotFoundException ex) {
                                                         MessageBox.Show(ex.Message, Core.GetMessage("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                         break;
                                                     }
                                                     catch (CreateInstanceFormException ex) {
                                                         // When the exception message is empty, the inner
                                                         // exception's message is shown instead.
                                                         MessageBox.Show(string.IsNullOrEmpty(ex.Message) ? ex.InnerException.Message : ex.Message, Core.GetMessage("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                         break;
                                                     }
                                                     // Only forms that implement ISfmUpdateForm raise
                                                     // ModulesTrainingUpdate, so the cast result decides
                                                     // whether that handler is attached.
                                                     var updateForm = form as ISfmUpdateForm;
                                                     if (updateForm != null) {
                                                         updateForm.ModulesTrainingUpdate += SfmUpdateFormModulesTrainingUpdate;
                                                     }
                                                     // Buttons on the document form report back through
                                                     // form_FormFillComplete.
                                                     form.FormFillComplete += form_FormFillComplete;
                                                     form.MdiParent = (Form) MainForm;
                                                     MdiWorkLogic.AddToWindowItemsMenu((Form) form);
                                                     form.Show();
                                                 }
                                                 break;
                case DocumentsFormOperation.Edit: {
                                                     if (!IsAccessOpenNewWindow()) {
                                                         return;
                                                     }
                                                     IDocument document;
                                                     try {
                                                         // Editing loads the full document first. The form is
                                                         // then chosen from that document, so the document
                                                         // decides which form opens.
                                                         document = Builder.DocumentManager.Load(args.SelectedDocument);
                                                     }
                                                     catch (AuthorizationException ex) {
                                                         MessageInformation.ShowAuthorizationException(ex);
                                                         return;
                                                     }
                                                     catch (DataManagerException ex) {
                                                         MessageInformation.ShowError(ex);
                                                         return;
                                                     }
                                                     var loader = new FormLoader();
                                                     ISDFOForm form;
                                                     try {
                                                         form = loader.GetForm(Core.Config, Builder, document);
                                                     }
                                                     catch (GetFormVersionException ex) {
                                                         MessageBox.Show(ex.Message, Core.GetMessage("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                         return;
                                                     }
                                                     catch (GetInfoDllException ex) {
                                                         MessageBox.Show(Core.GetMessage("NotFoundConfigForm") + ex.Message, Core.GetMessage("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                         return;
                                                     }
                                                     catch (DllFormNotFoundException ex) {
                                                         MessageBox.Show(ex.Message, Core.GetMessage("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                         return;
                                                     }
                                                     catch (CreateInstanceFormException ex) {
                                                         MessageBox.Show(string.IsNullOrEmpty(ex.Message) ? ex.InnerException.Message : ex.Message, Core.GetMessage("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                         return;
                                                     }
                                                     var updateForm = form as ISfmUpdateForm;
                                                     if (updateForm != null) {
                                                         updateForm.ModulesTrainingUpdate += SfmUpdateFormModulesTrainingUpdate;
                                                     }
                                                     form.FormFillComplete += form_FormFillComplete;
                                                     form.MdiParent = (Form) MainForm;
                                                     MdiWorkLogic.AddToWindowItemsMenu((Form) form);
                                                     form.Show();
                                                 }
                                                 break;
                case DocumentsFormOperation.Print:
                    // Printing uses the XsltString transform of the selected document.
                    ShowDocumentPrintForm(DocumentTransformType.XsltString, args.SelectedDocument);
                    break;
                case DocumentsFormOperation.ShowLog: {
                                                     ICollection<IMessageLog> messageLogs;
                                                     try {
                                                         // The document's message log is read before the log
                                                         // window is created.
                                                         messageLogs = Builder.SfmMessageLoggerManager.Get(args.SelectedDocument);
                                                     }
                                                     catch (AuthorizationException ex) {
                                                         MessageInformation.ShowAuthorizationException(ex);
                                                         return;
                                                     }
                                                     catch (DataManagerException ex) {
                                                         MessageInformation.ShowError(ex);
                                                         return;
                                                     }
                                                     var messageLogsForm = new MessageLogsForm();
                                                     messageLogsForm.MdiParent = (Form) MainForm;
                                                     MdiWorkLogic.AddToWindowItemsMenu(messageLogsForm);
                                                     // The collection is copied into a List because Fill
                                                     // takes a list.
                                                     messageLogsForm.Fill(new List<IMessageLog>(messageLogs));
                                                     messageLogsForm.Show();
                                                 }
                                                 break;
                // The form reloads its list after the delete, whether or not it succeeded.
                case DocumentsFormOperation.Delete:
                    try {
                        // The document is deleted through the manager. A failure is shown, and the
                        // handler returns normally either way.
                        Builder.DocumentManager.Delete(args.SelectedDocument);
                    }
                    catch (AuthorizationException ex) {
                        MessageInformation.ShowAuthorizationException(ex);
                    }
                    catch (DataManagerException ex) {
                        MessageInformation.ShowError(ex);
                    }
                    break;
            }
        }

        /// <summary>
        /// Фильтр документов: применённый фильтр выбирает документы в базе и показывает их в списке
        /// </summary>
        private void adminDocumentsForm_FilterFormShow(object sender, DocumentsFormFilterFormShowEventArgs args) {
            // The filter dialog is built for the SFM client type, and its options start with the
            // status of the list it came from.
            IDocumentFilterForm filterForm = new DocumentFilterForm(ClientType.SFM);
            filterForm.FilterOptions = Builder.DocumentManager.CreateFilterOptions();
            filterForm.FilterOptions.Status = args.DocumentStatus;
            // Directory items for the filter fields, with an empty entry. A failure returns null.
            filterForm.DirectoryItemsGetter = type => {
                List<IStaticDirectoryItem> items = null;
                try {
                    items = Builder.StaticDirectoryManager.GetWithEmpty(type);
                }
                catch (AuthorizationException ex) {
                    MessageInformation.ShowAuthorizationException(ex);
                }
                catch (DataManagerException ex) {
                    MessageInformation.ShowError(ex);
                }
                return items;
            };
            // The sender, expected to be the documents form, becomes the dialog's owner.
            filterForm.Owner = (Form) sender;
            filterForm.FilterAplayed += filterForm_FilterAplayed;
            filterForm.Fill();
            // The dialog stays modal until filterForm_FilterAplayed closes it or the user does.
            filterForm.ShowDialog();
        }

        /// <summary>
        /// The dialog closes only when the filtered list was read; on an error it stays open.
        /// </summary>
        private void filterForm_FilterAplayed(object sender, DocumentFilterFormEventArgs args) {
            try {
                string errors;
                // Filtered documents come with any error text the manager returns. That text is
                // shown, but the result is still applied.
                var documents = Builder.DocumentManager.GetAplayedFilter(args.FilterOptions, out errors);
                if (!string.IsNullOrEmpty(errors)) {
                    MessageInformation.ShowError(Core.GetMessage("OverflowError"), errors);
                }
                // The result is applied only to a documents form that still exists and is not
                // disposed. The dialog closes either way.
                if (args.DocumentsForm != null && !args.DocumentsForm.IsDisposed) {
                    args.DocumentsForm.ApplyFilter(documents);
                }
                ((Form) sender).Close();
            }
            catch (AuthorizationException ex) {
                MessageInformation.ShowAuthorizationException(ex);
            }
            catch (DataManagerException ex) {
                MessageInformation.ShowError(ex);
            }
        }

        /// <summary>
        /// Запрос отчёта о счётчиках за период: новый документ запроса открывается в его форме
        /// </summary>
        private void adminDocumentsForm_RequestCounterReport(object sender, EventArgs args) {
            DateTime? requestCounter = null;
            try {
                // The last counter request date sets the starting point of the period dialog.
                requestCounter = Builder.DocumentManager.RequestCounterLastDate();
            }
            catch (AuthorizationException ex) {
                MessageInformation.ShowAuthorizationException(ex);
            }
            catch (DataManagerException ex) {
                MessageInformation.ShowError(ex);
            }
            // A null date means the lookup failed and the error was already shown.
            if (requestCounter == null) {
                return;
            }
            // The counter report dialog opens at that last date. Anything other than OK ends the
            // request with nothing created.
            var counterReportForm = new CounterReportForm(requestCounter.Value);
            if (counterReportForm.ShowDialog() != DialogResult.OK) {
                return;
            }
            IDocumentInfo documentInfo;
            try {
                // The new request document's ID is used to load its info, which is then opened as
                // a selected document.
                var documentID = Builder.DocumentManager.RequestCounterReport(counterReportForm.BeginDate, counterReportForm.EndDate);
                documentInfo = Builder.DocumentManager.LoadDocumentInfo(documentID);
            }
            catch (AuthorizationException ex) {
                MessageInformation.ShowAuthorizationException(ex);
                return;
            }
            catch (DataManagerException ex) {
                MessageInformation.ShowError(ex);
                return;
            }
            // Opening goes through the Edit branch, so the window limit and form loading rules of
            // a selected document apply. The list is refreshed afterwards.
            adminDocumentsForm_SelectedDocumentValue(sender, new DocumentsFormSelectedDocumentValueArgs(documentInfo, DocumentsFormOperation.Edit));
            UpdateDocumentsForm();
        }

        /// <summary>
        /// Проверяет разрешено ли открывать новое окно
        /// </summary>
        private bool IsAccessOpenNewWindow() {
            //ограничиваем до 50 экземпляров
            if (MainForm.MdiChildren.Length > 50) {
                // The check is strictly greater than 50, so with 50 child windows open one more
                // may open, and with 51 the warning appears.
                MessageBox.Show(Core.GetMessage("WindowLimitReached"), Core.GetMessage("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Only acts while a progress window exists. IsComplete closes it and reports success.
        /// </summary>
        private void helper_SuccessfullyUpdate(object sender, AdminUpdateHelperSuccessfullyUpdateEventArgs args) {
            if (updateForm != null) {
                if (args.IsComplete) {
                    updateForm.Dispose();
                    MessageBox.Show(Core.GetMessage("FormationUpdatesCompleted"), Core.GetMessage("Information"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else {
                    // For each module the label shows its name and release date, and the module's
                    // update status is stored as done.
                    updateForm.ChangeStatusLabelText(args.ModuleName + " " + args.DateRelease);
                    try {
                        var module = Builder.SfmUpdaterManager.Create();
                        module.ModuleName = args.ModuleName;
                        module.Version = args.Version;
                        Builder.SfmUpdaterManager.SetUpdateStatus(module, true);
                    }
                    catch (AuthorizationException ex) {
                        MessageInformation.ShowAuthorizationException(ex);
                    }
                    catch (DataManagerException ex) {
                        MessageInformation.ShowError(ex);
                    }
                }
            }
        }

        /// <summary>
        /// ProcessIndex 1 drives the total progress bar and 2 drives the current-file bar. Other
        /// values are ignored.
        /// </summary>
        private void helper_CopyFileProcess(object sender, AdminUpdateHelperProcessEventArgs args) {
            if (updateForm != null) {
                if (args.ProcessIndex == 1) {
                    updateForm.ChangeTotalProgressValue(args.Value);
                }
                if (args.ProcessIndex == 2) {
                    updateForm.ChangeCurrentProgressrValue(args.Value);
                }
            }
        }

        /// <summary>
        /// Sets the maximum for the bar chosen by the same index rule: 1 for total, 2 for current.
        /// </summary>
        private void helper_ChangeMaxValue(object sender, AdminUpdateHelperProcessEventArgs args) {
            if (updateForm != null) {
                if (args.ProcessIndex == 1) {
                    updateForm.ChangeTotalProgressMaxValue(args.Value);
                }
                if (args.ProcessIndex == 2) {
                    updateForm.ChangeCurrentProgressMaxValue(args.Value);
                }
            }
        }

        /// <summary>
        /// Shows the helper's error text. Progress handling does not change.
        /// </summary>
        private void helper_AdminUpdateShitException(object sender, AdminUpdateShitExceptionEventArgs args) {
            MessageBox.Show(args.ErrorMessage, Core.GetMessage("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>         
        /// Обработка клика на кнопку на form         
        /// </summary>         
        private bool form_FormFillComplete(object sender, FormFillCompleteEventHandlerArgs args) {
            // Returns a bool to the form. The cases below write args.Result back to ErrorStatus so
            // the form can see a failure.
            switch (args.Result) {
                // A request never saved comes as AddDocument; saving gives it its ID.
                case Clicked.AddDocument:
                case Clicked.Save:
                    try {
                        // Saves the document and refreshes the lists only on success.
                        Builder.DocumentManager.Save(args.Message);
                        UpdateDocumentsForm();
                    }
                    catch (AuthorizationException ex) {
                        MessageInformation.ShowAuthorizationException(ex);
                        args.Result = Clicked.ErrorStatus;
                    }
                    catch (DataManagerException ex) {
                        MessageInformation.ShowError(ex);
                        args.Result = Clicked.ErrorStatus;
                    }
                    break;
                case Clicked.SaveDocument:
                case Clicked.Update:
                    try {
                        // Update writes changes to an existing document.
                        Builder.DocumentManager.Update(args.Message);
                        UpdateDocumentsForm();
                    }
                    catch (AuthorizationException ex) {
                        MessageInformation.ShowAuthorizationException(ex);
                        args.Result = Clicked.ErrorStatus;
                    }
                    catch (DataManagerException ex) {
                        MessageInformation.ShowError(ex);
                        args.Result = Clicked.ErrorStatus;
                    }
                    break;
                case Clicked.StageNext:
                case Clicked.StagePrevious:
                    try {
                        // One try block covers both directions, and the Result value chooses the
                        // call.
                        if (args.Result == Clicked.StageNext) {
                            Builder.DocumentManager.SetNextStage(args.Message);
                        }
                        else {
                            Builder.DocumentManager.SetPreviousStage(args.Message);
                        }
                        UpdateDocumentsForm();
                    }
                    catch (AuthorizationException ex) {
                        MessageInformation.ShowAuthorizationException(ex);
                        args.Result = Clicked.ErrorStatus;
                    }
                    catch (DataManagerException ex) {
                        MessageInformation.ShowError(ex);
                        args.Result = Clicked.ErrorStatus;
                    }
                    break;
                case Clicked.Send:
                    // The form's current message is sent as it is, without being saved first.
                    SendUpdateRequest(args.Message);
                    break;
                // A viewed update asks for itself: its body is already the request for its version.
                case Clicked.SearchActionList:
                case Clicked.SaveAndSend: {
                                              // A new document takes only the body, so saving it
                                              // assigns the ID that SendUpdateRequest puts into
                                              // MessageID.
                                              var doc = Builder.DocumentManager.Create();
                                              doc.Body = args.Message.Body;

                                              try {
                                                  Builder.DocumentManager.Save(doc);
                                              }
                                              catch (AuthorizationException ex) {
                                                  MessageInformation.ShowAuthorizationException(ex);
                                                  return false;
                                              }
                                              catch (DataManagerException ex) {
                                                  MessageInformation.ShowError(ex);
                                                  return false;
                                              }
                                              // Sent only after the save succeeded. A failed save
                                              // returns false before this line.
                                              SendUpdateRequest(doc);
                                          }
                    break;
                case Clicked.Ok:
                case Clicked.Cancel:
                case Clicked.Close: {
                                        // Closing works only when the sender is a Form.
                                        var form = sender as Form;
                                        if (form != null) {
                                            form.Close();
                                        }
                                    }
                    break;
                case Clicked.SfmDetail:
                case Clicked.RunScript: {
                                            // The document's HtmlContent becomes the SQL script.
                                            // sqlRunnerForm_SqlRun runs it when the user confirms.
                                            var runnerForm = new SqlRunnerForm();
                                            runnerForm.SqlRun += sqlRunnerForm_SqlRun;
                                            runnerForm.Script = args.Message.HtmlContent;
                                            runnerForm.ShowDialog();
                                        }
                    break;
                case Clicked.GuideList:
                    break;
                case Clicked.GuideKatoList:
                    break;
            }
            // True is returned for every case except a failed save in SaveAndSend. Errors in Save,
            // Update and the stage moves are reported only through args.Result.
            return true;
        }

        /// <summary>
        /// Отправка запроса на обновление
        /// </summary>
        /// <param name="document">Документ</param>
        private void SendUpdateRequest(IDocument document) {
            // NameFasti is filled by SetCurrentOrganisationName from the passport. Without it
            // nothing is sent and the user is told.
            if (string.IsNullOrEmpty(CurrentUser.NameFasti)) {
                MessageBox.Show(Core.GetMessage("NotFillFactiCode"), Core.GetMessage("Information"), MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                return;
            }
            try {
                var message = new TransportMessage();
                // The file name uses an uppercase "D" format GUID, hyphens included, so each
                // request file gets a different name.
                message.FileName = string.Format("UpdateRequest.{0}.xml", Guid.NewGuid().ToString("D").ToUpper());
                message.MessageType = MessageType.SendingRequestUpdateModulesCheckRequest;
                message.Message = document.Body;
                // MessageID links the transport message to the stored document's ID.
                message.MessageID = document.Header.ID;
                message.Receiver = CurrentUser.NameFasti;
                // WorkTransportType is the transport type this class uses for every outgoing send.
                message.TransportType = WorkTransportType;
                Transport.Send(new List<TransportMessage>() {message});
            }
            catch (Exception Ex) {
                // Any failure is shown; when the outer message is empty, the inner exception's
                // message is used instead.
                MessageBox.Show(string.IsNullOrEmpty(Ex.Message) ? Ex.InnerException.Message : Ex.Message, Core.GetMessage("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Обработка события SqlRun у form
        /// </summary>
        private void sqlRunnerForm_SqlRun(object sender, SqlRunnerFormEventArgs args) {
            try {
                // The script text from the runner form is passed to SqlRunnerManager.Run, and
                // success is confirmed with the BD update message.
                Builder.SqlRunnerManager.Run(args.Scipt);
                MessageBox.Show(Core.GetMessage("Update.BD.Successfully"), Core.GetMessage("Information"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (AuthorizationException ex) {
                MessageInformation.ShowAuthorizationException(ex);
            }
            catch (DataManagerException ex) {
                MessageInformation.ShowError(ex);
            }
        }

        /// <summary>
        /// A client connecting refreshes the client getter of each open messenger admin form.
        /// </summary>
        protected override void ClientConnected(ClientConnectedEventArgs args) {
            UpdateMessagerAdminForm();
        }

        /// <summary>
        /// A client disconnecting triggers the same refresh.
        /// </summary>
        protected override void ClientDisconnected(ClientDisconnectedEventArgs args) {
            UpdateMessagerAdminForm();
        }

        private void OrganisationFounderListForm_Show(object sender, OrganisationFounderListFormEventArgs args) {
            // Dispatches the founder list's button. Add and Edit open the same modal founder form,
            // told which action it is for.
            switch (args.ResultClick) {
                case ResultClick.Add:
                    try {
                        // The founder form reports its own save through
                        // OrganisationFounderForm_Show.
                        var organisationFounderForm = new OrganisationFounderForm {SelectResultClick = args.ResultClick, SelectFounder = args.Founder};
                        organisationFounderForm.OrganisationFounderFormShow += OrganisationFounderForm_Show;
                        // Directory items for the founder form, in Russian. A failure returns
                        // null.
                        organisationFounderForm.GuideDirectoryItemsGet = type => {
                            List<IStaticDirectoryItem> items = null;
                            try {
                                items = Builder.StaticDirectoryManager.Get(type, (int) Language.Values.Russian);
                            }
                            catch (AuthorizationException ex) {
                                MessageInformation.ShowAuthorizationException(ex);
                            }
                            catch (DataManagerException ex) {
                                MessageInformation.ShowError(ex);
                            }
                            return items;
                        };
                        organisationFounderForm.ShowDialog();
                    }
                    catch (AuthorizationException ex) {
                        MessageInformation.ShowAuthorizationException(ex);
                    }
                    catch (DataManagerException ex) {
                        MessageInformation.ShowError(ex);
                    }
                    break;
                case ResultClick.Edit:
                    try {
                        // Same setup as Add. SelectResultClick tells the form it is editing
                        // args.Founder.
                        var organisationFounderForm = new OrganisationFounderForm {SelectResultClick = args.ResultClick, SelectFounder = args.Founder};
                        organisationFounderForm.OrganisationFounderFormShow += OrganisationFounderForm_Show;
                        organisationFounderForm.GuideDirectoryItemsGet = type => {
                            List<IStaticDirectoryItem> items = null;
                            try {
                                items = Builder.StaticDirectoryManager.Get(type, (int) Language.Values.Russian);
                            }
                            catch (AuthorizationException ex) {
                                MessageInformation.ShowAuthorizationException(ex);
                            }
                            catch (DataManagerException ex) {
                                MessageInformation.ShowError(ex);
                            }
                            return items;
                        };
                        organisationFounderForm.ShowDialog();
                    }
                    catch (AuthorizationException ex) {
                        MessageInformation.ShowAuthorizationException(ex);
                    }
                    catch (DataManagerException ex) {
                        MessageInformation.ShowError(ex);
                    }
                    break;
                case ResultClick.Dell:
                    try {
                        // After a delete, each open list is refreshed with null.
                        Builder.FounderManager.DeleteFounder(args.Founder);
                        UpdateOrganisationFounderListForm(null);
                    }
                    catch (AuthorizationException ex) {
                        MessageInformation.ShowAuthorizationException(ex);
                    }
                    catch (DataManagerException ex) {
                        MessageInformation.ShowError(ex);
                    }
                    break;
                case ResultClick.SendUpdateRequest:
                    break;
            }
        }

        private void OrganisationFounderForm_Show(object sender, OrganisationFounderFormEventArgs args) {
            // Saves the founder. The flag is true for a new founder and false for an edit.
            switch (args.ResultClick) {
                case ResultClick.Add:
                    try {
                        // The window closes only after the save and the list refresh both succeed.
                        // On an error it stays open.
                        Builder.FounderManager.SaveFounder(args.Founder, true);
                        UpdateOrganisationFounderListForm(null);
                        (sender as Form).Close();
                    }
                    catch (AuthorizationException ex) {
                        MessageInformation.ShowAuthorizationException(ex);
                    }
                    catch (DataManagerException ex) {
                        MessageInformation.ShowError(ex);
                    }
                    break;
                case ResultClick.Edit:
                    try {
                        Builder.FounderManager.SaveFounder(args.Founder, false);
                        // An edit passes the saved founder to the list refresh, whereas an add
                        // passes null.
                        UpdateOrganisationFounderListForm(args.Founder);
                        (sender as Form).Close();
                    }
                    catch (AuthorizationException ex) {
                        MessageInformation.ShowAuthorizationException(ex);
                    }
                    catch (DataManagerException ex) {
                        MessageInformation.ShowError(ex);
                    }
                    break;
            }
        }

        private void SfmUpdateFormModulesTrainingUpdate(object sender, UpdateFormEventArgs args) {
            // Without a modules path the settings form is shown first. The path is then checked
            // again, and if it is still empty nothing runs.
            if (string.IsNullOrEmpty(Core.Config.UpdateModulesPath)) {
                ShowSettingsForm();
            }
            if (!string.IsNullOrEmpty(Core.Config.UpdateModulesPath)) {
                // The helper gets the event args and the modules path. Its events drive the
                // progress window through the helper_ handlers.
                var helper = new AdminUpdateHelper(args, Core.Config.UpdateModulesPath);
                helper.AdminUpdateShitException += helper_AdminUpdateShitException;
                helper.ChangeMaxValue += helper_ChangeMaxValue;
                helper.CopyFileProcess += helper_CopyFileProcess;
                helper.SuccessfullyUpdate += helper_SuccessfullyUpdate;
                // Any earlier progress window is disposed before a new one takes its place in the
                // field.
                if (updateForm != null)
                    updateForm.Dispose();
                updateForm = new UpdateProgressForm();
                updateForm.Show();
                // The helper runs on a background thread, so the call returns while the update
                // continues.
                var t = new Thread(helper.Run) {IsBackground = true};
                t.Start();
            }
        }

        private void UpdateFormDataGuideType() {
        }

        /// <summary>
        /// Asks each open GuidePitaListForm to reload its codes, scanning the same windows as
        /// UpdateFormDataGuidePitaCodes.
        /// </summary>
        private void UpdateFormDataGuideCodes(StaticDirectoryType selectDirectoryType) {
            foreach (Form child in MainForm.MdiChildren) {
                if (child is GuidePitaListForm) {
                    (child as GuidePitaListForm).UpdateFormDataGuideCodes();
                }
            }
        }

        private void UpdateFormDataGuidePitaCodes() {
            foreach (Form child in MainForm.MdiChildren) {
                if (child is GuidePitaListForm) {
                    (child as GuidePitaListForm).UpdateFormDataGuideCodes();
                }
            }
        }

        /// <summary>
        /// Обработка события кнопки статического справочника
        /// </summary>
        /// <param name="sender">Источник события</param>
        /// <param name="args">Атрибуты события</param>
        private void guideList_ShowGuideListForm(object sender, GuideListFormEventArgs args) {
            // Decides between an element and a whole directory by the runtime type. The element
            // interface is tested first, so an item that implements both takes the element branch.
            switch (args.ResultClick) {
                case ResultClick.UnBlock:
                    if (args.DirectoryItems is IStaticDirectoryElementItem) {
                        try {
                            // An element changes status by directory type and element ID, and then
                            // the open code lists reload.
                            Builder.StaticDirectoryManager.SetElementStatusActive((StaticDirectoryType) args.DirectoryType, (args.DirectoryItems as IStaticDirectoryElementItem).ID);
                            UpdateFormDataGuideCodes((StaticDirectoryType) args.DirectoryType);
                        }
                        catch (AuthorizationException ex) {
                            MessageInformation.ShowAuthorizationException(ex);
                        }
                        catch (DataManagerException ex) {
                            MessageInformation.ShowError(ex);
                        }
                    }
                    else if (args.DirectoryItems is IStaticDirectoryItem) {
                        try {
                            // A whole directory changes status by its type alone.
                            Builder.StaticDirectoryManager.SetStatusActive((StaticDirectoryType) args.DirectoryType);
                            UpdateFormDataGuideType();
                        }
                        catch (AuthorizationException ex) {
                            MessageInformation.ShowAuthorizationException(ex);
                        }
                        catch (DataManagerException ex) {
                            MessageInformation.ShowError(ex);
                        }
                    }
                    break;
                case ResultClick.Block:
                    if (args.DirectoryItems is IStaticDirectoryElementItem) {
                        try {
                            // Blocking mirrors unblocking for elements.
                            Builder.StaticDirectoryManager.SetElementStatusBlock((StaticDirectoryType) args.DirectoryType, (args.DirectoryItems as IStaticDirectoryElementItem).ID);
                            UpdateFormDataGuideCodes((StaticDirectoryType) args.DirectoryType);
                        }
                        catch (AuthorizationException ex) {
                            MessageInformation.ShowAuthorizationException(ex);
                        }
                        catch (DataManagerException ex) {
                            MessageInformation.ShowError(ex);
                        }
                    }
                    else if (args.DirectoryItems is IStaticDirectoryItem) {
                        try {
                            // Blocking mirrors unblocking for whole directories.
                            Builder.StaticDirectoryManager.SetStatusBlock((StaticDirectoryType) args.DirectoryType);
                            UpdateFormDataGuideType();
                        }
                        catch (AuthorizationException ex) {
                            MessageInformation.ShowAuthorizationException(ex);
                        }
                        catch (DataManagerException ex) {
                            MessageInformation.ShowError(ex);
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// A PITA item is matched first as a Per item, then as an Org item. Each one's status
        /// changes through its own manager call, and then the PITA lists reload.
        /// </summary>
        private void guidePitaList_ShowGuidePitaListForm(object sender, GuidePitaListFormEventArgs args) {
            switch (args.ResultClick) {
                case ResultClick.UnBlock:
                    if (args.DirectoryItems is IPitaPerDirectoryItem) {
                        try {
                            Builder.StaticDirectoryManager.SetElementPITAPerStatusActive(args.DirectoryItems as IPitaPerDirectoryItem);
                            UpdateFormDataGuidePitaCodes();
                        }
                        catch (AuthorizationException ex) {
                            MessageInformation.ShowAuthorizationException(ex);
                        }
                        catch (DataManagerException ex) {
                            MessageInformation.ShowError(ex);
                        }
                    }
                    else if (args.DirectoryItems is IPitaOrgDirectoryItem) {
                        try {
                            Builder.StaticDirectoryManager.SetElementPITAOrgStatusActive(args.DirectoryItems as IPitaOrgDirectoryItem);
                            UpdateFormDataGuidePitaCodes();
                        }
                        catch (AuthorizationException ex) {
                            MessageInformation.ShowAuthorizationException(ex);
                        }
                        catch (DataManagerException ex) {
                            MessageInformation.ShowError(ex);
                        }
                    }
                    break;
                case ResultClick.Block:
                    if (args.DirectoryItems is IPitaPerDirectoryItem) {
                        try {
                            Builder.StaticDirectoryManager.SetElementPITAPerStatusBlock(args.DirectoryItems as IPitaPerDirectoryItem);
                            UpdateFormDataGuidePitaCodes();
                        }
                        catch (AuthorizationException ex) {
                            MessageInformation.ShowAuthorizationException(ex);
                        }
                        catch (DataManagerException ex) {
                            MessageInformation.ShowError(ex);
                        }
                    }
                    else if (args.DirectoryItems is IPitaOrgDirectoryItem) {
                        try {
                            Builder.StaticDirectoryManager.SetElementPITAOrgStatusBlock(args.DirectoryItems as IPitaOrgDirectoryItem);
                            UpdateFormDataGuidePitaCodes();
                        }
                        catch (AuthorizationException ex) {
                            MessageInformation.ShowAuthorizationException(ex);
                        }
                        catch (DataManagerException ex) {
                            MessageInformation.ShowError(ex);
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Обработка события кнопки статического справочника кодов КАТО
        /// </summary>
        /// <param name="sender">Источник события</param>
        /// <param name="args">Атрибуты события</param>
        private void guideKatoList_ShowGuideKatoListForm(object sender, GuideKatoListFormEventArgs args) {
            switch (args.ResultClick) {
                // Opens the same KATO directory window as the KATO menu item, since both pass
                // true.
                case ResultClick.OpenGuideForm:
                    var viewBuilder = ServiceLocator.Instance.Get<ViewBuilderService>();
                    var form = viewBuilder.GetDirectoriesForm(true);

                    form.MdiParent = (Form) MainForm;
                    MdiWorkLogic.AddToWindowItemsMenu(form);
                    form.Show();
                    break;
            }
        }

        private void Transport_DocumentNotSended(object sender, DocumentIsNotSentEventArgs args) {
            // Shows the transport's error text after the DocumentNotSend prefix.
            string errorMessage = Core.GetMessage("DocumentNotSend") + args.ErrorMessage;
            MessageBox.Show(errorMessage, Core.GetMessage("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void Transport_DocumentsNotFound(object sender, EventArgs e) {
            // Raised when a check for incoming documents finds nothing new.
            MessageBox.Show(Core.GetMessage("NewDocumentsNotFound"), Core.GetMessage("Information"), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void Transport_DocumentSended(object sender, DocumentIsSentEventHandlerArgs args) {
            // The signed message is stored under the sent message's ID through
            // SaveSignedTransformedMessage with the Cancel transform type, and only then is the
            // user told.
            var doc = Builder.DocumentManager.Create();
            doc.Body = args.Message.SignedMessage;
            doc.Header.ID = args.Message.MessageID;
            try{
                Builder.DocumentManager.SaveSignedTransformedMessage(DocumentTransformType.Cancel,doc);
                string message;
                // Ticket sends name the receiver, update requests get their own text, and every
                // other type gets the generic text.
                switch (args.Message.MessageType){
                    case MessageType.Ticket1eFM:
                        message = Core.GetMessage("SendTicket1OFM") + " " + args.Message.Receiver;
                        break;
                    case MessageType.SendingRequestUpdateModulesCheckRequest:
                        message = Core.GetMessage("SendingRequestUpdate");
                        break;
                    default:
                        message = Core.GetMessage("SendUncnownTypeDocument");
                        break;
                }
                var balloon = new DocumentReceivedBalloonForm();
                balloon.Message = message;
                var mainForm = (MainForm) MainForm;
                mainForm.InvokeBalloonMessage(balloon);
            }
            catch (AuthorizationException ex){
                MessageInformation.ShowAuthorizationException(ex);
            }
            catch (DataManagerException ex){
                MessageInformation.ShowError(ex);
            }
        }

        /// <summary>
        /// Вызывается когда клиент передает документ (актуализан только для АРМ Админ)
        /// </summary>
        /// <param name="sender">Источник события</param>
        /// <param name="args">Аргументы события</param>
        private void Transport_ReceiveMessage(object sender, ReceiveDataEventHadlerArgs args) {
            // Only the two update message types are saved. Any other type is marked as not
            // received.
            switch (args.Message.MessageType) {
                case MessageType.NewUpdateModules:
                case MessageType.NotApprovedRequestUpdateModulesCheckRequest:{
                    try{
                        var  responseDocument = Builder.DocumentManager.Create();
                        // The signed body and the message type go into a new document. Save also
                        // receives the signature check result.
                        responseDocument.Body = args.Message.SignedMessage;
                        responseDocument.Header.MessageType = (int) args.Message.MessageType;
                        
                        // Save returns the document that SendTicket sends back as the ticket body.
                        var document = Builder.DocumentManager.Save(responseDocument, args.Message.IsEdsValid);
                        // The notice reads Receive followed by either the new-update text or the
                        // Update text, depending on the message type.
                        var notification = Core.GetMessage("Receive") + " " + (args.Message.MessageType == MessageType.NewUpdateModules ? " " + Core.GetMessage("NotificationOfNewUpdate") : " " + Core.GetMessage("Update"));
                        UpdateDocumentsForm();
                        var balloon = new DocumentReceivedBalloonForm();
                        balloon.Message = notification;
                        var mainForm = (MainForm) MainForm;
                        mainForm.InvokeBalloonMessage(balloon);
                        // The stored document's ID replaces MessageID on the incoming message, so
                        // the ticket refers to the saved document.
                        args.Message.MessageID = responseDocument.Header.ID;
                        // The ticket is sent before the message is marked as received. SendTicket
                        // shows its own send errors and does not rethrow them.
                        SendTicket(document, args);
                        args.IsReceiveSuccessfully = true;         
                    }
                    catch (AuthorizationException ex) {
                        MessageInformation.ShowAuthorizationException(ex);
                        args.IsReceiveSuccessfully = false;
                    }
                    catch (DataManagerException ex) {
                        MessageInformation.ShowError(ex);
                        args.IsReceiveSuccessfully = false;
                    }
                    catch (Exception ex) {
                        MessageBox.Show(ex.Message, Core.GetMessage("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        args.IsReceiveSuccessfully = false;
                    }
                } break;
                default:
                    args.IsReceiveSuccessfully = false;
                    break;
            }
        }

        /// <summary>
        /// Отправляет тикет
        /// </summary>
        /// <param name="ticket">Тикет</param>
        /// <param name="args">Аргументы события старта ProxyTransport</param>
        private void SendTicket(IDocument ticket, ReceiveDataEventHadlerArgs args) {
            // The ticket's body is the saved document. It goes back to the original sender with
            // the same signature result and message ID.
            var message = new TransportMessage();
            message.Message = ticket.Body;
            message.MessageType = MessageType.Ticket1eFM;
            message.IsEdsValid = args.Message.IsEdsValid;
            message.MessageID = args.Message.MessageID;
            message.Receiver = args.Message.Sender;
            message.TransportType = WorkTransportType;
            // Ticket file names use the Ack1 prefix and an uppercase "D" format GUID.
            message.FileName = string.Format("Ack1.{0}.xml", Guid.NewGuid().ToString("D").ToUpper());
            try {
                // Send failures are shown under the Send.Failed title and are not rethrown, so the
                // receive handler still completes.
                Transport.Send(message);
            }
            catch (GetCryptoKeyException exc) {
                MessageBox.Show(exc.Message, Core.GetMessage("Send.Failed"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (CryptoWorkException exc) {
                MessageBox.Show(exc.Message, Core.GetMessage("Send.Failed"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception exc) {
                MessageBox.Show(exc.Message, Core.GetMessage("Send.Failed"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
