/*
 * Declares an event handler signature that takes a sender and plain EventArgs.
 */
using System;

namespace AdminARM.Events
{
  public delegate void UsersFormButtonClickEventHandler(object sender, EventArgs args);
}
