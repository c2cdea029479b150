using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Globalization;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ClientARM;
using ClientARM.Controllers;
using ClientARM.Forms;
using ClientARM.Logics;
using ClientARM.Managers.CommandManagers;
using ConfigurationHandler;
using DALDATIX.Common.Cashe;
using DALDATIX.Common.Interfaces;
using DALDATIX.Common.Logics;
using DALDATIX.Core.DAL;
using DALDATIX.DataManager.Common.Enums;
using DALDATIX.DataManager.Common.Exceptions;
using DALDATIX.DataManager.Common.Interfaces.Builders;
using DALDATIX.DataManager.Common.Interfaces.Objects;
using DALDATIX.FormWorkerInterfaces.Enums;
using DALDATIX.RegistrationFormWorker;
using DALDATIX.UpdateRequestFormWorker;
using DALDATIX.UpdateWorker;
using DALDATIX.UponRequestAdditionalInfo;
using FormsLibrary;
using Ninject;
using ObjectListViewComponent;
using Xunit;
using Authorization = DALDATIX.DataManager.Authorization;

namespace ClientForms.Tests
{
    /// <summary>
    /// ClientARM's dynamic-form commands as BaseLogic joins them (DynamicFormLogic over one main window; MdiWorkLogic
    /// takes one main window per process, so these tests have their own assembly), against the database that
    /// stubs/OracleDb/start-db.sh starts.
    /// </summary>
    public class DynamicFormCommandsTests
    {
        private const string Module = "SFM.ClientARM";
        private static readonly string Server = Environment.GetEnvironmentVariable("ORACLE_DB_SOURCE") ?? "127.0.0.1:55432/daldatix";
        private static readonly IManagerBuilder Builder;
        private static readonly MainForm Main;
        private static readonly DynamicFormLogic Logic;
        private static readonly DocumentCache Cache;
        private static readonly DocumentsFormController Documents;
        private static readonly Messages Shown = new Messages();
        private static readonly string Data = Path.Combine(Path.GetTempPath(), "ClientForms.Tests." + Guid.NewGuid().ToString("N"));

        static DynamicFormCommandsTests()
        {
            // Settings files go to a folder of the test run, not to the user's own.
            Directory.CreateDirectory(Path.Combine(Data, "DALDATIX", Module));
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Data);
            CustomSettings.Initialize("DALDATIX", Module);
            Assert.True(CustomSettings.Default.IsInitialize);
            CustomSettings.Default.Language = "Russian";

            // The start as Core.Run and BaseLogic make it: login, main window, document cache, transport, commands.
            Builder = new Authorization("RU", Module).Authorize(Server, "admin", "admin");
            Builder.SessionManager.Set("Russian", Module);
            var user = Builder.UserManager.GetUserByLogin("admin");
            var role = Builder.RoleManager.Get();
            Main = new MainForm { IsMdiContainer = true };
            MdiWorkLogic.Init(Main);
            Main.Show();
            var cache = Cache = new DocumentCache(Builder.DocumentManager, Shown, Data + Path.DirectorySeparatorChar, role);
            Logic = new DynamicFormLogic(CustomSettings.Default, Builder, user, role, new DynamicCommandManager(Shown), cache);
            var transport = new TransportLogic(Builder, user, Shown, CustomSettings.Default, null, cache);
            Logic.RegisterCommands(transport);

            // The Документы window, with the services that BaseLogic binds for it.
            new ServiceLocator(new StandardKernel(new DALDATIX.Core.CoreServiceLocator(), new DALDATIX.Core.SFMClientARM.SFMClientARMServiceLocator()));
            ServiceLocator.Instance.Bind<EnvironmentService>().ToMethod(x => new EnvironmentService(user, role, CustomSettings.Default, "Russian", Module, DALDATIX.Core.BL.Models.Module.SFM)).InSingletonScope();
            ServiceLocator.Instance.Bind<DBConnectionContext>().ToMethod(x => new DBConnectionContext(Builder.ConfigurationManager.Connection.ConnectionString, Authorization.SyncRoot)).InSingletonScope();
            Documents = new DocumentsFormController(Builder, role, Shown, transport, Logic, cache);
        }

        // 031's update form: its close button raises Ok, which closes the form as Cancel does.
        [Fact]
        public void OkClosesTheUpdateForm()
        {
            var form = new SFMUpdateForm { MdiParent = Main };
            form.FormFillComplete += Logic.FormFormFillComplete;
            form.Show();

            Click(form, "buttonCancel");

            Assert.True(form.IsDisposed);
        }

