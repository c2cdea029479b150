/*
 * Opens an existing document in an OfmUpdateInfo form. Create returns no form, and Load fills the
 * form from the builder's Document before returning it.
 */
#region

using DALDATIX.DataManager.Common.Interfaces.Forms;
using DALDATIX.FormWorkerInterfaces.FormBuilder;
using DALDATIX.FormWorkerInterfaces.Interfaces;
using DALDATIX.UpdateRequestFormWorker.Helper;

#endregion

namespace DALDATIX.UpdateRequestFormWorker.Builder
{
    class OfmUpdateRequestBuilder : BaseFormBuilder
    {
        public OfmUpdateRequestBuilder()
        {
        }

        public override ISDFOForm Create()
        {
            return null;
        }

        public override ISDFOForm Load()
        {
            var UpdateRequest = new OfmUpdateInfo(Document);
            UpdateRequest.FillData();
            return UpdateRequest;
        }
    }
}
