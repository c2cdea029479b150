/*
 * Checks that RegistrationForm's registration button reports Registration with the same document
 * the form was built with, and that the button shows only for a role that includes Write.
 */
using System.Windows.Forms;
using DALDATIX.DataManager.Common.Enums;
using DALDATIX.FormWorkerInterfaces.Enums;
using DALDATIX.FormWorkerInterfaces.Helper;
using DALDATIX.RegistrationFormWorker;
using Xunit;
using static Workers.Tests.FormHelper;

namespace Workers.Tests
{
    /// <summary>024: the registration form hands its document on for registration.</summary>
    public class RegistrationFormTests
    {
        [Fact]
        public void RegistrationRaisesRegistrationWithTheDocument()
        {
            var doc = Doc(5);
            using (var form = new RegistrationForm(doc))
            {
                FormFillCompleteEventHandlerArgs args = null;
                // Comparing the assignment's result to null gives the bool the event expects and
                // keeps the args for the asserts.
                form.FormFillComplete += (s, a) => (args = a) != null;

                Click(form, "RegistrationBtn_Click");

                Assert.Equal(Clicked.Registration, args.Result);
                Assert.Same(doc, args.Message);
            }
        }

        [Fact]
        public void OnlyAWriteRoleShowsTheRegistrationButton()
        {
            using (var form = new RegistrationForm(Doc(5)))
            {
                // Showing the form first matters: a WinForms control's Visible reads false while
                // its parent is hidden, whatever the permissions say.
                form.Show();
                var button = Field<Button>(form, "RegistrationBtn");
                form.SetPermissions(ModuleRole.Operator, "");
                Assert.False(button.Visible);
                // ModuleRole values combine as flags; adding Write to Operator makes the button
                // appear.
                form.SetPermissions(ModuleRole.Operator | ModuleRole.Write, "");
                Assert.True(button.Visible);
            }
        }
    }
}
