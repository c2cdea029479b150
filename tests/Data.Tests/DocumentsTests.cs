/*
 * Runs the document, report, directory, passport and updater managers of both workplaces against a
 * live database, each test opening its own session through Authorization as admin. Most document
 * tests start from an update request saved by UpdateRequest, then move it through stages, sending,
 * receipts, editing, counting and validation, reading results back through LoadDocumentInfo, Load
 * or the lists. Refused covers the calls the database turns down. The tests share only the
 * database, so each uses its own requested version, fresh GUIDs or tick-based module names, which
 * keeps rows from other tests or earlier runs out of its assertions.
 */
using System;
using System.Linq;
using System.Xml;
using DALDATIX.DataManager;
using DALDATIX.DataManager.Common.Enums;
using DALDATIX.DataManager.Common.Exceptions;
using DALDATIX.DataManager.Common.Exceptions.Enums;
using DALDATIX.DataManager.Common.Interfaces.Builders;
using DALDATIX.DataManager.Common.Interfaces.Objects;
using Xunit;

namespace Data.Tests
{
    /// <summary>
    /// The documents jobs of both workplaces (types, lists, save, stages, log, delete, receipts, counter report, reports,
    /// validation, update preparation) through the managers, against the database that stubs/OracleDb/start-db.sh starts.
    /// </summary>
    public class DocumentsTests
    {
        /// <summary>
        /// The ORACLE_DB_SOURCE environment variable, when set, replaces the fallback source, so
        /// the same tests can run against another database.
        /// </summary>
        private static readonly string Server = Environment.GetEnvironmentVariable("ORACLE_DB_SOURCE") ?? "127.0.0.1:55432/daldatix";

        /// <summary>
        /// Written as the Version of every request that UpdateRequest builds; the save test expects
        /// it back as the header's DocumentVersion, so Save reads the version from the body.
        /// </summary>
        private const string UpdateRequestVersion = "87e8772e-1b34-4929-aad1-398d349fd054";

        /// <summary>
        /// Every call authorizes a new "RU" ClientARM session, so tests that call it twice, as the
        /// Kazakh one does, get independent managers.
        /// </summary>
        private static IManagerBuilder Client()
        {
            return new Authorization("RU", "SFM.ClientARM").Authorize(Server, "admin", "admin");
        }

        /// <summary>
        /// An update request as 030's form writes it.
        /// </summary>
        private static IDocument UpdateRequest(IManagerBuilder builder, string requestedVersion, out Guid identifier)
        {
            // A fresh identifier per request keeps DocumentUniqueIdentifier unique; the save test
            // compares it, upper-cased, with ExternalID, and the receipt test sends it back as
            // OriginalDocumentGuid.
            identifier = Guid.NewGuid();
            var document = builder.DocumentManager.Create();
            document.Body.LoadXml("<?xml version=\"1.0\" encoding=\"utf-8\"?><Root><RequestedVersion>" + requestedVersion +
                                  "</RequestedVersion><DocumentUniqueIdentifier>" + identifier +
                                  "</DocumentUniqueIdentifier><Version>" + UpdateRequestVersion + "</Version></Root>");
            // Callers use the header of the document that Save returns, since the tests read the
            // assigned ID, type and stage from it.
            return builder.DocumentManager.Save(document);
        }

        /// <summary>
        /// A call the database refuses: its non-zero result becomes a DataLogicException carrying that code.
        /// </summary>
        private static void Refused(Action action)
        {
            // Only a DataManagerException passes; any other exception fails the test. The code is
            // checked only for being non-zero, so the tests do not depend on any particular
            // number.
            var exception = Assert.Throws<DataManagerException>(action);
            Assert.Equal(ExceptionType.DataLogicException, exception.ExceptionType);
            Assert.NotEqual(0, exception.ErrorCode);
        }

        [Fact]
        public void DocumentTypesFollowTheRoles()
        {
            var documents = Client().DocumentManager;
            // Each role has its own type list: Operator shows InWork but not Update, and
            // Administrator shows Update but not InWork.
            var operatorTypes = documents.GetDocumentTypes(ModuleRole.Operator).Select(t => t.Status).ToList();
            var administratorTypes = documents.GetDocumentTypes(ModuleRole.Administrator).Select(t => t.Status).ToList();

            Assert.Contains(DocumentStatus.InWork, operatorTypes);
            Assert.DoesNotContain(DocumentStatus.Update, operatorTypes);
            Assert.Contains(DocumentStatus.Update, administratorTypes);
            Assert.DoesNotContain(DocumentStatus.InWork, administratorTypes);
        }

