/*
 * Event-handler signature taking the sender and an OrganisationFounderFormEventArgs instance.
 */
namespace FormsLibrary.Helper
{
    public delegate void OrganisationFounderFormEventHandler(object sender, OrganisationFounderFormEventArgs args);
}
