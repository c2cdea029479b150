/*
 * Code-behind for the registration request view; the constructor only loads its XAML content.
 */
namespace DALDATIX.Core.PL.Views
{
    public partial class RegistrationRequestControl : BaseControl
    {
        public RegistrationRequestControl()
        {
            InitializeComponent();
        }

    }
}
