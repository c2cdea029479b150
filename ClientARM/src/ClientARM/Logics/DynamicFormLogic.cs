/*
 * Opens documents in forms inside the main MDI window and routes the forms' completion events to
 * registered commands. RegisterCommands fills the shared command manager with document commands,
 * registering some a second time under Clicked names. FormFormFillComplete, which both Run
 * overloads attach to each form loaded through FormLoader, later resolves a command by the text of
 * the event's Result and executes it. Each Run overload sends FM1 documents to a view-model-based
 * editor obtained from the service locator. It loads other kinds through FormLoader and wires
 * document getter delegates into the form according to the interfaces the form implements. Load
 * and data errors are shown through the information manager and end the call without a form.
 */
namespace ClientARM.Logics
{
    using System.Collections.Generic;
    using ClientARM.Commands.DynamicLogic;
    using ConfigurationHandler.Interfaces;
    using Ninject.Parameters;
    using DALDATIX.Common;
    using DALDATIX.Common.Cashe;
    using DALDATIX.Common.Interfaces;
    using DALDATIX.Common.Logics;
    using DALDATIX.Core.PL.ViewModels;
    using DALDATIX.Core.PL.Views;
    using DALDATIX.Core.SFMClientARM.DAL;
    using DALDATIX.DataManager.Common.Enums;
    using DALDATIX.DataManager.Common.Exceptions;
    using DALDATIX.DataManager.Common.Interfaces.Builders;
    using DALDATIX.DataManager.Common.Interfaces.Forms;
    using DALDATIX.DataManager.Common.Interfaces.Managers;
    using DALDATIX.DataManager.Common.Interfaces.Objects;
    using DALDATIX.FormManager;
    using DALDATIX.FormManager.Exceptions;
    using DALDATIX.FormWorkerInterfaces;
    using DALDATIX.FormWorkerInterfaces.Enums;
    using DALDATIX.FormWorkerInterfaces.Helper;
    using DALDATIX.FormWorkerInterfaces.Interfaces;
    using DALDATIX.ResourceHandler;

    /// <summary>
    /// Логика работы с динамическими формами
    /// </summary>
    public class DynamicFormLogic
    {
        /// <summary>
        /// Экземпляр класса, который предоставляет доступ к менеджерам для работы с данными
        /// </summary>
        private readonly IManagerBuilder builder;

        /// <summary>
        /// Кастомные настройки
        /// </summary>
        private readonly ICustomSettings config;

        /// <summary>
        /// Текущий пользователь системы
        /// </summary>
        private readonly DALDATIX.DataManager.Common.Interfaces.Objects.IUser currentUser;

        /// <summary>
        /// Кэш документов
        /// </summary>
        private readonly DocumentCache documentCache;

        /// <summary>
        /// Менеджер команд для динамических форм
        /// </summary>
        private readonly ICommandManager dynamicCommandManager;

        /// <summary>
        /// Модуль уведомления
        /// </summary>
        private readonly IInformationManager informationManager;

        /// <summary>
        /// Роль пользователя в системе
        /// </summary>
        private readonly ModuleRole role;
        
        /// <summary>
        /// Инициализирует новый экземпляр класса <see cref="DynamicFormLogic"/>.
        /// </summary>
        /// <param name="config">Экземпляр класса, который хранит пользовательские настройки</param>
        /// <param name="builder">Экземпляр класса, который предоставляет доступ к менеджерам для работы с данными</param>
        /// <param name="currentUser">Текущий пользователь системы</param>
        /// <param name="role">Роль текущего пользователя</param>
        /// <param name="dynamicCommandManager">Менеджер, который управляет командами динамических форм</param>
        /// <param name="documentCache">Кэш документов</param>
        public DynamicFormLogic(
            ICustomSettings config,
            IManagerBuilder builder,
            DALDATIX.DataManager.Common.Interfaces.Objects.IUser currentUser,
            ModuleRole role,
            ICommandManager dynamicCommandManager,
            DocumentCache documentCache)
        {
            // The builder supplies the DocumentManager and ModuleName used by Run and by the
            // getter delegates; role and config are passed on to SetPermissions and FormLoader.
            this.builder = builder;
            this.currentUser = currentUser;
            this.role = role;
            this.dynamicCommandManager = dynamicCommandManager;
            this.documentCache = documentCache;
            // The information manager is read from the command manager once, here, so
            // dynamicCommandManager must not be null. The manager it yields may be null, which is
            // why most error paths below test it before showing anything.
            this.informationManager = dynamicCommandManager.InformationManager;
            this.config = config;
        }