        // The session's language as the program sends it (its settings' name, "Kazakh") names the lists in Kazakh.
        [Fact]
        public void KazakhSessionNamesTheListsInKazakh()
        {
            var kazakh = new Authorization("Kazakh", "SFM.ClientARM").Authorize(Server, "admin", "admin").DocumentManager;

            // The name sequences are compared element by element and in order, so any translated
            // name in either list is enough to tell them apart.
            Assert.NotEqual(Client().DocumentManager.GetDocumentTypes(ModuleRole.Operator).Select(t => t.oName),
                kazakh.GetDocumentTypes(ModuleRole.Operator).Select(t => t.oName));
        }

        [Fact]
        public void UpdateRequestIsSavedListedMovedLoggedAndDeleted()
        {
            var builder = Client();
            Guid identifier;
            var header = UpdateRequest(builder, "2.1.0", out identifier).Header;

            Assert.NotEqual(0, header.ID);
            Assert.Equal((int)MessageType.UpdateRequest, header.MessageType);
            Assert.Equal(new Guid(UpdateRequestVersion), header.DocumentVersion);
            Assert.Equal(identifier.ToString().ToUpper(), header.ExternalID);
            Assert.Equal(1, header.WorkStage);
            Assert.True(header.IsEditable);
            // A range from today to tomorrow takes in the row just saved, whatever the time of
            // day.
            var options = builder.DocumentManager.CreateFilterOptions();
            options.ReceiveDateBegin = DateTime.Today;
            options.ReceiveDateEnd = DateTime.Today.AddDays(1);
            string errors;
            Assert.Contains(builder.DocumentManager.GetFilter(options, out errors), d => d.ID == header.ID);
            // The filter settings must offer an InWork entry with exactly this header's message
            // type, stage and status.
            Assert.Contains(builder.DocumentManager.GetFilterSettings(), s => s.DocumentStatus == (int)DocumentStatus.InWork
                && s.MessageType == header.MessageType && s.WorkStage == header.WorkStage && s.Status == header.Status);

            var document = builder.DocumentManager.Load(header);
            // SetNextStage updates document.Header in place, so the next asserts read the new
            // stage 20 and its status text without loading again.
            builder.DocumentManager.SetNextStage(document);
            Assert.Equal(20, document.Header.WorkStage);
            Assert.Equal("Передано отв. лицу", document.Header.StatusValue);
            var log = builder.SfmMessageLoggerManager.Get(document.Header);
            // The log holds the creation and the move, in that order, and records the login as
            // "ADMIN" although the session was opened as "admin".
            Assert.Equal(new[] { "Создание: редактирование", "Передано отв. лицу" }, log.Select(l => l.StatusValue));
            Assert.All(log, l => Assert.Equal("ADMIN", l.Login));

            // Delete keeps the row: AllNotDeleted no longer lists it, while Any still does.
            builder.DocumentManager.Delete(document.Header);
            Assert.DoesNotContain(builder.DocumentManager.GetAll(DocumentStatus.AllNotDeleted, out errors), d => d.ID == header.ID);
            Assert.Contains(builder.DocumentManager.GetAll(DocumentStatus.Any, out errors), d => d.ID == header.ID);
        }

        [Fact]
        public void LastWorkStageHasNoNextStage()
        {
            var builder = Client();
            Guid identifier;
            var document = UpdateRequest(builder, "2.2.0", out identifier);
            // One move takes the request from stage 1 to 20; the second move is refused, and
            // LoadDocumentInfo reads the stage from the database to show it stayed at 20.
            builder.DocumentManager.SetNextStage(document);

            Refused(() => builder.DocumentManager.SetNextStage(document));
            Assert.Equal(20, builder.DocumentManager.LoadDocumentInfo(document.Header.ID).WorkStage);
            // Moving back returns the in-memory header to stage 1 with Status 10.
            builder.DocumentManager.SetPreviousStage(document);
            Assert.Equal(1, document.Header.WorkStage);
            Assert.Equal(10, document.Header.Status);
        }

