/*
 * Contract for getting an FM1Revision by its GUID, or the actual one.
 */
using System;
using DALDATIX.Core.Common.BL.Models;

namespace DALDATIX.Core.Common.DAL
{
    public interface IFM1DirectoryService
    {
        FM1Revision GetFM1RevisionByGuid(Guid revisionGuid);

        FM1Revision GetActualFM1Revision();
    }
}
