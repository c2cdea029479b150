/*
 * Builds OfmUpdateFormV2 forms. Create gives each one a fresh document from the OFM document
 * manager.
 */
using DALDATIX.DataManager.Common.Enums;
using DALDATIX.FormWorkerInterfaces.FormBuilder;
using DALDATIX.FormWorkerInterfaces.Interfaces;
using DALDATIX.UpdateWorker.Base;

namespace DALDATIX.UpdateWorker.Builder
{
    public class UpdateOFMFormBuilder : BaseFormBuilder
    {
        public override ISDFOForm Create()
        {
            return new OfmUpdateFormV2 { Document = ManagerBuilder.OFMDocumentManager.Create() };
        }
        public override ISDFOForm Load()
        {
            // Load wraps the builder's existing Document and fills the form before returning it.
            var form = new OfmUpdateFormV2(Document);
            form.FillData();
            return form;
        }
    }
}
