/*
 * Builds the OFM variant of the request form and connects its document delegates to
 * ManagerBuilder.OFMDocumentManager. Create opens the form in new mode, where only a fresh
 * document is needed. Load opens it for the existing Document and also supplies a parent lookup.
 * Any failure in that lookup is shown in a message box and returns a null parent, so the form
 * carries on without one. Neither path sets RequestDocumentGetter.
 */
namespace DALDATIX.RequestAdditionalInfo.Builder
{
    using System.Windows.Forms;

    using DALDATIX.DataManager.Common.Exceptions;
    using DALDATIX.DataManager.Common.Exceptions.Enums;
    using DALDATIX.FormWorkerInterfaces;
    using DALDATIX.FormWorkerInterfaces.FormBuilder;
    using DALDATIX.FormWorkerInterfaces.Interfaces;
    using DALDATIX.RequestAdditionalInfo.Base;
    using DALDATIX.ResourceHandler;

    public class OFMRequestAdditionalInfoFormBuilder : BaseFormBuilder
    {
        public override ISDFOForm Create()
        {
            IRequestAdditionalInfoForm form = new OFMRequestAdditionalInfoForm(Document, true);

            // The body argument is ignored; every call creates a new document. No
            // ParentDocumentGetter is set here, so for a new request OnShown leaves the parent
            // null.
            form.DocumentGetter = body => ManagerBuilder.OFMDocumentManager.Create();
            return form;
        }

        public override ISDFOForm Load()
        {
            IRequestAdditionalInfoForm form = new OFMRequestAdditionalInfoForm(Document, false);

            form.DocumentGetter = body => ManagerBuilder.OFMDocumentManager.Create();
            // OnShown calls this with the loaded document.
            form.ParentDocumentGetter = childDocument =>
            {
                DataManager.Common.Interfaces.Objects.IDocument parentDocument = null;
                try
                {
                    parentDocument = ManagerBuilder.OFMDocumentManager.GetParentByMessage(childDocument);
                }
                catch (AuthorizationException)
                {
                    // An authorization failure is reported with the connection-error message.
                    MessageBox.Show(GetMessage("Connect.Error"), GetMessage("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                catch (DataManagerException dme)
                {
                    // Any ExceptionType not listed below falls through without a message and still
                    // returns null.
                    switch (dme.ExceptionType)
                    {
                        case ExceptionType.DataLogicException:
                            // A DataLogicException carries a code that is turned into a readable
                            // description through ErrorManager.
                            var error = ManagerBuilder.ErrorManager.GetError(dme.ErrorCode);
                            MessageBox.Show(error.Description, GetMessage("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        case ExceptionType.DataException:
                        case ExceptionType.Exception:
                            // Uses the inner exception's text when the outer message is empty.
                            MessageBox.Show(string.IsNullOrEmpty(dme.Message) ? dme.InnerException.Message : dme.Message, GetMessage("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                    }
                }
                return parentDocument;
            };

            return form;
        }

        private static string GetMessage(string message)
        {
            return SimpleResourceManager.Current.GetString(message);
        }

    }
}
