/*
 * Renders a document as HTML through an XSLT transform and shows it in a print window. Show asks
 * the DocumentManager for the XsltString transform of the given document info. An authorization or
 * data-manager error is shown and no window opens. Otherwise the resulting HtmlContent goes into a
 * new DocumentPrintForm, registered as an MDI child and in the window menu.
 */
using System.Diagnostics.CodeAnalysis;
using DALDATIX.Common.Interfaces;
using DALDATIX.Common.Logics;
using DALDATIX.DataManager.Common.Enums;
using DALDATIX.DataManager.Common.Exceptions;
using DALDATIX.DataManager.Common.Interfaces.Builders;
using DALDATIX.DataManager.Common.Interfaces.Managers;
using DALDATIX.DataManager.Common.Interfaces.Objects;
using FormsLibrary;

namespace ClientARM.Controllers
{
    public class PrintFormController
    {
        private readonly IManagerBuilder _builder;
        private readonly IInformationManager _messageInformation;

        public PrintFormController(IManagerBuilder builder, IInformationManager messageInformation)
        {
            _builder = builder;
            _messageInformation = messageInformation;
        }

        public void Show(IDocumentInfo documentInfo)
        {
            IDocument document;

            try
            {
                // The transform returns an IDocument; only its HtmlContent is used below.
                document = _builder.DocumentManager.TransformMessage(DocumentTransformType.XsltString, documentInfo);
            }
            catch (AuthorizationException authorizationException)
            {
                _messageInformation.ShowAuthorizationException(authorizationException);
                return;
            }
            catch (DataManagerException dataManagerException)
            {
                _messageInformation.ShowError(dataManagerException);
                return;
            }

            var documentPrintForm = new DocumentPrintForm(false);
            documentPrintForm.MdiParent = (System.Windows.Forms.Form)MdiWorkLogic.MainForm;
            MdiWorkLogic.AddToWindowItemsMenu(documentPrintForm);
            documentPrintForm.Content = document.HtmlContent;
            documentPrintForm.Show();

        }

    }
}
