/*
 * Logs a user in to Oracle through DataManager.Authorization and turns connection errors into
 * localized message boxes. The first TryLogin loops over the login dialog: empty fields or a
 * server connection error show a message and reopen the dialog, while cancelling, rejected
 * credentials or any other exception end with false. The second TryLogin takes the stored
 * credentials from CustomSettings.Default instead of a dialog and, after a connection error, asks
 * whether to open settings; a yes raises ShowSettingsEventHandler and retries. Message texts are
 * looked up by key in SimpleResourceManager.Current.
 */
using System;
using System.Windows.Forms;
using ConfigurationHandler;
using DALDATIX.Common.Forms;
using DALDATIX.Common.Objects;
using DALDATIX.DataManager.Common.Enums;
using DALDATIX.DataManager.Common.Exceptions;
using DALDATIX.DataManager.Common.Interfaces.Builders;
using DALDATIX.DataManager.Common.Interfaces.Managers;
using DALDATIX.ResourceHandler;

namespace DALDATIX.Common.Logics
{
    public class OracleLoginLogic : IDisposable
    {
        /// <summary>
        /// Raised when the user agrees to open settings after a failed connection in the
        /// parameterless TryLogin; handlers can change the stored settings before the next attempt.
        /// </summary>
        public event EventHandler ShowSettingsEventHandler;

        private string language;
        private string moduleName;

        public OracleLoginLogic(string language, string moduleName)
        {
            this.language = language;
            this.moduleName = moduleName;
        }

