/*
 * Handler taking the sender and plain EventArgs, so it carries no extra data.
 */
using System;

namespace FormsLibrary.Helper
{
   public delegate void UsersFormButtonClickEventHandler(object sender, EventArgs args);
}