        [Fact]
        public void SignedDocumentIsStoredAsSent()
        {
            var builder = Client();
            Guid identifier;
            var document = UpdateRequest(builder, "2.3.0", out identifier);
            // Send permission is asked before the signed text is stored.
            builder.DocumentManager.GetSendPermission(document.Header);
            // The signed message is a new document tied to the stored one only through Header.ID;
            // its body wraps the original root in a Signed element.
            var signed = builder.DocumentManager.Create();
            signed.Header.ID = document.Header.ID;
            signed.Body.LoadXml("<Signed>" + document.Body.DocumentElement.OuterXml + "</Signed>");
            builder.DocumentManager.SaveSignedTransformedMessage(DocumentTransformType.PostSend, signed);

            var sent = builder.DocumentManager.LoadDocumentInfo(document.Header.ID);
            // Saving with PostSend moves the document to stage 30 and fills CreatedDate.
            Assert.Equal(30, sent.WorkStage);
            Assert.NotNull(sent.CreatedDate);
        }

        [Fact]
        public void ReceiptIsChildOfTheSentDocumentAndAcceptsIt()
        {
            var builder = Client();
            Guid identifier;
            var document = UpdateRequest(builder, "2.4.0", out identifier);
            // Here the request itself is saved as its signed message, with no send permission
            // asked, to bring it to the sent stage.
            builder.DocumentManager.SaveSignedTransformedMessage(DocumentTransformType.PostSend, document);
            var receipt = builder.DocumentManager.Create();
            // The receipt points at the request through OriginalDocumentGuid, the identifier from
            // UpdateRequest, and reports ErrorCode 0.
            receipt.Body.LoadXml("<Check><Version>5A151B65-0842-4FAA-99BA-F51364F8DDA6</Version><DocumentUniqueIdentifier>" +
                                 Guid.NewGuid() + "</DocumentUniqueIdentifier><OriginalDocumentGuid>" + identifier +
                                 "</OriginalDocumentGuid><ErrorCode>0</ErrorCode><ErrorName>Принято</ErrorName></Check>");
            builder.DocumentManager.Save(receipt, SignatureValidateStatus.Valid, false, -1, null);

            var accepted = builder.DocumentManager.LoadDocumentInfo(document.Header.ID);
            // Saving the receipt moves the parent to stage 40, "Принят".
            Assert.Equal(40, accepted.WorkStage);
            Assert.Equal("Принят", accepted.StatusValue);
            // Single fails unless exactly one ticket is listed; it must be the receipt, typed
            // Quittance1 and carrying its ErrorName.
            var ticket = builder.DocumentManager.GetTicketsInfo(accepted).Single();
            Assert.Equal(receipt.Header.ID, ticket.ID);
            Assert.Equal((int)MessageType.Quittance1, ticket.MessageType);
            Assert.Equal("Принято", ticket.ErrorName);
            // The receipt is also the parent's only child, at Position 2.
            var child = builder.DocumentManager.GetChilds(accepted).Single();
            Assert.Equal(2, child.Position);
            Assert.Equal(document.Header.ID, child.ParentId);
        }

        /// <summary>
        /// A document as ClientARM's receive saves it: the signed envelope, pValidationStatus -1 and the transport's
        /// signature status (-1 from the file transport).
        /// </summary>
        private static IDocument Received(IManagerBuilder builder, SignatureValidateStatus status)
        {
            var document = builder.DocumentManager.Create();
            // Only Sender, Version and DocumentUniqueIdentifier are given inside the envelope;
            // each call gets a new identifier.
            document.Body.LoadXml("<ExportData><SignedData><Sender>Отправитель</Sender><Data><Root><Version>" +
                                  "E5505800-A19B-47ED-AF5F-9A8BAF169E52</Version><DocumentUniqueIdentifier>" + Guid.NewGuid() +
                                  "</DocumentUniqueIdentifier></Root></Data></SignedData></ExportData>");
            return builder.DocumentManager.Save(document, status, false, -1, null);
        }

