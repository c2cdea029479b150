/*
 * Handler signature taking the sender and a UsersFormEditUserEventArgs instance.
 */
namespace FormsLibrary.Helper
{
   public delegate void UsersFormSelectedUserEventHandler(object sender, UsersFormEditUserEventArgs args);
}
