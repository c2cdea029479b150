using DALDATIX.DataManager.Common.Interfaces.Builders;
using DALDATIX.DataManager.Common.Interfaces.Forms;
using DALDATIX.DataManager.Common.Interfaces.Objects;
using DALDATIX.FormWorkerInterfaces.Helper;

namespace DALDATIX.FormWorkerInterfaces.Interfaces
{
    /// <summary>
    /// A reply form for additional information. Its getters supply the reply, the original request,
    /// and a document without crypto data.
    /// </summary>
    public interface IBaseUponRequestAdditionalInfoForm : ISDFOForm,IPermissionsForm
    {
        /// <summary>
        /// Gets or sets value indicating uponRequest document getter
        /// </summary>
        UponRequestAdditionalInfoFormRequestDocumentGetter UponRequestDocumentGetter { get; set; }

        /// <summary>
        /// Gets or sets value indicating request document getter which we should upon to
        /// </summary>
        UponRequestAdditionalInfoFormRequestDocumentGetter RequestDocumentGetter { get; set; }

        /// <summary>
        /// Gets or sets value indicating document getter without crypto data
        /// </summary>
        UponRequestAdditionalInfoFormWithOutCryptoDocumentGetter WithOutCryptoDocumentGetter { get; set; }

        /// <summary>
        /// Fills form
        /// </summary>
        void Fill();
    }
}