        [Fact]
        public void ReceivedDocumentStaysIncomingWithItsSignedTextAfterItsTicket()
        {
            var builder = Client();
            // A ticket saved with PostSend under the received document's ID must leave it
            // incoming: it still reads "Получен", is listed among Incoming, and its SignedXML
            // transform returns the stored envelope unchanged.
            var received = Received(builder, SignatureValidateStatus.NoValidate);
            var signed = received.Body.OuterXml;
            var ticket = builder.DocumentManager.Create();
            ticket.Header.ID = received.Header.ID;
            ticket.Body.LoadXml("<Ticket/>");
            builder.DocumentManager.SaveSignedTransformedMessage(DocumentTransformType.PostSend, ticket);

            var header = builder.DocumentManager.LoadDocumentInfo(received.Header.ID);
            Assert.Equal("Получен", header.StatusValue);
            string errors;
            Assert.Contains(builder.DocumentManager.GetAll(DocumentStatus.Incoming, out errors), d => d.ID == header.ID);
            Assert.Equal(signed, builder.DocumentManager.TransformMessage(DocumentTransformType.SignedXML, header).Body.OuterXml);
        }

        [Fact]
        public void ReceivedDocumentIsSavedAgainWithItsSignStatus()
        {
            var builder = Client();
            var received = Received(builder, SignatureValidateStatus.Valid);

            // Saving the same received document a second time with a Valid status keeps its
            // "Получен" status.
            builder.DocumentManager.Save(received, SignatureValidateStatus.Valid, false, -1, null);
            Assert.Equal("Получен", builder.DocumentManager.LoadDocumentInfo(received.Header.ID).StatusValue);
        }

        [Fact]
        public void EditLoadsTheBodyAndItsHtml()
        {
            var builder = Client();
            Guid identifier;
            var header = UpdateRequest(builder, "2.5.0", out identifier).Header;

            var document = builder.DocumentManager.Load(header);
            Assert.Equal("2.5.0", document.Body.SelectSingleNode("/Root/RequestedVersion").InnerText);
            document.Body.SelectSingleNode("/Root/RequestedVersion").InnerText = "2.5.1";
            builder.DocumentManager.Update(document);
            // The HTML transform takes the header rather than the edited object, so finding
            // "<td>2.5.1</td>" in its output shows that Update stored the change.
            var html = builder.DocumentManager.TransformMessage(DocumentTransformType.HTML, header).HtmlContent;
            Assert.Contains("<td>2.5.1</td>", html);
            Assert.Contains("Запрос на обновление", html);
        }

        [Fact]
        public void CounterReportCountsThePeriodAndTheNextStartsAfterIt()
        {
            var builder = Client();
            Guid identifier;
            UpdateRequest(builder, "2.6.0", out identifier);
            // RequestCounterLastDate must already have a value before the first report is asked
            // for.
            Assert.NotNull(builder.DocumentManager.RequestCounterLastDate());

            // The period runs from yesterday to today; the stored CounterReportRequest must then
            // hold the Counter element the next assert names, and the last date moves to the day
            // after the period's end, tomorrow here.
            var id = builder.DocumentManager.RequestCounterReport(DateTime.Today.AddDays(-1), DateTime.Today);
            var report = builder.DocumentManager.Load(builder.DocumentManager.LoadDocumentInfo(id));
            Assert.Equal((int)MessageType.CounterReportRequest, report.Header.MessageType);
            Assert.NotNull(report.Body.SelectSingleNode("/Root/Counters/Counter[@MessType='9'][@Stage='1'][@Status='1']"));
            Assert.Equal(DateTime.Today.AddDays(1), builder.DocumentManager.RequestCounterLastDate());
        }

        [Fact]
        public void ReportsAreListedAndMade()
        {
            var reports = Client().SfmReportsManager;
            // The first listed report is filled by Load with HTML holding its name and a table; an
            // Id of -1 is turned down.
            var report = reports.GetAll().First();
            reports.Load(report);
            Assert.Contains(report.Name, report.Content);
            Assert.Contains("<table", report.Content);

            report.Id = -1;
            Refused(() => reports.Load(report));
        }

        [Fact]
        public void DirectoryWithEmptyPutsTheBlankItemBeforeItsRows()
        {
            var directory = Client().StaticDirectoryManager;
            var rows = directory.Get(StaticDirectoryType.Messreason);
            Assert.NotEmpty(rows);
            Assert.All(rows, i => Assert.False(string.IsNullOrEmpty(i.Name)));

            // GetWithEmpty puts an item with ID 0 first, followed by the same IDs as Get in the
            // same order.
            var withEmpty = directory.GetWithEmpty(StaticDirectoryType.Messreason);
            Assert.Equal(0, withEmpty[0].ID);
            Assert.Equal(rows.Select(i => i.ID), withEmpty.Skip(1).Select(i => i.ID));
        }

