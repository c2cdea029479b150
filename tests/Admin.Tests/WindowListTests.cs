/*
 * Inside AdminSession.Run, clicks three menu items of the main window, expects each MDI child to
 * have exactly one entry in the window list, tagged with that form and ending in its caption, then
 * closes them all and expects the list to be empty.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Admin.Tests
{
    /// <summary>
    /// Окна: the main window's list of open windows.
    /// </summary>
    [Collection(AdminSession.Module)]
    public class WindowListTests
    {
        [Fact]
        public void WindowListNamesEveryOpenForm()
        {
            AdminSession.Run(main =>
            {
                foreach (var item in new[] { "toolStripMenuItemUsersWork", "toolStripMenuItemUsersActions", "toolStripMenuItemOrganisationFounders" })
                    AdminSession.Field<ToolStripMenuItem>(main, item).PerformClick();

                var windows = main.WindowCollectionItems.DropDownItems.Cast<ToolStripItem>().ToList();
                // Each of the three clicks is expected to open its own child window.
                Assert.Equal(3, main.MdiChildren.Length);
                foreach (var form in main.MdiChildren)
                    Assert.Single(windows, w => w.Tag == form && w.Text.EndsWith(" " + form.Text));

                foreach (var form in main.MdiChildren)
                    form.Close();
                Assert.Empty(main.WindowCollectionItems.DropDownItems);
            });
        }
    }
}
