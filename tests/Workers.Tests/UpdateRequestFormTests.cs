/*
 * Covers the update-request forms: SfmUpdateInfo writes the typed version into RequestedVersion
 * and reports either AddDocument or Save then Send, and ViewUpdateRequestForm lists a viewed
 * update's modules and requests that update's version.
 */
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using DALDATIX.FormWorkerInterfaces.Enums;
using DALDATIX.UpdateRequestFormWorker;
using Xunit;
using static Workers.Tests.FormHelper;

namespace Workers.Tests
{
    /// <summary>030: a request for an update version, written to and read from the document body.</summary>
    public class UpdateRequestFormTests
    {
        [Fact]
        public void SavingANewRequestWritesTheVersionAndAsksToCreateIt()
        {
            var doc = Doc(0);
            // Header ID 0 and the Document property setter give a request that has not been stored
            // yet, so saving asks for it to be added.
            using (var form = new SfmUpdateInfo { Document = doc })
            {
                var results = Results(form);
                Field<TextBox>(form, "RequestedVersion").Text = "2.4.1";

                Click(form, "SaveBtn_Click");

                Assert.Equal(new[] { Clicked.AddDocument }, results.ToArray());
                Assert.Equal("2.4.1", Text(doc, "RequestedVersion"));
            }
        }

        [Fact]
        public void SendingAStoredRequestSavesItThenSendsIt()
        {
            var doc = Doc(7, body: "<Root><RequestedVersion>2.4.0</RequestedVersion></Root>");
            using (var form = new SfmUpdateInfo(doc))
            {
                var results = Results(form);
                // FillData loads 2.4.0 from the body into the text box; overwriting it shows the
                // send writes the box's current text, not the stored value.
                form.FillData();
                Field<TextBox>(form, "RequestedVersion").Text = "2.4.1";

                Click(form, "SendBtn_Click");

                // One click reports Save before Send, so the edit is stored before it goes out.
                Assert.Equal(new[] { Clicked.Save, Clicked.Send }, results.ToArray());
                Assert.Equal("2.4.1", Text(doc, "RequestedVersion"));
            }
        }

        [Fact]
        public void AViewedUpdateIsRequestedByItsVersion()
        {
            // Pins the thread culture so the test's result does not depend on the machine's
            // culture settings.
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            var doc = Doc(9, body: "<Root><UpdateVersion>3.0</UpdateVersion><ReleaseDate>03/15/2026</ReleaseDate>"
                                   + "<Using><Use>SFM.ClientARM</Use></Using></Root>");
            using (var form = new ViewUpdateRequestForm(doc))
            {
                var results = Results(form);
                form.FillData();
                // Each Use element under Using becomes one row of the Modules list.
                Assert.Equal("SFM.ClientARM", Field<ObjectListViewComponent.ObjectListView>(form, "Modules").Items[0].Text);

                Click(form, "GetUpdateBtn_Click");

                Assert.Equal(new[] { Clicked.SearchActionList }, results.ToArray());
                // The viewed UpdateVersion is copied into RequestedVersion of the same document.
                Assert.Equal("3.0", Text(doc, "RequestedVersion"));
            }
        }
    }
}