        /// <summary>
        /// Регистрация команд
        /// </summary>
        /// <param name="transportLogic">Менеджер транспорта</param>
        public void RegisterCommands(TransportLogic transportLogic)
        {
            //  Добавление документа
            AddDocumentCommand addDocumentCommand = new AddDocumentCommand(
                this.builder,
                MdiWorkLogic.MainForm,
                this.documentCache);

            // Each command that takes a main form receives the value MdiWorkLogic.MainForm holds
            // while this method runs, not any later value.
            this.dynamicCommandManager.RegisterCommand(addDocumentCommand);

            //  Сохранение документа
            SaveDocumentCommand saveDocumentCommand = new SaveDocumentCommand(
                this.builder,
                MdiWorkLogic.MainForm,
                this.documentCache);

            // The same save command instance is registered again just below under
            // Clicked.Save.ToString(), so a form completing with that result resolves to this
            // object in FormFormFillComplete.
            this.dynamicCommandManager.RegisterCommand(saveDocumentCommand);

            //  Повторное сохранение заявки на обновление (030 SfmUpdateInfo)
            this.dynamicCommandManager.RegisterCommand(Clicked.Save.ToString(), saveDocumentCommand);

            //  Печать документа
            PrintCommand printCommand = new PrintCommand(this.builder);
            // Printing needs only the builder, with no main form or cache.
            this.dynamicCommandManager.RegisterCommand(printCommand);

            //  Запрос об удалении документа
            RequestDeleteCommand requestDeleteCommand = new RequestDeleteCommand(
                    this.builder,
                    this,
                    MdiWorkLogic.MainForm,
                    this.documentCache);

            // The request-delete, request-change, adjustment and prepare-answer commands also
            // receive this DynamicFormLogic instance itself, giving them a reference back to this
            // object.
            this.dynamicCommandManager.RegisterCommand(requestDeleteCommand);

            //  Запрос об изменении документа
            RequestChangeCommand requestChangeCommand = new RequestChangeCommand(
                this.builder,
                this,
                MdiWorkLogic.MainForm,
                this.documentCache);

            this.dynamicCommandManager.RegisterCommand(requestChangeCommand);

            //  Корректировка документа
            DocumentAdjustmentCommand documentAdjustmentCommand = new DocumentAdjustmentCommand(
                this.builder,
                this,
                MdiWorkLogic.MainForm,
                this.documentCache);
            
            this.dynamicCommandManager.RegisterCommand(documentAdjustmentCommand);

            //  Запрос уточнения
            PrepareAnswerCommand prepareAnswerCommand = new PrepareAnswerCommand(
                this.builder,
                this);

            this.dynamicCommandManager.RegisterCommand(prepareAnswerCommand);

            //  Создание копии документа
            DocumentCopyCommand copyCommand = new DocumentCopyCommand(this.builder);
            // Copy and validation commands, like printing, are built from the builder alone.
            this.dynamicCommandManager.RegisterCommand(copyCommand);

            //  Проверка документа
            ValidateDocumentCommand validateDocuemntCommand = new ValidateDocumentCommand(this.builder);
            this.dynamicCommandManager.RegisterCommand(validateDocuemntCommand);

            //  Перемещение документа на следующую стадию
            StageNextCommand stageNextCommand = new StageNextCommand(
                this.builder,
                MdiWorkLogic.MainForm,
                this.documentCache);

            // The next-stage and previous-stage commands are built from the same three
            // dependencies: builder, main form and document cache.
            this.dynamicCommandManager.RegisterCommand(stageNextCommand);

            //  Перемещение документа на предыдущую стадию
            StagePreviousCommand stagePreviousCommand = new StagePreviousCommand(
                this.builder,
                MdiWorkLogic.MainForm,
                this.documentCache);

            this.dynamicCommandManager.RegisterCommand(stagePreviousCommand);

            //  Исключение запроса
            ExcludeCommand excludeCommand = new ExcludeCommand(
                this.builder,
                MdiWorkLogic.MainForm,
                this.documentCache);

            this.dynamicCommandManager.RegisterCommand(excludeCommand);

            //  Отзыв документа из исходящих
            CancelCommand cancelCommand = new CancelCommand(this.builder);
            
            // The cancel instance is also registered below under Clicked.Ok.ToString(), so an Ok
            // result from a form runs this same cancel command.
            this.dynamicCommandManager.RegisterCommand(cancelCommand);

            //  Закрытие формы обновления (031 BaseUpdateForm)
            this.dynamicCommandManager.RegisterCommand(Clicked.Ok.ToString(), cancelCommand);

            //  Отправка документа в центральный узел
            SendCommand sendCommand = new SendCommand(this.builder, transportLogic);
            // The send and registration commands are the only commands here that receive the
            // transportLogic passed into this method.
            this.dynamicCommandManager.RegisterCommand(sendCommand);

            // Отправка документа регистрации в центральный узел
            RegistrationCommand registrationCommand = new RegistrationCommand(this.builder, transportLogic);
            this.dynamicCommandManager.RegisterCommand(registrationCommand);

            // Сохранение документа без обновления формы
            AddDocumentWihtOutUpdateFormCommand saveDocumentWihtOutUpdateFormCommand = new AddDocumentWihtOutUpdateFormCommand(
                this.builder,                
                this.documentCache);

            // Unlike AddDocumentCommand and SaveDocumentCommand, this save command gets no main
            // form. It is also registered below under Clicked.SearchActionList.ToString().
            this.dynamicCommandManager.RegisterCommand(saveDocumentWihtOutUpdateFormCommand);

            //  Запрос обновления из формы просмотра обновления (030 ViewUpdateRequestForm)
            this.dynamicCommandManager.RegisterCommand(Clicked.SearchActionList.ToString(), saveDocumentWihtOutUpdateFormCommand);
        }

