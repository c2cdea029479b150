using DALDATIX.DataManager.Common.Interfaces.Forms;
using DALDATIX.FormWorkerInterfaces.FormBuilder;
using DALDATIX.FormWorkerInterfaces.Interfaces;
using DALDATIX.UpdateWorker.Base;
using DALDATIX.UpdateWorker.Delegates;

namespace DALDATIX.UpdateWorker.Builder
{
    class SfmUpdateFormBuilder : BaseFormBuilder
    {
        /// <summary>
        /// A new form gets a new empty document, and the getter of further empty ones, from the document
        /// manager.
        /// </summary>
        public override ISDFOForm Create()
        {
            return new SFMUpdateForm
            {
                Document = ManagerBuilder.OFMDocumentManager.Create(),
                EmptyDocumentGetter = () => ManagerBuilder.OFMDocumentManager.Create(),
            };
        }
        /// <summary>
        /// Loading uses the V2 form, filled at once from Document; the getter lets it ask for an
        /// empty document later.
        /// </summary>
        public override ISDFOForm Load()
        {
            var form = new SfmUpdateFormV2(Document);
            form.Fill();
            form.EmptyDocumentGetter = new SfmUpdateFormEmptyDocumentGetter(() => ManagerBuilder.OFMDocumentManager.Create());
            return form;
        }
    }
}
