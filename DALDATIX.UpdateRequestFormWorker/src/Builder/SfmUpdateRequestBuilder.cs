/*
 * Builds SfmUpdateInfo forms. Create gives a new form a fresh document from
 * ManagerBuilder.OFMDocumentManager without calling FillData, while Load wraps the builder's
 * existing Document and fills the form from it.
 */
#region

using DALDATIX.DataManager.Common.Interfaces.Forms;
using DALDATIX.FormWorkerInterfaces.FormBuilder;
using DALDATIX.FormWorkerInterfaces.Interfaces;
using DALDATIX.UpdateRequestFormWorker.Helper;

#endregion

namespace DALDATIX.UpdateRequestFormWorker.Builder
{
    public class SfmUpdateRequestBuilder : BaseFormBuilder
    {
        public SfmUpdateRequestBuilder()
        {
        }

        public override ISDFOForm Create()
        {
            var UpdateRequest = new SfmUpdateInfo();
            // The document is assigned after construction, so the form's data stays empty until
            // something fills it.
            UpdateRequest.Document = ManagerBuilder.OFMDocumentManager.Create();
            return UpdateRequest;
        }

        public override ISDFOForm Load()
        {
            var UpdateRequest = new SfmUpdateInfo(Document);
            UpdateRequest.FillData();
            return UpdateRequest;
        }
    }
}
