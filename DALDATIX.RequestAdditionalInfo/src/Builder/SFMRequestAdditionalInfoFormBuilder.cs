/*
 * Builds the SFM variant of the request form, connected to ManagerBuilder.DocumentManager instead
 * of the OFM manager. Create and Load both go through ViewForm, so the form always opens as an
 * existing request and fills its boxes from Document. Errors in the parent lookup are handled as
 * in the OFM builder: they are shown and the lookup returns null.
 */
namespace DALDATIX.RequestAdditionalInfo.Builder
{
    using System.Windows.Forms;

    using DALDATIX.DataManager.Common.Exceptions;
    using DALDATIX.DataManager.Common.Exceptions.Enums;
    using DALDATIX.DataManager.Common.Interfaces.Objects;
    using DALDATIX.FormWorkerInterfaces;
    using DALDATIX.FormWorkerInterfaces.FormBuilder;
    using DALDATIX.FormWorkerInterfaces.Interfaces;
    using DALDATIX.RequestAdditionalInfo.Base;
    using DALDATIX.ResourceHandler;

    public class SFMRequestAdditionalInfoFormBuilder : BaseFormBuilder
    {
        public override ISDFOForm Create()
        {
            // Passes isNew false even when creating, so OnShown deserializes the Document body
            // instead of making a new document.
            return ViewForm();
        }

        public override ISDFOForm Load()
        {
            return ViewForm();
        }

        private ISDFOForm ViewForm()
        {
            IRequestAdditionalInfoForm requestAdditionalInfoForm = new SFMRequestAdditionalInfoForm(
                                                                       this.Document, false);

            // OnShown calls DocumentGetter only for new requests, so with isNew false it is not
            // reached from OnShown.
            requestAdditionalInfoForm.DocumentGetter = body => ManagerBuilder.DocumentManager.Create();
            requestAdditionalInfoForm.ParentDocumentGetter = childDocument =>
            {
                IDocument parentDocument = null;
                try
                {
                    parentDocument = ManagerBuilder.DocumentManager.GetParentByMessage(childDocument);
                }
                catch (AuthorizationException)
                {
                    MessageBox.Show(GetMessage("Connect.Error"), GetMessage("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                catch (DataManagerException dme)
                {
                    // Any ExceptionType not listed falls through without a message and the lookup
                    // returns null.
                    switch (dme.ExceptionType)
                    {
                        case ExceptionType.DataLogicException:
                            // A DataLogicException carries an error code, which ErrorManager turns
                            // into a readable description.
                            var error = ManagerBuilder.ErrorManager.GetError(dme.ErrorCode);
                            MessageBox.Show(error.Description, GetMessage("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        case ExceptionType.DataException:
                        case ExceptionType.Exception:
                            // Falls back to the inner exception's text when the outer message is
                            // empty.
                            MessageBox.Show(string.IsNullOrEmpty(dme.Message) ? dme.InnerException.Message : dme.Message, GetMessage("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                    }
                }
                return parentDocument;
            };

            return requestAdditionalInfoForm;
        }

        private static string GetMessage(string message)
        {
            return SimpleResourceManager.Current.GetString(message);
        }
    }
}
