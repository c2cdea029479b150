/*
 * Code-behind for the test view; the constructor only loads its XAML content.
 */
namespace DALDATIX.Core.PL.Views
{
    public partial class TestControl : BaseControl
    {
        public TestControl()
        {
            InitializeComponent();
        }

    }
}
