/*
 * Adds archive and lookup operations to ISFMDocumentManager, so one instance serves both roles.
 * GetArchiveReport takes an int id, and GetByBIN takes a string.
 */
using System.Xml.Linq;
using DALDATIX.DataManager.Common.Interfaces.Objects;
using System.Collections.Generic;
using DALDATIX.DataManager.Common.Enums;

namespace DALDATIX.DataManager.Common.Interfaces.Managers
{
    public interface IKFMDocumentManager : ISFMDocumentManager
    {
        IKFMDocumentInfo CreateGARRONO();

        void SendToArchive(XDocument xDoc);
        List<IKFMPaperArchive> GetArchives();
        string GetArchiveReport(int id);
        IKFMDocumentInfo GetByBIN(string bin);   
    }
}
