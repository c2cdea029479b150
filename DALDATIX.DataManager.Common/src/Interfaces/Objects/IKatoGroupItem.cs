/*
 * Child entry linking a nullable ChildID to a ParentID. It has two name variants, ChildNameRU and
 * ChildNameKK, plus a location type, a Sato string, a status, the parent position and a Path.
 */
namespace DALDATIX.DataManager.Common.Interfaces.Objects
{
    public interface IKatoGroupItem
    {
        int? ChildID { get; set; }
        int? ParentID { get; set; }
        string ChildNameRU { get; set; }
        string ChildNameKK { get; set; }
        string TypeLocation { get; set; }
        string Sato { get; set; }
        int? Status { get; set; }
        int? ParentPosition { get; set; }
        string Path { get; set; }
    }
}
