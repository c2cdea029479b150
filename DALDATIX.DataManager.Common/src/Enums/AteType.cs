/*
 * Enum of location levels numbered 0 to 7, with Undefined at 0 and Country last at 7.
 */
namespace DALDATIX.DataManager.Common.Enums
{
    public enum AteType
    {
        Undefined = 0,
        Area = 1,
        District = 2,
        City = 3,
        Street = 4,
        House = 5,
        Office = 6,
        Country = 7


    }
}
