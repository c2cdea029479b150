/*
 * Checks SFMUponRequestAdditionalInfoForm for a new answer, which takes the request's ExternalID
 * as its link and is reported as AddDocument, and for a stored one, whose comment and attachments
 * are read from the body and which is reported as SaveDocument.
 */
using System.Windows.Forms;
using DALDATIX.FormWorkerInterfaces.Enums;
using DALDATIX.UponRequestAdditionalInfo;
using Xunit;
using static Workers.Tests.FormHelper;

namespace Workers.Tests
{
    /// <summary>032: the answer to a request for more information, kept in the answer document's body.</summary>
    public class UponRequestFormTests
    {
        [Fact]
        public void ANewAnswerIsLinkedToTheRequestAndSavedAsNew()
        {
            var answer = Doc(0);
            using (var form = new SFMUponRequestAdditionalInfoForm(answer))
            {
                var results = Results(form);
                // Set before Fill and the save; the request's ExternalID REQ-1 becomes the
                // answer's OriginalDocumentGuid.
                form.RequestDocumentGetter = () => Doc(3, "REQ-1");
                form.Fill();
                Field<RichTextBox>(form, "CommentsBox").Text = "Сведения приложены";

                Click(form, "Savebtn_Click");

                Assert.Equal(new[] { Clicked.AddDocument }, results.ToArray());
                Assert.Equal("REQ-1", Text(answer, "OriginalDocumentGuid"));
                Assert.Equal("Сведения приложены", Text(answer, "Comment"));
            }
        }

        [Fact]
        public void AStoredAnswerIsReadFromItsBodyAndSavedInPlace()
        {
            // Header ID 8 with a body that already links REQ-1, so no request getter is set.
            var answer = Doc(8, body: "<Root><OriginalDocumentGuid>REQ-1</OriginalDocumentGuid><Comment>Ответ</Comment>"
                                      + "<Attachments><Attachment><FileName>a.pdf</FileName><Length>0</Length></Attachment></Attachments></Root>");
            using (var form = new SFMUponRequestAdditionalInfoForm(answer))
            {
                var results = Results(form);
                form.Fill();
                Assert.Equal("Ответ", Field<RichTextBox>(form, "CommentsBox").Text);
                // Each Attachment element becomes a row named by its FileName.
                Assert.Equal("a.pdf", Field<ObjectListViewComponent.ObjectListView>(form, "AttachmentListView").Items[0].Text);

                Click(form, "Savebtn_Click");

                Assert.Equal(new[] { Clicked.SaveDocument }, results.ToArray());
                // The attachment read in by Fill is still in the body after the save writes the
                // form back.
                Assert.Equal("a.pdf", answer.Body.SelectSingleNode("/Root/Attachments/Attachment/FileName").InnerText);
            }
        }
    }
}