        /// <summary>
        /// Отображение новой динамической формы
        /// </summary>
        /// <param name="formType">Тип формы</param>
        /// <param name="document">Документ для работы на форме</param>
        public void Run(DALDATIXFormType formType, IDocument document)
        {
            // The three FM1 form types bypass FormLoader and open the view-model editor; every
            // other type falls through to the dynamic loading below.
            if (formType == DALDATIXFormType.FM1 || 
                formType == DALDATIXFormType.FM1UponRequestAnswer ||
                formType == DALDATIXFormType.FM1UponRequestCorrection)
            {
                // ViewBuilderService later turns the initialized view model into the editor
                // window.
                ViewBuilderService formBuilder = ServiceLocator.Instance.Get<ViewBuilderService>();

                // The view model is resolved with constructor arguments named revisionGuid and
                // sfmUser; with a null document the revisionGuid argument is null.
                FM1EditViewModel viewModel = ServiceLocator.Instance.Get<FM1EditViewModel>(
                                                 new ConstructorArgument("revisionGuid", document?.Header.DocumentVersion),
                                                 new ConstructorArgument("sfmUser", this.currentUser));
                // Maps the form type to DocumentTypeCode: FM1 gives 1, FM1UponRequestAnswer gives
                // 2 and FM1UponRequestCorrection gives 3. The outer condition guarantees that one
                // of these cases matches.
                switch (formType)
                {
                    case DALDATIXFormType.FM1:
                        viewModel.DocumentTypeCode = 1;
                        break;
                    case DALDATIXFormType.FM1UponRequestAnswer:
                        viewModel.DocumentTypeCode = 2;
                        break;
                    case DALDATIXFormType.FM1UponRequestCorrection:
                        viewModel.DocumentTypeCode = 3;
                        break;
                }

                // An existing document fills the view model from its header ID. Without a
                // document, a new message number is generated from the document manager instead.
                if (document != null)
                {
                    SFMFM1MessagesService 
                        sfmFM1MessagesService 
                        = ServiceLocator.Instance.Get<SFMFM1MessagesService>();

                    sfmFM1MessagesService.FillFM1EditViewModel(document.Header.ID, viewModel);
                }
                else
                {
                    viewModel.FM1Number = this.builder.DocumentManager.GenerateMessageNumber();
                }

                // EndInit is called only after the type code and the fill or number are set, so
                // initialization completes with those values present.
                viewModel.EndInit();

                // The editor is added to the window menu and shown, then the method returns. No
                // FormFillComplete handler or permissions are applied in this path.
                XAMLContainerForm testForm = formBuilder.GetFM1EditForm(viewModel);
                MdiWorkLogic.AddToWindowItemsMenu(testForm);
                testForm.Show();
                return;
            }

            FormLoader formLoader = new FormLoader();
            ISDFOForm form;

            try
            {
                // The form is requested by type, not by document. Each caught load exception shows
                // a localized prefix plus the exception text and leaves without a form.
                form = formLoader.GetForm(this.config, this.builder, this.currentUser, formType);
            }
            catch (GetInfoDllException exc)
            {
                if (this.informationManager != null)
                {
                    // NotFoundConfigForm is used for both DLL lookup failures, while instantiation
                    // failures use FormLoad.Failed.
                    this.informationManager.ShowError(GetMessage("NotFoundConfigForm") + exc.Message);
                }

                return;
            }
            catch (DllFormNotFoundException exc)
            {
                if (this.informationManager != null)
                {
                    this.informationManager.ShowError(GetMessage("NotFoundConfigForm") + exc.Message);
                }

                return;
            }
            catch (CreateInstanceFormException exc)
            {
                if (this.informationManager != null)
                {
                    this.informationManager.ShowError(GetMessage("FormLoad.Failed") + exc.Message);
                }

                return;
            }

            // The loader may hand back nothing or an already disposed form; either case ends
            // quietly without a message.
            if (form == null || form.IsDisposed)
            {
                return;
            }

            // Forms implementing IBaseUponRequestAdditionalInfoForm get two getters and are filled
            // before permissions and the window setup are applied.
            var baseUponRequestForm = form as IBaseUponRequestAdditionalInfoForm;
            if (baseUponRequestForm != null)
            {
                // This getter runs when the form calls it, not now. It reads document from the
                // closure, so the document passed to Run is dereferenced at that time.
                baseUponRequestForm.UponRequestDocumentGetter = 
                    delegate
                    {
                        IDocument baseOriginalDocument = null;
                        // For an answer, the base document is reloaded from storage by its header;
                        // otherwise the opened document itself serves as the base.
                        if (document.isAnswer)
                        {
                            try
                            {
                                // Authorization and data errors are shown and swallowed, so the
                                // getter then returns null and the form receives that null.
                                baseOriginalDocument = this.builder.DocumentManager.Load(document.Header);
                            }
                            catch (AuthorizationException exception)
                            {
                                if (this.informationManager != null)
                                {
                                    this.informationManager.ShowAuthorizationException(exception);
                                }
                            }
                            catch (DataManagerException exception)
                            {
                                if (this.informationManager != null)
                                {
                                    this.informationManager.ShowError(exception);
                                }
                            }
                        }
                        else
                        {
                            baseOriginalDocument = document;
                        }

                        return baseOriginalDocument;
                    };

                // The request getter returns exactly the document that was passed to Run.
                baseUponRequestForm.RequestDocumentGetter = delegate { return document; };

                // Fill is called only after both getters are assigned, so any getter it invokes is
                // already set.
                baseUponRequestForm.Fill();
            }

            // Permissions, the completion handler, the MDI parent and the window menu entry are
            // all set before Show, so the form appears inside the main window with its completion
            // event already wired.
            form.SetPermissions(this.role, this.builder.ModuleName);
            // Subscribing here routes the form's completion result to FormFormFillComplete, which
            // executes the registered command matching that result.
            form.FormFillComplete += this.FormFormFillComplete;
            form.MdiParent = (System.Windows.Forms.Form)MdiWorkLogic.MainForm;

            MdiWorkLogic.AddToWindowItemsMenu((System.Windows.Forms.Form)form);
            form.Show();
        }

