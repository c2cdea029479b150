using DALDATIX.DataManager.Common.Interfaces.Forms;
using DALDATIX.FormWorkerInterfaces.Helper;

namespace DALDATIX.FormWorkerInterfaces.Interfaces
{
    /// <summary>
    /// A form that shows a document as HTML. Through HtmlDocumentGetter it asks for the full
    /// document by its header.
    /// </summary>
    public interface IBaseFormCBNView : ISDFOForm, IPermissionsForm
    {
        /// <summary>
        /// Gets or sets value indicating document getter
        /// </summary>
        BaseFormCBNViewDocumentGetter HtmlDocumentGetter { get; set; }

        /// <summary>
        /// Sets buttons visibility
        /// </summary>
        /// <param name="visible">Button visibility</param>
        void SetButtonsVisibility(bool visible);
    }
}
