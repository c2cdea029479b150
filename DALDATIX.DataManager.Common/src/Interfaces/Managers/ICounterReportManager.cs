/*
 * Counter-report operations: list report document types for a role, filter existing reports with
 * problems returned as text, request a report for a date range that returns a long, and read a
 * nullable last date. IDocumentManager inherits all four.
 */
using System.Collections.Generic;
using System;
using DALDATIX.DataManager.Common.Enums;
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace DALDATIX.DataManager.Common.Interfaces.Managers
{
    public interface ICounterReportManager
    {
        List<IDocumentTypeInfo> GetCounterReportDocumentTypes(ModuleRole role);

        List<IDocumentInfo> GetFilterCounterReport(IFilterOptions filterOptions, out string errors);

        long RequestCounterReport(DateTime dateBegin, DateTime dateEnd);

        DateTime? RequestCounterLastDate();
    }
}