        /// <summary>
        /// Отображение новой динамической формы
        /// </summary>
        /// <param name="document">Документ для работы на форме</param>
        public void Run(IDocument document)
        {
            // This overload reads document.Header at once, so it needs a non-null document. The
            // choice between paths comes from the header's message type.
            if (document.Header.MessageType == (int)DALDATIX.Core.Common.BL.Models.MessageType.FM1)
            {
                ViewBuilderService formBuilder = ServiceLocator.Instance.Get<ViewBuilderService>();

                // Unlike the type-based overload, this path sets no DocumentTypeCode and generates
                // no message number; the view model is only filled from the stored document.
                FM1EditViewModel viewModel = ServiceLocator.Instance.Get<FM1EditViewModel>(
                                                 new ConstructorArgument("revisionGuid", document?.Header.DocumentVersion),
                                                 new ConstructorArgument("sfmUser", this.currentUser));

                if (document != null)
                {
                    SFMFM1MessagesService
                        sfmFM1MessagesService
                        = ServiceLocator.Instance.Get<SFMFM1MessagesService>();

                    sfmFM1MessagesService.FillFM1EditViewModel(document.Header.ID, viewModel);
                }

                viewModel.EndInit();

                XAMLContainerForm testForm = formBuilder.GetFM1EditForm(viewModel);
                MdiWorkLogic.AddToWindowItemsMenu(testForm);
                testForm.Show();
                return;
            }

            FormLoader formLoader = new FormLoader();
            ISDFOForm form;

            try
            {
                // Here the loader picks the form from the document itself, and a form version
                // error is an extra failure case.
                form = formLoader.GetForm(this.config, this.builder, document);
            }
            catch (GetFormVersionException exc)
            {
                if (this.informationManager != null)
                {
                    // In this overload, errors show only the exception text, without the localized
                    // prefixes used by the other Run.
                    this.informationManager.ShowError(exc.Message);
                }

                return;
            }
            catch (GetInfoDllException exc)
            {
                if (this.informationManager != null)
                {
                    this.informationManager.ShowError(exc.Message);
                }

                return;
            }
            catch (DllFormNotFoundException exc)
            {
                if (this.informationManager != null)
                {
                    this.informationManager.ShowError(exc.Message);
                }

                return;
            }
            catch (CreateInstanceFormException exc)
            {
                if (this.informationManager != null)
                {
                    // When the instantiation exception carries an empty message, the inner
                    // exception's message is shown instead.
                    this.informationManager.ShowError(string.IsNullOrEmpty(exc.Message) ? exc.InnerException.Message : exc.Message);
                }

                return;
            }

            if (form == null || form.IsDisposed)
            {
                return;
            }

            form.SetPermissions(this.role, this.builder.ModuleName);
            form.FormFillComplete += this.FormFormFillComplete;
            form.MdiParent = (System.Windows.Forms.Form)MdiWorkLogic.MainForm;

            // The form enters the window menu before the interface-specific getters are assigned.
            // It is shown only at the end, after all of them are in place.
            MdiWorkLogic.AddToWindowItemsMenu((System.Windows.Forms.Form)form);

            var requestAdditionalInfoForm = form as IRequestAdditionalInfoForm;
            if (requestAdditionalInfoForm != null)
            {
                // The delegate's parentDocument argument is not used in the query. Children of
                // type FM1UR are always looked up under the header of the document given to Run.
                requestAdditionalInfoForm.RequestDocumentGetter =
                    delegate(IDocument parentDocument)
                        {
                            List<IDocumentInfo> documentInfoList = null;
                            try
                            {
                                string overflowMessage;
                                documentInfoList = this.builder.DocumentManager.GetChildsByType(document.Header, MessageType.FM1UR, out overflowMessage);
                                // A non-empty overflow message from GetChildsByType is formatted
                                // into the OverflowError resource and shown, and the returned list
                                // is still passed back.
                                if (!string.IsNullOrEmpty(overflowMessage))
                                {
                                    this.informationManager.ShowError(string.Format(GetMessage("OverflowError"), overflowMessage));
                                }
                            }
                            catch (AuthorizationException exception)
                            {
                                if (this.informationManager != null)
                                {
                                    this.informationManager.ShowAuthorizationException(exception);
                                }
                            }
                            catch (DataManagerException exception)
                            {
                                if (this.informationManager != null)
                                {
                                    this.informationManager.ShowError(exception);
                                }
                            }

                            // After an authorization or data error the list stays null, and the
                            // form receives that null.
                            return documentInfoList;
                        };

                // SelectlDocument and NewDocument each get their own object from a separate Create
                // call.
                requestAdditionalInfoForm.SelectlDocument = this.builder.DocumentManager.Create();
                requestAdditionalInfoForm.NewDocument = this.builder.DocumentManager.Create();
            }

            var baseFormCbnView = form as IBaseFormCBNView;
            if (baseFormCbnView != null)
            {
                // Converts a header into its HTML form on demand. On an authorization or data
                // error, the error is shown and null is returned.
                baseFormCbnView.HtmlDocumentGetter = 
                    delegate(IDocumentInfo originalDocumentHeader)
                    {
                        IDocument baseDocument = null;
                        try
                        {
                            baseDocument = this.builder.DocumentManager.TransformMessage(
                                DocumentTransformType.HTML,
                                originalDocumentHeader);
                        }
                        catch (AuthorizationException exception)
                        {
                            this.informationManager.ShowAuthorizationException(exception);
                        }
                        catch (DataManagerException exception)
                        {
                            this.informationManager.ShowError(exception);
                        }

                        return baseDocument;
                    };
            }

            // A re-opened answer is joined as a new one is: both getters give the opened answer,
            // and Fill shows its comment and files, which its buttons then write back.
            var baseUponRequestForm = form as IBaseUponRequestAdditionalInfoForm;
            if (baseUponRequestForm != null)
            {
                baseUponRequestForm.UponRequestDocumentGetter = delegate { return document; };
                baseUponRequestForm.RequestDocumentGetter = delegate { return document; };
                // Here Fill runs after permissions, the MDI parent and the menu entry are set,
                // whereas the type-based overload fills before them.
                baseUponRequestForm.Fill();
            }

            // Show comes last, after every getter for the interfaces the form implements has been
            // assigned.
            form.Show();
        }

