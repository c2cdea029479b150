/*
 * Returns the log entries for one document, given its IDocumentInfo.
 */
using System.Collections.Generic;
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace DALDATIX.DataManager.Common.Interfaces.Managers
{
    public  interface IMessageLoggerManager
    {
        List<IMessageLog> Get(IDocumentInfo info);

    }
}
