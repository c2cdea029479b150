/*
 * Carries the login and password entered in the login dialog; both are set only by the
 * constructors, empty strings by default.
 */
namespace DALDATIX.Common.Objects
{
    public class LoginFormData
    {
        public string Login { get; private set; }
        public string Password { get; private set; }

        public LoginFormData() : this(string.Empty, string.Empty)
        {}

        public LoginFormData(string login, string password)
        {
            Login = login;
            Password = password;
        }
    }
}
