/*
 * Declares an event handler signature whose arguments are UsersFormEditUserEventArgs instead of
 * plain EventArgs.
 */
namespace AdminARM.Events
{
  public delegate void UsersFormSelectedUserEventHandler(object sender, UsersFormEditUserEventArgs args);
}