        /// <summary>
        /// Returns true with the builder and the entered login on success, false on every other way
        /// out of the loop.
        /// </summary>
        public Boolean TryLogin(out IManagerBuilder managerBuilder, out string login)
        {
            bool reLogin = true;


            managerBuilder = null;
            login = String.Empty;
            string messageText;
            while (reLogin)
            {
                try
                {
                    bool loginEmpty;
                    // A null builder with loginEmpty false means the dialog was cancelled or
                    // authorization gave null, which ends the method with false below.
                    managerBuilder = LoginProcess(out login, out loginEmpty, language, moduleName);

                    if (loginEmpty)
                    {
                        MessageBox.Show(GetMessage("Login.Empty"), GetMessage("Error"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        // Goes back to the top of the loop, which opens the login dialog again.
                        continue;
                    }

                    if (managerBuilder == null)
                        return false;
                    reLogin = false;
                    return true;
                }
                catch (AuthorizationException ex)
                {
                    MessageBox.Show(GetMessage("Login.Failed"), GetMessage("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                catch (OracleServerNotFoundException ex)
                {
                    // Each case sets messageText, which must be assigned before the MessageBox
                    // call below; after the warning the loop reopens the dialog.
                    switch(ex.ErrorType)
                    {
                        case OracleServerNotFoundType.ServerNotRegistered:
                            messageText = GetMessage("ServerNotRegistered");
                            break;
                        case OracleServerNotFoundType.PortClosed:
                            messageText = GetMessage("PortClosed");
                            break;
                        case OracleServerNotFoundType.HostNotFound:
                            messageText = GetMessage("HostNotFound");
                            break;
                        case OracleServerNotFoundType.ClientOracleNotInstalled:
                            messageText = GetMessage("ClientOracleNotInstalled");
                            break;
                        case OracleServerNotFoundType.TimeOutOcorupted:
                            messageText = GetMessage("BDTimeOutOcorupted");
                            break;
                        case OracleServerNotFoundType.BadConnection:
                            messageText = GetMessage("BDBadConnection");
                            break;
                        case OracleServerNotFoundType.LoginFaild: 
                            messageText = GetMessage("Login.Failed");
                            break;
                        case OracleServerNotFoundType.Unknown:
                            // For Unknown errors the exact Oracle null-password text is reported
                            // as a failed login; any other text, including an empty one, is shown
                            // followed by the contact-administrator message.
                            if (!String.IsNullOrEmpty(ex.Message))
                                if (ex.Message.Equals("ORA-1005: null password given; logon denied"))
                                    messageText = GetMessage("Login.Failed");
                                else
                                    messageText = ex.Message + "\n" + GetMessage("ContactAdmin");
                            else
                                messageText = ex.Message + "\n" + GetMessage("ContactAdmin");
                            break;
                        default:
                            messageText = GetMessage("UnknownConnectionProblem");
                            break;
                    }
                    MessageBox.Show(messageText, GetMessage("Error"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                catch (Exception ex)
                {
                    // Any other failure ends the attempt with false and without a message.
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Returns the builder on success, and null when a stored credential is empty,
        /// authorization is refused, the user declines to open settings or any other exception
        /// occurs.
        /// </summary>
        public IManagerBuilder TryLogin()
        {
            IManagerBuilder managerBuilder = null;
            bool reLogin = true;
            string messageText;

            while (reLogin)
            {
                try
                {

                    // An empty stored user or password returns at once; unlike the dialog variant
                    // there is no input to retry with.
                    if (String.IsNullOrEmpty(CustomSettings.Default.GarronoUser))
                    {
                        MessageBox.Show(GetMessage("Login.Empty"), GetMessage("Error"),
                                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return null;
                    }

                    if (String.IsNullOrEmpty(CustomSettings.Default.GarronoPassword))
                    {
                        MessageBox.Show(GetMessage("Login.Empty"), GetMessage("Error"),
                                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return null;
                    }


                    // Settings are read again on each pass, so a change made by a
                    // ShowSettingsEventHandler subscriber takes effect on the retry.
                    managerBuilder = LoginProcess(CustomSettings.Default.GarronoServer,
                                                  CustomSettings.Default.GarronoUser,
                                                  CustomSettings.Default.GarronoPassword,
                                                  language, moduleName);

                    if (managerBuilder == null)
                        return null;
                    reLogin = false;
                }
                catch (AuthorizationException ex)
                {
                    MessageBox.Show(GetMessage("Login.Failed"), GetMessage("Error"), MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                    return null;
                }
                catch (OracleServerNotFoundException ex)
                {
                    switch (ex.ErrorType)
                    {
                        case OracleServerNotFoundType.ServerNotRegistered:
                            messageText = GetMessage("ServerNotRegistered");
                            break;
                        case OracleServerNotFoundType.PortClosed:
                            messageText = GetMessage("PortClosed");
                            break;
                        case OracleServerNotFoundType.HostNotFound:
                            messageText = GetMessage("HostNotFound");
                            break;
                        case OracleServerNotFoundType.ClientOracleNotInstalled:
                            messageText = GetMessage("ClientOracleNotInstalled");
                            break;
                        case OracleServerNotFoundType.TimeOutOcorupted:
                            messageText = GetMessage("BDTimeOutOcorupted");
                            break;
                        case OracleServerNotFoundType.BadConnection:
                            messageText = GetMessage("BDBadConnection");
                            break;
                        case OracleServerNotFoundType.LoginFaild:
                            messageText = GetMessage("Login.Failed");
                            break;
                        case OracleServerNotFoundType.Unknown:
                            if (!String.IsNullOrEmpty(ex.Message))
                                if (ex.Message.Equals("ORA-1005: null password given; logon denied"))
                                    messageText = GetMessage("Login.Failed");
                                else
                                    messageText = ex.Message + "\n" + GetMessage("ContactAdmin");
                            else
                                messageText = ex.Message + "\n" + GetMessage("ContactAdmin");
                            break;
                        default:
                            messageText = GetMessage("UnknownConnectionProblem");

                            break;
                    }
                    // A fixed heading line is put in front of the mapped message before the yes/no
                    // question is appended.
                    messageText = "Соединение с БД КФМ\n" + messageText;

                    if (MessageBox.Show(string.Format("{0}\n\n{1}", messageText,GetMessage("ShowSFMClientARMSettingsFormQuestion")), GetMessage("Error"), MessageBoxButtons.YesNo,
                                    MessageBoxIcon.Error, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        // Yes leaves reLogin true, so the loop tries again; with no subscriber
                        // that retry uses unchanged settings.
                        InvokeShowSettingsEventHandler();
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (Exception ex)
                {
                    return null;
                }
            }
            return managerBuilder;
        }

        /// <summary>
        /// Shows the login dialog and authorizes against CustomSettings.Default.OracleServer.
        /// Returns null for a cancelled dialog, and also with loginEmpty set when login or password
        /// is empty; login receives the entered name only once both are present and is reset to
        /// empty before any exception leaves.
        /// </summary>
        static IManagerBuilder LoginProcess(out string login, out bool loginEmpty, string language, string moduleName)
        {
            LoginFormData loginFormData = Login();
            login = string.Empty;
            loginEmpty = false;
            if (loginFormData != null)
            {
                try
                {
                    if (String.IsNullOrEmpty(loginFormData.Login))
                    {
                        loginEmpty = true;
                        return null;
                    }

                    if (String.IsNullOrEmpty(loginFormData.Password))
                    {
                        loginEmpty = true;
                        return null;
                    }
                    login = loginFormData.Login;
                    var authorization = new DataManager.Authorization(language, moduleName);
                    return authorization.Authorize(CustomSettings.Default.OracleServer, loginFormData.Login, loginFormData.Password);
                }
                catch (AuthorizationException ex)
                {
                    login = string.Empty;
                    throw;
                }
                catch (OracleServerNotFoundException ex)
                {
                    login = string.Empty;
                    // Rethrown as a new instance with the same message, exception type and error
                    // type and the original as inner exception, so callers can still switch on
                    // ErrorType.
                    throw new OracleServerNotFoundException(ex.Message, ex, ex.ExceptionType, ex.ErrorType);
                }
                catch (Exception ex)
                {
                    login = string.Empty;
                    throw ex;
                }

            }
            else
                return null;
        }

        /// <summary>
        /// Authorizes with the given server and credentials without a dialog; connection exceptions
        /// are rewrapped the same way as in the dialog variant.
        /// </summary>
        static IManagerBuilder LoginProcess(string oracleServer, string login, string password, string language, string moduleName)
        {
            try
            {
                var authorization = new DataManager.Authorization(language, moduleName);
                return authorization.Authorize(oracleServer, login, password);
            }
            catch (AuthorizationException ex)
            {
                throw;
            }
            catch (OracleServerNotFoundException ex)
            {
                throw new OracleServerNotFoundException(ex.Message, ex, ex.ExceptionType, ex.ErrorType);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        static LoginFormData Login()
        {
            // The form data is read before the using block disposes the dialog; any result other
            // than OK gives null.
            using(var loginForm = new LoginForm())
            {
                if(loginForm.ShowDialog() == DialogResult.OK)
                    return loginForm.GetFormData();
            }
            return null;
        }

        static string GetMessage(string message)
        {
            return SimpleResourceManager.Current.GetString(message);
        }

        private void InvokeShowSettingsEventHandler()
        {
            // The event is null when nobody has subscribed, hence the check.
            if (ShowSettingsEventHandler != null)
                ShowSettingsEventHandler(this, EventArgs.Empty);
        }

        public void Dispose()
        {
           
        }
    }
}
