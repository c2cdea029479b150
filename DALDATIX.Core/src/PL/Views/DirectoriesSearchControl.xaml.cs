/*
 * Code-behind for the directory search view; the constructor only loads its XAML content.
 */
namespace DALDATIX.Core.PL.Views
{
    public partial class DirectoriesSearchControl : BaseControl
    {
        public DirectoriesSearchControl()
        {
            InitializeComponent();
        }

    }
}
