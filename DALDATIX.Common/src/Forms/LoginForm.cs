using System.Windows.Forms;
using DALDATIX.Common.Objects;

namespace DALDATIX.Common.Forms
{
    /// <summary>
    /// Oracle login dialog of OracleLoginLogic: OK closes it with DialogResult.OK, after which
    /// GetFormData returns what was typed.
    /// </summary>
    public partial class LoginForm : Form
    {
        public LoginForm()
        {
            InitializeComponent();
        }

        public LoginFormData GetFormData()
        {
            return new LoginFormData(textBoxLogin.Text, textBoxPassword.Text);
        }
    }
}
