/*
 * Drives the administrator's documents window and the workers it opens, each test running on the
 * program's UI thread through AdminSession.Run inside a MessageBoxes scope that answers every
 * message box with OK. A test first stores its own document through the program's DocumentManager,
 * with SaveRequest or a hand-built XML body. OpenDocuments then clicks the menu item, reloads the
 * type list and selects the type with the wanted Status, and Select picks the test's document by
 * ID. Dialogs that a click opens modally are answered by an AdminSession.Answer timer started
 * before that click, because the click returns only once the dialog closes. Results are read back
 * from the list, the MDI children and the stored documents.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using AdminARM.Forms;
using ConfigurationHandler;
using DALDATIX.DataManager.Common.Enums;
using DALDATIX.DataManager.Common.Interfaces.Objects;
using FormsLibrary;
using ObjectListViewComponent;
using Xunit;

namespace Admin.Tests
{
    /// <summary>
    /// Документы → Работа с документами and the form workers it opens, as the administrator uses them. Each test
    /// makes its own documents (as a client's request or a received update package are stored) and finds them by id.
    /// </summary>
    [Collection(AdminSession.Module)]
    public class DocumentsJobTests
    {
        /// <summary>
        /// LoadXml throws XmlException on malformed text, so a bad body fails the test before
        /// anything is stored.
        /// </summary>
        private static XmlDocument Xml(string text)
        {
            var xml = new XmlDocument();
            xml.LoadXml(text);
            return xml;
        }

        /// <summary>
        /// Each call gets a new Guid as its unique identifier, and the caller's version goes into
        /// RequestedVersion. The signature status defaults to NoValidate. The returned header
        /// carries the ID that the tests look for in the list.
        /// </summary>
        private static IDocumentInfo SaveRequest(string version, SignatureValidateStatus status = SignatureValidateStatus.NoValidate)
        {
            var document = AdminSession.Logic.Managers.DocumentManager.Create();
            document.Body = Xml("<?xml version=\"1.0\" encoding=\"utf-8\"?><Root><RequestedVersion>" + version + "</RequestedVersion><DocumentUniqueIdentifier>"
                + Guid.NewGuid() + "</DocumentUniqueIdentifier><Version>87e8772e-1b34-4929-aad1-398d349fd054</Version></Root>");
            return AdminSession.Logic.Managers.DocumentManager.Save(document, status).Header;
        }

        /// <summary>
        /// Click goes through the message loop, so an exception in the menu handler is logged
        /// rather than thrown here. The form's refresh item reloads the types before one is chosen.
        /// FindIndex matches on Status, so the list shown is the one of that type.
        /// </summary>
        private static DocumentsForm OpenDocuments(MainForm main, DocumentStatus list)
        {
            AdminSession.Click(AdminSession.Field<ToolStripMenuItem>(main, "toolStripMenuItemDocumentsWork"));
            var form = main.MdiChildren.OfType<SfmAdminDocumentsForm>().Last();
            AdminSession.Field<ToolStripMenuItem>(form, "toolStripMenuItemRefresh").PerformClick();
            var types = AdminSession.Field<FastObjectListView>(form, "listViewDocumetsType");
            types.SelectedIndex = types.Objects.Cast<IDocumentTypeInfo>().ToList().FindIndex(t => t.Status == list);
            return form;
        }

        /// <summary>
        /// Reads the objects the list holds now, so the result reflects the form's last load rather
        /// than the database.
        /// </summary>
        private static List<IDocumentInfo> Listed(DocumentsForm form)
        {
            return AdminSession.Field<FastObjectListView>(form, "ListViewDocuments").Objects.Cast<IDocumentInfo>().ToList();
        }

        /// <summary>
        /// Single throws unless the ID is listed exactly once, which fails the test. The true
        /// argument makes the list take focus along with the selection.
        /// </summary>
        private static void Select(DocumentsForm form, long id)
        {
            var list = AdminSession.Field<FastObjectListView>(form, "ListViewDocuments");
            list.SelectObject(Listed(form).Single(d => d.ID == id), true);
        }

        [Fact]
        public void ListFillsByTypeAndItsRefreshReadsItAgain()
        {
            var request = SaveRequest("5.0.0.1");
            AdminSession.Run(main =>
            {
                // Without this scope, a message box shown by the window would block the UI thread.
                // Disposing the scope stops its timer.
                using (new MessageBoxes())
                {
                    var form = OpenDocuments(main, DocumentStatus.UpdateRequest);
                    Assert.Contains(Listed(form), d => d.ID == request.ID);

                    // This request is saved after the form has loaded, so only the reload by the
                    // next click can list it.
                    var later = SaveRequest("5.0.0.2");
                    AdminSession.Field<ToolStripButton>(form, "toolStripButtonUpdateList").PerformClick();

                    Assert.Contains(Listed(form), d => d.ID == later.ID);
                    Assert.All(Listed(form), d => Assert.Equal(9, d.MessageType));
                    form.Close();
                }
            });
        }

        [Fact]
        public void FilterListsOnlyTheDocumentsItsConditionsTake()
        {
            var request = SaveRequest("5.0.1.0");
            AdminSession.Run(main =>
            {
                using (new MessageBoxes())
                {
                    var form = OpenDocuments(main, DocumentStatus.UpdateRequest);
                    var filter = AdminSession.Field<ToolStripButton>(form, "Filter");
                    // Builds an answer for the filter dialog. It writes numberBegin into the
                    // dialog's first direct TextBox, clicks the Применить button and returns true
                    // so the timer stops after this one dialog.
                    Func<string, Func<DocumentFilterForm, bool>> apply = numberBegin => dialog =>
                    {
                        dialog.Controls.OfType<TextBox>().First().Text = numberBegin;
                        dialog.Controls.OfType<Button>().Single(b => b.Text == "Применить").PerformClick();
                        return true;
                    };

                    // Started before the click because the filter dialog runs modally inside it.
                    // With this number start, the test's request is expected to drop out of the
                    // list.
                    AdminSession.Answer(apply("999999999"));
                    filter.PerformClick();
                    Assert.DoesNotContain(Listed(form), d => d.ID == request.ID);

                    // With an empty number start and no other conditions, the request is expected
                    // back in the list.
                    AdminSession.Answer(apply(""));
                    filter.PerformClick();
                    Assert.Contains(Listed(form), d => d.ID == request.ID);

                    // «по» today takes in the whole of today.
                    AdminSession.Answer<DocumentFilterForm>(dialog =>
                    {
                        // The end date is set to the current moment, time of day included, and
                        // then the empty-number answer is applied to the same dialog.
                        AdminSession.Field<DALDATIX.CustomControls.NullableDateTimePicker>(dialog, "receiveDateEnd").Value = DateTime.Now;
                        return apply("")(dialog);
                    });
                    filter.PerformClick();
                    Assert.Contains(Listed(form), d => d.ID == request.ID);
                    form.Close();
                }
            });
        }

        [Fact]
        public void DocumentOpensInItsFormWorkerWhichSavesItAndCloses()
        {
            var request = SaveRequest("5.0.2.0");
            AdminSession.Run(main =>
            {
                using (new MessageBoxes())
                {
                    var form = OpenDocuments(main, DocumentStatus.UpdateRequest);
                    // The edit button opens the selected document in its worker.
                    Select(form, request.ID);
                    AdminSession.Field<ToolStripButton>(form, "toolStripButtonDocumentEdit").PerformClick();
                    // The worker is found by type name, and Single fails if none or two are open.
                    // The next line checks that the Window menu has an item whose Tag is this
                    // worker.
                    var worker = main.MdiChildren.Single(f => f.GetType().Name == "SfmUpdateInfo");
                    Assert.Contains(main.WindowCollectionItems.DropDownItems.Cast<ToolStripItem>(), w => w.Tag == worker);

                    // Controls.Find with true also searches nested containers. [0] throws if no
                    // control has the name.
                    worker.Controls.Find("RequestedVersion", true)[0].Text = "5.0.2.1";
                    ((Button)worker.Controls.Find("SaveBtn", true)[0]).PerformClick();
                    ((Button)worker.Controls.Find("CancelBtn", true)[0]).PerformClick();

                    // Save runs first and Cancel then closes the worker. The body read back with
                    // Load shows the edited version, so Save wrote it before the close.
                    Assert.True(worker.IsDisposed);
                    Assert.Contains("<RequestedVersion>5.0.2.1</RequestedVersion>", AdminSession.Logic.Managers.DocumentManager.Load(request).Body.OuterXml);
                    form.Close();
                }
            });
        }

        [Fact]
        public void DeleteTakesTheDocumentOutOfTheList()
        {
            var request = SaveRequest("5.0.3.0");
            AdminSession.Run(main =>
            {
                using (var boxes = new MessageBoxes())
                {
                    var form = OpenDocuments(main, DocumentStatus.UpdateRequest);
                    Select(form, request.ID);
                    // The delete command shows one message box, which boxes answers with OK. The
                    // count and the list are checked right after the click returns.
                    AdminSession.Field<ToolStripMenuItem>(form, "ToolStripMenuItemDeleteDocument").PerformClick();

                    Assert.Single(boxes.Texts);
                    Assert.DoesNotContain(Listed(form), d => d.ID == request.ID);
                    form.Close();
                }
            });
        }

        [Fact]
        public void LogNamesWhatWasDoneToTheDocument()
        {
            var request = SaveRequest("5.0.4.0");
            AdminSession.Run(main =>
            {
                using (new MessageBoxes())
                {
                    var form = OpenDocuments(main, DocumentStatus.UpdateRequest);
                    Select(form, request.ID);
                    AdminSession.Field<ToolStripMenuItem>(form, "журналРаботыПользователяССообщениемToolStripMenuItem").PerformClick();

                    // The log window opened by the menu item is taken as the last MessageLogsForm
                    // child. Its only ListView must hold a single row.
                    var log = main.MdiChildren.OfType<MessageLogsForm>().Last();
                    var rows = log.Controls.OfType<ListView>().Single().Items.Cast<ListViewItem>().ToList();
                    Assert.Equal("ADMIN", Assert.Single(rows).SubItems[2].Text);
                    log.Close();
                    form.Close();
                }
            });
        }

        [Fact]
        public void CounterReportRequestIsMadeForThePeriodAsked()
        {
            AdminSession.Run(main =>
            {
                using (new MessageBoxes())
                {
                    var manager = AdminSession.Logic.Managers.DocumentManager;
                    var form = OpenDocuments(main, DocumentStatus.InWork);
                    string errors;
                    // IDs in InWork are taken before the report request, so the request the click
                    // makes shows up as the difference afterwards. The errors text is not checked.
                    var before = manager.GetAll(DocumentStatus.InWork, out errors).Select(d => d.ID).ToList();
                    // Started before the toolbar click because the report dialog is modal.
                    AdminSession.Answer<CounterReportForm>(dialog =>
                    {
                        // The period of today only: the one a report may always be asked for.
                        AdminSession.Field<DateTimePicker>(dialog, "dateTimePickerBegin").Value = dialog.EndDate;
                        ((Button)dialog.Controls.Find("buttonSend", true)[0]).PerformClick();
                        return true;
                    });
                    AdminSession.Field<ToolStripButton>(form, "toolStripButtonMeetingReport").PerformClick();

                    var made = manager.GetAll(DocumentStatus.InWork, out errors).Where(d => !before.Contains(d.ID)).ToList();
                    Assert.Contains(made, d => d.MessageType == 36);
                    form.Close();
                }
            });
        }

        [Fact]
        public void AddOpensUpdatePreparationWhichPreparesAndCloses()
        {
            AdminSession.Run(main =>
            {
                using (var boxes = new MessageBoxes())
                {
                    // Prepared modules go under the test run's temp folder instead of a configured
                    // location.
                    CustomSettings.Default.UpdateModulesPath = Path.Combine(AdminSession.Root, "modules");
                    var form = OpenDocuments(main, DocumentStatus.Update);
                    AdminSession.Field<ToolStripButton>(form, "toolStripButtonDocumentAdd").PerformClick();
                    // The add button opens the update-preparation worker, which is found by its
                    // type name.
                    var worker = main.MdiChildren.Single(f => f.GetType().Name == "SFMUpdateForm");

                    ((Button)worker.Controls.Find("TrainingUpdateBtn", true)[0]).PerformClick();
                    // Pumps messages until the preparation's single message box has been caught by
                    // boxes. After 10 s without it, the test fails.
                    AdminSession.WaitFor(() => boxes.Texts.Count == 1);
                    ((Button)worker.Controls.Find("buttonCancel", true)[0]).PerformClick();

                    Assert.True(worker.IsDisposed);
                    form.Close();
                }
            });
        }

        [Fact]
        public void ViewedUpdateIsAskedForAsANewRequest()
        {
            var version = "5.0.5." + new Random().Next(1, 60000);
            var document = AdminSession.Logic.Managers.DocumentManager.Create();
            // The update information names this module under Using. It is saved as Valid, so it is
            // listed under UpdateInfo.
            document.Body = Xml("<?xml version=\"1.0\" encoding=\"utf-8\"?><Root><DocumentUniqueIdentifier>" + Guid.NewGuid()
                + "</DocumentUniqueIdentifier><Version>692604b7-874d-4e0b-9fdc-0f04be08af76</Version><UpdateVersion>" + version + "</UpdateVersion>"
                + "<Using><Use>" + AdminSession.Module + "</Use></Using></Root>");
            var viewed = AdminSession.Logic.Managers.DocumentManager.Save(document, SignatureValidateStatus.Valid).Header;
            AdminSession.Run(main =>
            {
                using (new MessageBoxes())
                {
                    var form = OpenDocuments(main, DocumentStatus.UpdateInfo);
                    Select(form, viewed.ID);
                    AdminSession.Field<ToolStripButton>(form, "toolStripButtonDocumentEdit").PerformClick();
                    var worker = main.MdiChildren.Single(f => f.GetType().Name == "ViewUpdateRequestForm");
                    string errors;
                    // Snapshot of the request IDs, taken so that the request made by GetUpdateBtn
                    // can be found afterwards.
                    var before = AdminSession.Logic.Managers.DocumentManager.GetAll(DocumentStatus.UpdateRequest, out errors).Select(d => d.ID).ToList();
                    ((Button)worker.Controls.Find("GetUpdateBtn", true)[0]).PerformClick();
                    worker.Close();

                    // Of the new requests, exactly one must carry this update's version as
                    // RequestedVersion. Each new request's body is loaded to check this.
                    var made = AdminSession.Logic.Managers.DocumentManager.GetAll(DocumentStatus.UpdateRequest, out errors).Where(d => !before.Contains(d.ID)).ToList();
                    Assert.Single(made, d => AdminSession.Logic.Managers.DocumentManager.Load(d).Body.OuterXml.Contains("<RequestedVersion>" + version + "</RequestedVersion>"));
                    // LoadDocumentInfo reads the header again from the store, so it sees the type
                    // as it is after the action, not the one held in viewed.
                    Assert.Equal(8, AdminSession.Logic.Managers.DocumentManager.LoadDocumentInfo(viewed.ID).MessageType);
                    form.Close();
                }
            });
        }

        [Fact]
        public void PreparedUpdateIsInstalledByTheUpdateMenu()
        {
            // At 14:05 with a draw of 123, this gives "1.0.1405.123".
            var version = "1.0." + DateTime.Now.ToString("HHmm") + "." + new Random().Next(1, 60000);
            var content = Encoding.UTF8.GetBytes("Admin.Tests " + version);
            // BitConverter.ToString writes the MD5 as uppercase hex pairs joined by dashes, such
            // as "AB-01-…".
            var hash = BitConverter.ToString(MD5.Create().ComputeHash(content));
            var document = AdminSession.Logic.Managers.DocumentManager.Create();
            // A package of one file, sent as a single part ".0" that holds the whole content in
            // base64 with its length and hash, for this module.
            document.Body = Xml("<?xml version=\"1.0\" encoding=\"utf-8\"?><Root><FilesCount>1</FilesCount><UpdateVersion>" + version
                + "</UpdateVersion><ReleaseDate>2026-12-01</ReleaseDate><Description>Admin.Tests</Description><UpdateInformations><UpdateInformation>"
                + "<FileName>admin-tests-update.txt</FileName><Length>" + content.Length + "</Length><Hash>" + hash + "</Hash><Using><Use><ModuleName>"
                + AdminSession.Module + "</ModuleName></Use></Using><BrokenFilesInfo><BrokenFileInfo><Name>admin-tests-update.txt.0</Name><Length>"
                + content.Length + "</Length><Buffer>" + Convert.ToBase64String(content) + "</Buffer></BrokenFileInfo></BrokenFilesInfo>"
                + "</UpdateInformation></UpdateInformations><DocumentUniqueIdentifier>" + Guid.NewGuid()
                + "</DocumentUniqueIdentifier><Version>dc2c8f81-f9b9-4b1a-b8f0-07572507b60e</Version></Root>");
            var package = AdminSession.Logic.Managers.DocumentManager.Save(document, SignatureValidateStatus.Valid).Header;
            var modules = Path.Combine(AdminSession.Root, "modules");
            // The folder where the preparation is expected to write the file's joined content.
            var accumulative = Path.Combine(modules, AdminSession.Module, "Accumulative");
            // CodeBase is a URI, and LocalPath turns it into a file path. The installed file is
            // expected in the folder of the loaded updater assembly.
            var installed = Path.Combine(Path.GetDirectoryName(new Uri(typeof(DALDATIX.Updater.ModuleUpdater).Assembly.CodeBase).LocalPath), "admin-tests-update.txt");

            AdminSession.Run(main =>
            {
                using (var boxes = new MessageBoxes())
                {
                    CustomSettings.Default.UpdateModulesPath = modules;
                    var form = OpenDocuments(main, DocumentStatus.Update);
                    Select(form, package.ID);
                    AdminSession.Field<ToolStripButton>(form, "toolStripButtonDocumentEdit").PerformClick();
                    var worker = main.MdiChildren.Single(f => f.GetType().Name == "SfmUpdateFormV2");
                    ((Button)worker.Controls.Find("TrainingUpdateBtn", true)[0]).PerformClick();
                    // The first message box comes from the preparation. Its file must then match
                    // the content byte for byte.
                    AdminSession.WaitFor(() => boxes.Texts.Count == 1);
                    Assert.Equal(content, File.ReadAllBytes(Path.Combine(accumulative, "admin-tests-update.txt")));

                    // The update menu reads from UpdatePath, which is pointed at the prepared
                    // folder so that this package is what it installs.
                    CustomSettings.Default.UpdatePath = accumulative;
                    AdminSession.Field<ToolStripMenuItem>(main, "toolStripMenuItemUpdatesGet").PerformClick();

                    // The progress window has closed: the main window it disabled takes clicks again.
                    Assert.True(main.Enabled);
                    // The second message box, the one from installing, must name the version.
                    Assert.Contains(version, boxes.Texts[1]);
                    // The installed copy must equal the package content byte for byte.
                    Assert.Equal(content, File.ReadAllBytes(installed));
                    worker.Close();
                    form.Close();
                }
            });
        }
    }
}
