/*
 * Three list kinds numbered 0 to 2, with Natural as the default.
 */
namespace DALDATIX.DataManager.Common.Enums
{
    public enum PitaDirectoryListType
    {
        Natural=0,
        Individual=1,
        Legal=2
    }
}
