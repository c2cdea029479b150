/*
 * Opens an existing document in a ViewUpdateRequestForm filled from its XML. Create returns no
 * form.
 */
#region

using DALDATIX.DataManager.Common.Interfaces.Forms;
using DALDATIX.FormWorkerInterfaces.FormBuilder;
using DALDATIX.FormWorkerInterfaces.Interfaces;
using DALDATIX.UpdateRequestFormWorker.Helper;

#endregion

namespace DALDATIX.UpdateRequestFormWorker.Builder
{
    class ViewUpdateRequestBuilder : BaseFormBuilder
    {
        public ViewUpdateRequestBuilder()
        {
        }

        public override ISDFOForm Create()
        {
            return null;
        }

        public override ISDFOForm Load()
        {
            var UpdateRequest = new ViewUpdateRequestForm(Document);
            UpdateRequest.FillData();
            return UpdateRequest;
        }
    }
}