        // 030's new update request: the first save adds it, the second (Save) stores the changed version in it.
        [Fact]
        public void AnUpdateRequestIsSavedAgain()
        {
            int errors = Shown.Errors.Count;
            Logic.Run(DALDATIXFormType.Create, null);
            var form = Opened<SfmUpdateInfo>().Last();
            Field<TextBox>(form, "RequestedVersion").Text = "4.0.1";
            Click(form, "SaveBtn");
            long id = Document(form).Header.ID;
            Assert.NotEqual(0, id);

            Field<TextBox>(form, "RequestedVersion").Text = "4.0.2";
            Click(form, "SaveBtn");

            Assert.Equal(id, Document(form).Header.ID);
            Assert.Equal("4.0.2", Builder.DocumentManager.Load(Document(form).Header).Body.SelectSingleNode("/Root/RequestedVersion").InnerText);
            Assert.Equal(errors, Shown.Errors.Count);
            form.Close();
        }

        // 030's view of a received update: "request update" (SearchActionList) adds a request for its version and leaves
        // the received document as it came.
        [Fact]
        public void AViewedUpdateIsRequestedInANewDocument()
        {
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            string version = "5." + Environment.TickCount % 100000;
            var info = Builder.DocumentManager.Create();
            info.Body.LoadXml("<Root><DocumentUniqueIdentifier>" + Guid.NewGuid() + "</DocumentUniqueIdentifier>" +
                              "<Version>692604B7-874D-4e0b-9FDC-0F04BE08AF76</Version><UpdateVersion>" + version +
                              "</UpdateVersion><ReleaseDate>03/15/2026</ReleaseDate><Using><Use>SFM.ClientARM</Use></Using></Root>");
            Builder.DocumentManager.Save(info, SignatureValidateStatus.CertificateCRLnotFound);
            Logic.Run(Builder.DocumentManager.Load(info.Header));
            var form = Opened<ViewUpdateRequestForm>().Single(f => Document(f).Header.ID == info.Header.ID);

            Click(form, "GetUpdateBtn");

            string errors;
            Assert.Single(Builder.DocumentManager.GetAll(DocumentStatus.AllNotDeleted, out errors)
                .Where(d => d.MessageType == (int)MessageType.UpdateRequest && d.ID > info.Header.ID)
                .Select(d => Builder.DocumentManager.Load(d).Body)
                .Where(b => b.SelectSingleNode("/Root/RequestedVersion")?.InnerText == version));
            Assert.Equal(version, Builder.DocumentManager.Load(info.Header).Body.SelectSingleNode("/Root/UpdateVersion").InnerText);
            form.Close();
        }

        // A registration request (message type 11, saved as SaveRegistration saves it) opens in 024's form.
        [Fact]
        public void ARegistrationRequestOpensInTheRegistrationForm()
        {
            var request = Builder.DocumentManager.Create();
            request.Header.MessageType = (int)MessageType.Registration;
            request.Body.LoadXml("<Root><DocumentUniqueIdentifier>" + Guid.NewGuid() + "</DocumentUniqueIdentifier>" +
                                 "<Passport><FullName>Организация</FullName></Passport></Root>");
            Builder.DocumentManager.Save(request, SignatureValidateStatus.CertificateCRLnotFound);

            Logic.Run(Builder.DocumentManager.Load(request.Header));

            var form = Opened<RegistrationForm>().Single(f => Document(f).Header.ID == request.Header.ID);
            form.Close();
        }

        // 032's stored answer, opened again (Edit), shows its comment and saves it in place.
        [Fact]
        public void AReopenedAnswerShowsItsCommentAndSavesIt()
        {
            var answer = Builder.DocumentManager.Create();
            answer.Header.MessageType = (int)MessageType.UponRequestAdditionalDocumentInfo;
            answer.Body.LoadXml("<Root><DocumentUniqueIdentifier>" + Guid.NewGuid() + "</DocumentUniqueIdentifier><Comment>Reopened</Comment>" +
                                "<Attachments /><Version>20150520-4D1A-4535-A1C1-7FF055506F4E</Version></Root>");
            Builder.DocumentManager.Save(answer);
            Logic.Run(Builder.DocumentManager.Load(answer.Header));
            var form = Opened<SFMUponRequestAdditionalInfoForm>().Single(f => Field<IDocument>(f, "_uponRequestdocument").Header.ID == answer.Header.ID);
            Assert.Equal("Reopened", Field<RichTextBox>(form, "CommentsBox").Text);

            Field<RichTextBox>(form, "CommentsBox").Text = "Reopened 2";
            Click(form, "Savebtn");

            Assert.Equal("Reopened 2", Builder.DocumentManager.Load(answer.Header).Body.SelectSingleNode("/Root/Comment").InnerText);
            form.Close();
        }

