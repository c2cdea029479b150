/*
 * Same shape as SFMDataFormSaveEventHandler, but a distinct delegate type.
 */
namespace FormsLibrary.Helper
{
    public delegate void SaveSfmOrganisationEventHandler(object sender, SaveSfmOrganisationEventArgs args);
}
