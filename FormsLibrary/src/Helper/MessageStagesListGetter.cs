/*
 * Takes an int message type ID and returns an IMessageStageItem list.
 */
using System.Collections.Generic;
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace FormsLibrary.Helper
{
    public delegate List<IMessageStageItem> MessageStagesListGetter(int MessageTypeID);
}