        // «Очистить» picks the filter's blank reason (ID 0): applied, it takes no document out of the list.
        [Fact]
        public void TheFiltersBlankReasonKeepsEveryDocument()
        {
            long request = Received(1);
            InFilter(filter =>
            {
                foreach (var button in new[] { "Очистить", "Применить" })
                    filter.Controls.OfType<Button>().Single(b => b.Text == button).PerformClick();
            });

            new FilterFormController(Builder, Shown, Cache).Show(Main, DocumentStatus.Incoming);

            Assert.Contains(Cache.Get(DocumentStatus.Incoming), d => d.ID == request);
        }

        // «Применить» narrows the open Документы window at once, after its «Обновить» too. Under a window manager, Mono's
        // ShowDialog makes the active main window the dialog's Owner; the filter is given that Owner here.
        [Fact]
        public void TheFilterNarrowsTheOpenDocumentsWindow()
        {
            long kept = Received(2), dropped = Received(1);
            Documents.Show();
            var documents = Main.MdiChildren.OfType<DocumentsForm>().Last();
            var types = Field<ObjectListView>(documents, "listViewDocumetsType");
            types.SelectObject(types.Objects.Cast<IDocumentTypeInfo>().Single(t => t.Status == DocumentStatus.Incoming), true);
            // BaseLogic joins the cache's counters to the window. A user's click on the list is handled before the
            // selection's event runs; this call runs it at once, so the join comes after it.
            EventHandler counters = (s, e) => documents.SetDocumentCounters(Cache.GetCounters());
            Cache.CountersChanged += counters;
            Field<ToolStripButton>(documents, "toolStripButtonUpdateList").PerformClick();
            int errors = Shown.Errors.Count;
            InFilter(filter =>
            {
                filter.Owner = Main;
                var reasons = Field<ComboBox>(filter, "comboBoxReason");
                reasons.SelectedItem = reasons.Items.Cast<IStaticDirectoryItem>().Single(r => r.ID == 2);
                filter.Controls.OfType<Button>().Single(b => b.Text == "Применить").PerformClick();
            });

            Field<ToolStripButton>(documents, "Filter").PerformClick();

            var listed = Field<ObjectListView>(documents, "ListViewDocuments").Objects.Cast<IDocumentInfo>().ToList();
            Cache.CountersChanged -= counters;
            var options = Cache.FilterOptions;
            options.Reason = null;
            Cache.SaveFilterOptions(options);
            documents.Close();
            Assert.Equal(errors, Shown.Errors.Count);
            Assert.Contains(listed, d => d.ID == kept);
            Assert.DoesNotContain(listed, d => d.ID == dropped);
        }

        // A day typed into the filter's «по» keeps the field's time of day, as the date controls do; the end of day that
        // the filter stores must not carry 12/31/9998 past the field's MaxDate. A day typed then narrows the list to it.
        [Fact]
        public void ADayTypedIntoTheFiltersEndNarrowsTheList()
        {
            long request = Received(1);
            var options = Cache.FilterOptions;
            options.ReceiveDateEnd = DateTime.Today.AddYears(1);
            Cache.SaveFilterOptions(options);
            Exception typed = null;
            InFilter(filter =>
            {
                var end = Field<DateTimePicker>(filter, "receiveDateEnd");
                try
                {
                    foreach (var day in new[] { new DateTime(9998, 12, 31), DateTime.Today.AddDays(-1) })
                        end.Value = day + end.Value.TimeOfDay;
                }
                catch (ArgumentOutOfRangeException exception)
                {
                    typed = exception;
                }
                filter.Controls.OfType<Button>().Single(b => b.Text == "Применить").PerformClick();
            });

            new FilterFormController(Builder, Shown, Cache).Show(Main, DocumentStatus.Incoming);

            var listed = Cache.Get(DocumentStatus.Incoming);
            options = Cache.FilterOptions;
            options.ReceiveDateEnd = new DateTime(9998, 8, 30);
            Cache.SaveFilterOptions(options);
            Assert.Null(typed);
            Assert.DoesNotContain(listed, d => d.ID == request);
        }