        /// <summary>
        /// Обработчик события по завершению заполнения формы на которой создается документ
        /// </summary>
        /// <param name="sender">
        /// Отправитель события
        /// </param>
        /// <param name="args">
        /// Параметры события
        /// </param>
        /// <returns>
        /// Значение, которое должно быть возвращено в DllHost
        /// </returns>
        public bool FormFormFillComplete(object sender, FormFillCompleteEventHandlerArgs args)
        {
            // The command is looked up by the text of args.Result. For example, a Result whose
            // text equals Clicked.Save.ToString() reaches the save command registered under that
            // name in RegisterCommands. Execute gets the form as sender plus args.Message, and its
            // outcome is stored in args.returnData.
            args.returnData = this.dynamicCommandManager.ResolveCommand(args.Result.ToString()).Execute(sender, args.Message);

            // The handler returns true whatever the command produced; the command's own result
            // travels only in args.returnData.
            return true;
        }

        /// <summary>
        /// Возвращает локализованную строку
        /// </summary>
        /// <param name="message">константа, согласно которой будет возвращена локализованная строка</param>
        /// <returns>локализованная строка</returns>
        private static string GetMessage(string message)
        {
            // Looks the key up in the current resource manager; keys used in this class include
            // NotFoundConfigForm, FormLoad.Failed and OverflowError.
            return SimpleResourceManager.Current.GetString(message);
        }

        /// <summary>
        /// Получение исходного документа
        /// </summary>
        /// <param name="originalDocumentHeader">Заголовок исходного документа</param>
        /// <returns>Исходный документа, если возникла ошибка, то возвращает null</returns>
        private IDocument PrepareOriginalDocument(IDocumentInfo originalDocumentHeader)
        {
            // Performs the same HTML transformation as the HtmlDocumentGetter delegate in Run,
            // returning null after an authorization or data error has been shown.
            IDocument originalDocument = null;
            try
            {
                originalDocument = this.builder.DocumentManager.TransformMessage(DocumentTransformType.HTML, originalDocumentHeader);
            }
            catch (AuthorizationException ex)
            {
                this.informationManager.ShowAuthorizationException(ex);
            }
            catch (DataManagerException ex)
            {
                this.informationManager.ShowError(ex);
            }

            return originalDocument;
        }
    }
}
