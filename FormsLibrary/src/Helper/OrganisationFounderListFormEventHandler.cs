/*
 * Event-handler signature taking the sender and an OrganisationFounderListFormEventArgs instance.
 */
namespace FormsLibrary.Helper
{
    public delegate void OrganisationFounderListFormEventHandler(object sender, OrganisationFounderListFormEventArgs args);
}
