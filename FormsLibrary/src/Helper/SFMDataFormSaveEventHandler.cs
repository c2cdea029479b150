/*
 * Handler of ISFMDataForm.SaveOrganizationRequest; it shares SaveSfmOrganisationEventArgs with
 * SaveSfmOrganisationEventHandler.
 */
namespace FormsLibrary.Helper
{
    public delegate void SFMDataFormSaveEventHandler(object sender, SaveSfmOrganisationEventArgs args);
}
