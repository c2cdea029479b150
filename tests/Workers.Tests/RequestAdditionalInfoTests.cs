/*
 * Drives the request-for-information forms through their button handlers: the OFM form saves or
 * sends a request document built from its text boxes and a parent document, and the SFM form
 * starts an answer from a received request. Getters are replaced by lambdas that ignore their
 * argument and hand back test documents, so no database is reached.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using DALDATIX.FormWorkerInterfaces.Enums;
using DALDATIX.FormWorkerInterfaces.Helper;
using DALDATIX.RequestAdditionalInfo;
using Xunit;
using static Workers.Tests.FormHelper;

namespace Workers.Tests
{
    /// <summary>026: a request for more information about a document, and the start of its answer.</summary>
    public class RequestAdditionalInfoTests
    {
        [Fact]
        public void SavingANewRequestWritesItsFieldsWithoutASendDate()
        {
            var request = Doc(0);
            // The parent's ExternalID DOC-1 is what should end up as the request's
            // OriginalDocumentGuid.
            using (var form = new OFMRequestAdditionalInfoForm(null, true) { ParentDocumentGetter = d => Doc(2, "DOC-1"), DocumentGetter = d => request })
            {
                var results = Results(form);
                form.Show();
                Field<RichTextBox>(form, "RequestInfo").Text = "Копию договора";
                Field<TextBox>(form, "CountDays").Text = "10";

                Click(form, "SaveBtn_Click");

                // One save click reports Others and then Close, in that order.
                Assert.Equal(new[] { Clicked.Others, Clicked.Close }, results.ToArray());
                Assert.Equal("Копию договора", Text(request, "Description"));
                Assert.Equal("10", Text(request, "CountDays"));
                Assert.Equal("DOC-1", Text(request, "OriginalDocumentGuid"));
                // Saving alone leaves no RequestDateTime element; only sending stamps it.
                Assert.Null(Text(request, "RequestDateTime"));
            }
        }

        [Fact]
        public void SendingARequestKeepsTheSendDateAndHandsOnItsParent()
        {
            var request = Doc(0);
            var parent = Doc(2, "DOC-1");
            using (var form = new OFMRequestAdditionalInfoForm(null, true) { ParentDocumentGetter = d => parent, DocumentGetter = d => request })
            {
                RequestAdditionalInfoEventArgs args = null;
                // Sending is reported through this separate event, which carries the parent and
                // the request rather than a Clicked result.
                form.RequestFormFillComplete += (s, a) => args = a;
                form.Show();
                Field<RichTextBox>(form, "RequestInfo").Text = "Копию договора";
                Field<TextBox>(form, "CountDays").Text = "10";

                Click(form, "Sendbtn_Click");

                Assert.Same(parent, args.ParentDocument);
                Assert.Same(request, args.OriginalDocument);
                Assert.NotNull(Text(request, "RequestDateTime"));
            }
        }

        [Fact]
        public void AnAnswerStartsAsANewCopyOfTheRequest()
        {
            var request = Doc(4, "REQ-1", "<Root><Description>Копию договора</Description></Root>");
            var answer = Doc(0);
            using (var form = new SFMRequestAdditionalInfoForm(request, false) { NewDocument = answer, RequestDocumentGetter = d => new List<DALDATIX.DataManager.Common.Interfaces.Objects.IDocumentInfo>() })
            {
                var results = Results(form);
                // ID is set to a non-zero value first so the assert below shows the handler resets
                // it to 0, marking the answer as new.
                answer.Header.ID = 12;

                Click(form, "PrepareAnswerBtn_Click");

                Assert.Equal(new[] { Clicked.PrepareAnswer }, results.ToArray());
                Assert.Equal(0, answer.Header.ID);
                Assert.Equal("REQ-1", answer.Header.ExternalID);
                // Same, not Equal: the answer holds the request's own XmlDocument instance.
                Assert.Same(request.Body, answer.Body);
            }
        }
    }
}
