/*
 * Code-behind for the directories view; the constructor only loads its XAML content.
 */
namespace DALDATIX.Core.PL.Views
{
    public partial class DirectoriesControl : BaseControl
    {
        public DirectoriesControl()
        {
            InitializeComponent();
        }

    }
}
