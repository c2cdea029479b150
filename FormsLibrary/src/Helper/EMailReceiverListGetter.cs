/*
 * Takes a concrete MailReceiver and an int emailYesNo argument, and returns an IMailReceiver list.
 */
using System.Collections.Generic;
using DALDATIX.DataManager.Common.Interfaces.Objects;
using DALDATIX.DataManager.DataObjects;

namespace FormsLibrary.Helper
{
   public delegate List<IMailReceiver> EMailReceiverListGetter(MailReceiver findeData, int emailYesNo); 
}
