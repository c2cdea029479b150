/*
 * Shows messages and exceptions to the user as modal OK dialogs, or turns them into text through
 * out parameters. Titles and fixed texts come from global resource keys. A DataManagerException is
 * handled by its ExceptionType. For a data logic error with code -5000, the session is set again
 * from the configured language and module name. Any other code is looked up through the builder's
 * ErrorManager and shown as either an error or information. Failures raised while handling one
 * error go back through the same handlers, and the dialog and text versions choose their messages
 * the same way.
 */
using System;
using System.Windows.Forms;
using DALDATIX.DataManager.Common.Exceptions;
using DALDATIX.DataManager.Common.Exceptions.Enums;
using DALDATIX.DataManager.Common.Interfaces.Builders;
using DALDATIX.ResourceHandler;
using ConfigurationHandler.Interfaces;
using DALDATIX.Common.Interfaces;

namespace DALDATIX.Common.Helper
{
    public class InformationManager : IInformationManager
    {
        /// <summary>
        /// The builder supplies SessionManager and ErrorManager. The language and module name are
        /// used only when the session is set again.
        /// </summary>
        private readonly IManagerBuilder _builder;
        private readonly ICustomSettings _config;
        private readonly string _moduleName;

        public InformationManager(IManagerBuilder builder, ICustomSettings config, string moduleName)
        {
            _builder = builder;
            _config = config;
            _moduleName = moduleName;
        }

        #region IInformationManager Members

        public void ShowInformation(string message)
        {
            // The default title is the global "Information" resource text.
            ShowInformation(message, GetMessage("Information"));
        }

        public void ShowInformation(string message, string title)
        {
            ShowMessage(message, title, MessageBoxIcon.Asterisk);
        }

        public void ShowWarning(string message, string title)
        {
            ShowMessage(message, title, MessageBoxIcon.Warning);
        }

        public void ShowError(string message, string title)
        {
            ShowErrorMessage(message, title);
        }

        public void ShowError(string message)
        {
            ShowErrorMessage(message, GetMessage("Error"));
        }

        public void ShowAuthorizationException(AuthorizationException e)
        {
            // With an inner exception, its message is formatted into the DatabaseError resource
            // text. Otherwise the fixed Connect.Error text is shown.
            if (e.InnerException != null)
            {
                ShowError(string.Format(GetMessage("DatabaseError"), e.InnerException.Message));
            }
            else
            {
                ShowError(GetMessage("Connect.Error"));
            }
        }

        /// <summary>
        /// Picks the same text as the dialog overload, but only returns it through errorMessage and
        /// shows no dialog.
        /// </summary>
        public void ShowAuthorizationException(AuthorizationException e, out string errorMessage)
        {
            if (e.InnerException != null)
            {
                errorMessage = string.Format(GetMessage("DatabaseError"), e.InnerException.Message);
            }
            else
            {
                errorMessage = GetMessage("Connect.Error");
            }
        }

        public void ShowError(DataManagerException ex)
        {
            // Any ExceptionType not listed in this switch shows nothing.
            switch (ex.ExceptionType)
            {
                case ExceptionType.DataLogicException:
                    {
                        try
                        {
                            // Code -5000 is not looked up as an error. The session is set again,
                            // nothing is shown if that works, and a failure is routed to the
                            // authorization or DataManagerException handler.
                            if (ex.ErrorCode == -5000)
                            {
                                try
                                {
                                    _builder.SessionManager.Set(_config.Language, _moduleName);
                                }
                                catch (AuthorizationException exception)
                                {
                                    ShowAuthorizationException(exception);
                                }
                                catch (DataManagerException error)
                                {
                                    ShowError(error);
                                }
                            }
                            else
                            {
                                // Exception-type errors are shown as an error dialog, with the
                                // code and the description on separate lines. Any other error type
                                // shows only its description as information.
                                var error = _builder.ErrorManager.GetError(ex.ErrorCode);
                                if (error.ErrorType == DALDATIX.DataManager.Common.Enums.ErrorType.Exception)
                                {
                                    ShowError(GetMessage("CodeError") + error.Code + "\n" + GetMessage("DescriptionError") +
                                              "\n" + error.Description);
                                }
                                else
                                {
                                    ShowInformation(error.Description);
                                }
                            }

                        }
                        catch (AuthorizationException exception)
                        {
                            // Failures from the session call or from the error lookup itself are
                            // shown through the matching handler.
                            ShowAuthorizationException(exception);
                        }
                        catch (DataManagerException error)
                        {
                            ShowError(error);
                        }
                        break;
                    }
                case ExceptionType.DataException:
                case ExceptionType.Exception:
                    // An empty message falls back to the inner exception's message.
                    ShowError(string.IsNullOrEmpty(ex.Message) ? ex.InnerException.Message : ex.Message);
                    break;
            }
        }

        /// <summary>
        /// Text-only counterpart of the dialog handling. Exceptions that are not
        /// DataManagerException, and ExceptionType values not listed, return their own Message.
        /// </summary>
        public void ShowError(Exception ex, out string errorMessage)
        {

            if (ex is DataManagerException)
            {
                var dataEx = ex as DataManagerException;

                switch (dataEx.ExceptionType)
                {
                    case ExceptionType.DataLogicException:
                        {
                            try
                            {
                                // After the session is set again for -5000, execution still goes
                                // on to the error lookup for the same code. That lookup's text
                                // becomes errorMessage unless the lookup throws.
                                if (dataEx.ErrorCode == -5000)
                                {
                                    try
                                    {
                                        _builder.SessionManager.Set(_config.Language, _moduleName);
                                    }
                                    catch (AuthorizationException exception)
                                    {
                                        ShowAuthorizationException(exception, out errorMessage);
                                    }
                                    catch (DataManagerException exception)
                                    {
                                        ShowError(exception, out errorMessage);
                                    }
                                }
                                var error = _builder.ErrorManager.GetError(dataEx.ErrorCode);
                                if (error.ErrorType == DALDATIX.DataManager.Common.Enums.ErrorType.Exception)
                                {
                                    // Built as one line with spaces, since it is returned as text.
                                    // Errors of other types are prefixed with the Information
                                    // resource text and ": ".
                                    errorMessage = (GetMessage("CodeError") + error.Code + " " + GetMessage("DescriptionError") +
                                              " " + error.Description);
                                }
                                else
                                {
                                    errorMessage = GetMessage("Information") + ": " + error.Description;
                                }
                            }
                            catch (AuthorizationException exception)
                            {
                                ShowAuthorizationException(exception, out errorMessage);
                            }
                            catch (DataManagerException error)
                            {
                                ShowError(error, out errorMessage);
                            }
                            break;
                        }
                    case ExceptionType.DataException:
                    case ExceptionType.Exception:
                        errorMessage = string.IsNullOrEmpty(ex.Message) ? ex.InnerException.Message : ex.Message;
                        break;
                    default:
                        errorMessage = ex.Message;
                        break;
                }
            }
            else
            {
                errorMessage = ex.Message;
            }

        }

        private static void ShowErrorMessage(string message, string title)
        {
            ShowMessage(message, title, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Every dialog has only an OK button, and the icon marks its severity. MessageBox.Show
        /// blocks until the user closes it.
        /// </summary>
        private static void ShowMessage(string message, string title, MessageBoxIcon boxIcon)
        {
            MessageBox.Show(message, title, MessageBoxButtons.OK, boxIcon);
        }

        #endregion

        /// <summary>
        /// Resolves keys through the global resources, with no per-form lookup.
        /// </summary>
        private static string GetMessage(string message)
        {
            return SimpleResourceManager.Current.GetString(message);
        }
    }
}
