/*
 * Base report with a long Id, a Name and a Content string, extended by IOfmReport.
 */
namespace DALDATIX.DataManager.Common.Interfaces.Objects
{
    public interface IReport
    {

        long Id { get; set; }
        string Name { get; set; }
        string Content { get; set; }

    }
}
