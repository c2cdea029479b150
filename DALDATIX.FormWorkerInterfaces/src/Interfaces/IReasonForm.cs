using DALDATIX.DataManager.Common.Interfaces.Forms;
using DALDATIX.DataManager.Common.Interfaces.Objects;
using DALDATIX.FormWorkerInterfaces.Helper;

namespace DALDATIX.FormWorkerInterfaces.Interfaces
{
    /// <summary>
    /// A form for entering a reason. It gets the current and the parent document through getters.
    /// </summary>
    public interface IReasonForm : ISDFOForm, IPermissionsForm
    {
        /// <summary>
        /// Gets or sets value indicating the document getter
        /// </summary>
        ReasonFormDocumentGetter DocumentGetter { get; set; }

        /// <summary>
        /// Gets or sets value indicating the parent document getter
        /// </summary>
        ReasonFormDocumentGetter ParentDocumentGetter { get; set; }
    }
}
