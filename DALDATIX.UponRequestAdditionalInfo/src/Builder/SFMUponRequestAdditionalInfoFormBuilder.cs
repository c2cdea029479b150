namespace DALDATIX.UponRequestAdditionalInfo.Builder
{
    using DALDATIX.FormWorkerInterfaces.FormBuilder;
    using DALDATIX.FormWorkerInterfaces.Interfaces;

    /// <summary>
    /// Builder for the SFM module: Create opens a form for a new answer, whose document comes from
    /// the host's getters; Load opens the stored answer. The host sets the getters and calls Fill.
    /// </summary>
    public class SFMUponRequestAdditionalInfoFormBuilder : BaseFormBuilder
    {
        public override ISDFOForm Create()
        {
            return new SFMUponRequestAdditionalInfoForm(true)
                       {
                           EmptyDocumentGetter = () => ManagerBuilder.DocumentManager.Create()
                       };
        }

        public override ISDFOForm Load()
        {
            return new SFMUponRequestAdditionalInfoForm(Document)
                       {
                           EmptyDocumentGetter = () => ManagerBuilder.DocumentManager.Create()
                       };
        }
    }
}
