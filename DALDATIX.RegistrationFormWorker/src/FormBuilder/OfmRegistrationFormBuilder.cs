/*
 * Builds registration forms whose content comes from an XML to XHTML transform run through
 * ManagerBuilder.OFMDocumentManager. Create returns an empty form. Load wraps the builder's
 * Document, installs a getter callback and then calls Fill, which invokes that callback once.
 * Transform failures are shown to the user in a message box and become a null result, so the form
 * is still returned but shows no content.
 */
using System.Text;

using System.Windows.Forms;

using DALDATIX.FormWorkerInterfaces.FormBuilder;
using DALDATIX.FormWorkerInterfaces.Interfaces;
using DALDATIX.RegistrationFormWorker;
using DALDATIX.ResourceHandler;

using DALDATIX.DataManager.Common.Exceptions;
using DALDATIX.DataManager.Common.Interfaces.Objects;
using DALDATIX.RegistrationFormWorker.Delegate;

namespace DALDATIX.RegistrationFormWorker.FormBuilder
{
    public class OfmRegistrationFormBuilder : BaseFormBuilder
    {
        public override ISDFOForm Create()
        {
            RegistrationForm RegistrationForm = new RegistrationForm();
            return RegistrationForm;
        }

        public override ISDFOForm Load()
        {
            RegistrationForm RegistrationForm = new RegistrationForm(Document);
            // The callback must be set before Fill below, because Fill does nothing while
            // HtmlContentGetter is null.
            RegistrationForm.HtmlContentGetter = 
                delegate(IDocumentInfo info)
                {
                    IDocument DocContent = null;
                    try
                    {
                        DocContent = ManagerBuilder.OFMDocumentManager.TransformMessage(DALDATIX.DataManager.Common.Enums.DocumentTransformType.XML2XHTML, info);
                    }
                    catch (AuthorizationException)
                    {
                        // An authorization failure shows a localized connection error, and
                        // DocContent stays null.
                        MessageBox.Show(GetMessage("Connect.Error"), GetMessage("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    catch (DataManagerException ex)
                    {
                        // Only the three listed exception types produce a message; any other type
                        // is swallowed without a message and null is returned.
                        switch (ex.ExceptionType)
                        {
                            case DALDATIX.DataManager.Common.Exceptions.Enums.ExceptionType.DataLogicException:
                                // A data logic error carries a code, which is looked up to get the
                                // text shown to the user.
                                IError ErrInfo = ManagerBuilder.ErrorManager.GetError(ex.ErrorCode);
                                MessageBox.Show(ErrInfo.Description, GetMessage("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                break;
                            case DALDATIX.DataManager.Common.Exceptions.Enums.ExceptionType.DataException:
                            case DALDATIX.DataManager.Common.Exceptions.Enums.ExceptionType.Exception:
                                // When the exception's own message is empty, the inner exception's
                                // message is shown instead.
                                MessageBox.Show(
                                    string.IsNullOrEmpty(ex.Message) ? ex.InnerException.Message : ex.Message,
                                    GetMessage("Error"),
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                                break;
                        }
                    }
                    return DocContent;
                };
            RegistrationForm.Fill();
            return RegistrationForm;
        }

        private static string GetMessage(string message)
        {
            return SimpleResourceManager.Current.GetString(message);
        }
    }
}