        [Fact]
        public void UpdateRequestIsCheckedByTheRulesOfItsVersion()
        {
            var builder = Client();
            Guid identifier;
            string reason, explanation;
            var valid = UpdateRequest(builder, "2.7.0", out identifier).Header;
            Assert.True(builder.DocumentManager.IsValidate(valid, out reason, out explanation));

            // A requested version of 31 nines fails validation with both a reason and an
            // explanation filled, while "2.7.0" passes.
            var tooLong = UpdateRequest(builder, new string('9', 31), out identifier).Header;
            Assert.False(builder.DocumentManager.IsValidate(tooLong, out reason, out explanation));
            Assert.False(string.IsNullOrEmpty(reason));
            Assert.False(string.IsNullOrEmpty(explanation));
        }

        [Fact]
        public void RegistrationRequestCarriesThePassport()
        {
            var builder = new Authorization("RU", "SFM.AdminARM").Authorize(Server, "admin", "admin");
            // A passport is created only when the stored one has no full name, so later runs reuse
            // the existing one.
            if (string.IsNullOrEmpty(builder.SfmPassportManager.Get().FullName))
            {
                var passport = builder.SfmPassportManager.Create();
                passport.VelvazoCode = 102;
                passport.FullName = "Организация для регистрации";
                builder.SfmPassportManager.Save(passport);
            }
            builder.DocumentManager.SaveRegistration();

            string errors;
            // SaveRegistration returns nothing, so the newest Registration by ID is taken as the
            // one just saved.
            var header = builder.DocumentManager.GetAll(DocumentStatus.AllNotDeleted, out errors)
                .Where(d => d.MessageType == (int)MessageType.Registration).OrderByDescending(d => d.ID).First();
            var body = builder.DocumentManager.Load(header).Body;
            Assert.NotEmpty(body.SelectSingleNode("/Root/Passport/FullName").InnerText);
            // The body carries the same DocumentUniqueIdentifier as the header's ExternalID.
            Assert.Equal(header.ExternalID, body.SelectSingleNode("/Root/DocumentUniqueIdentifier").InnerText);
        }

        // A module of a new name at the given version, on one workplace.
        private static IModuleUpdate NewModule(DALDATIX.DataManager.Common.Interfaces.Managers.IUpdaterManager updater, string version)
        {
            var module = updater.Create();
            // The tick count gives each module a new name, so the updater starts with no row for
            // it.
            module.ModuleName = "Module" + DateTime.Now.Ticks;
            module.Version = version;
            module.Ip = "10.0.0.1";
            module.WindowsAccount = "user";
            return module;
        }

        [Fact]
        public void PreparedModuleIsReadyForTheClients()
        {
            var updater = new Authorization("RU", "SFM.AdminARM").Authorize(Server, "admin", "admin").SfmUpdaterManager;
            var module = NewModule(updater, "3.0.1");
            bool notFound;
            // Before SetUpdateStatus the module is not relevant and notFound is set; afterwards it
            // is relevant and found.
            Assert.False(updater.IsUpdateRelevant(module, out notFound));
            Assert.True(notFound);

            updater.SetUpdateStatus(module, true);
            Assert.True(updater.IsUpdateRelevant(module, out notFound));
            Assert.False(notFound);
            // With Version cleared, CheckUpdate must fill it back with the prepared "3.0.1".
            module.Version = null;
            Assert.True(updater.CheckUpdate(module));
            Assert.Equal("3.0.1", module.Version);
        }

        [Fact]
        public void InstalledModuleVersionIsReadBack()
        {
            var updater = new Authorization("RU", "SFM.AdminARM").Authorize(Server, "admin", "admin").SfmUpdaterManager;
            var module = NewModule(updater, "3.0.2");
            // The date has whole seconds so that it can come back from the database exactly.
            module.LastDate = new DateTime(2026, 1, 2, 3, 4, 5);
            updater.SetModuleVersion(module);

            // The object read back is built with only the name, Ip and WindowsAccount, so
            // GetModuleVersion must take the version and date from the database.
            var read = updater.Create();
            read.ModuleName = module.ModuleName;
            read.Ip = module.Ip;
            read.WindowsAccount = module.WindowsAccount;
            updater.GetModuleVersion(read);
            Assert.Equal(module.LastDate, read.LastDate);
            Assert.Equal("3.0.2", read.Version);
        }
    }
}
