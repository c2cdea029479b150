/*
 * Status codes 2 to 4, so the default value 0 matches no member.
 */
namespace DALDATIX.DataManager.Common.Enums
{
    public enum PitaDirectoryOrgStatus
    {
        Participial=2,
        Involve=3,
        PermanentOrTemporary=4
    }
}