        // The filter's FilterOptions.config keeps dates as dd.MM.yyyy; the next start reads them back whatever the culture.
        [Fact]
        public void TheSavedFilterDatesReadBackAtTheNextStart()
        {
            var options = Cache.FilterOptions;
            options.ReceiveDateEnd = DateTime.Today;
            Cache.SaveFilterOptions(options);
            DateTime? begin = options.ReceiveDateBegin.Value.Date, end = options.ReceiveDateEnd;
            var next = new DocumentCache(Builder.DocumentManager, Shown, Data + Path.DirectorySeparatorChar, Builder.RoleManager.Get()).FilterOptions;
            options.ReceiveDateEnd = new DateTime(9998, 8, 30);
            Cache.SaveFilterOptions(options);

            Assert.Equal(begin, next.ReceiveDateBegin);
            Assert.Equal(end, next.ReceiveDateEnd);
        }

        // A filter change that keeps the receive dates keeps the loaded documents; one received next (TransportLogic
        // hands it to ChangeCache) joins the whole Входящие list rather than a list holding only itself.
        [Fact]
        public void ADocumentReceivedAfterAFilterChangeJoinsTheWholeList()
        {
            long earlier = Received(2);
            Cache.Clear();
            Cache.Get(DocumentStatus.Incoming);
            var options = Cache.FilterOptions;
            options.Reason = 2;
            Cache.SaveFilterOptions(options);
            long received = Received(2);

            Cache.ChangeCache(Builder.DocumentManager.LoadDocumentInfo(received));

            var listed = Cache.Get(DocumentStatus.Incoming).ToList();
            options.Reason = null;
            Cache.SaveFilterOptions(options);
            Assert.Contains(listed, d => d.ID == received);
            Assert.Contains(listed, d => d.ID == earlier);
        }

        /// <summary>Runs the action in the filter dialog once the caller has shown it (it is modal), then closes it.</summary>
        private static void InFilter(Action<DocumentFilterForm> action)
        {
            var timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                var filter = Application.OpenForms.OfType<DocumentFilterForm>().SingleOrDefault();
                if (filter == null) return;
                timer.Dispose();
                action(filter);
                if (!filter.IsDisposed) filter.Close();
            };
            timer.Start();
        }

        /// <summary>A received request for additional information (Входящие) with the given reason.</summary>
        private static long Received(int reason)
        {
            var request = Builder.DocumentManager.Create();
            request.Header.MessageType = (int)MessageType.RequestAdditionalDocumentInfo;
            request.Body.LoadXml("<Root><DocumentUniqueIdentifier>" + Guid.NewGuid() + "</DocumentUniqueIdentifier><ReasonFilingId>" +
                                 reason + "</ReasonFilingId></Root>");
            Builder.DocumentManager.Save(request, SignatureValidateStatus.CertificateCRLnotFound);
            return request.Header.ID;
        }

        /// <summary>
        /// The open windows of a form worker's type. FormLoader loads the worker from its own file (LoadFile), so its
        /// types are matched by name.
        /// </summary>
        private static IEnumerable<Form> Opened<T>()
        {
            return Main.MdiChildren.Where(f => f.GetType().FullName == typeof(T).FullName);
        }

        private static IDocument Document(Form form)
        {
            return (IDocument)form.GetType().GetProperty("Document").GetValue(form);
        }

        private static T Field<T>(Form form, string name)
        {
            var type = form.GetType();
            while (type.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance) == null)
                type = type.BaseType;
            return (T)type.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        private static void Click(Form form, string button)
        {
            Field<Button>(form, button).PerformClick();
        }

        /// <summary>What the commands tell the user, kept instead of shown.</summary>
        private class Messages : IInformationManager
        {
            public readonly List<string> Errors = new List<string>();
            public readonly List<string> Information = new List<string>();

            public void ShowInformation(string message) { Information.Add(message); }
            public void ShowInformation(string message, string title) { Information.Add(message); }
            public void ShowWarning(string message, string title) { Information.Add(message); }
            public void ShowError(string message) { Errors.Add(message); }
            public void ShowError(string message, string title) { Errors.Add(message); }
            public void ShowError(DataManagerException ex) { Errors.Add(ex.ToString()); }
            public void ShowError(Exception ex, out string errorMessage) { Errors.Add(errorMessage = ex.Message); }
            public void ShowAuthorizationException(AuthorizationException ex) { Errors.Add(ex.ToString()); }
            public void ShowAuthorizationException(AuthorizationException ex, out string errorMessage) { Errors.Add(errorMessage = ex.Message); }
        }
    }
}
