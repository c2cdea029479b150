/*
 * Contract for a postal address that holds numeric codes and text names for area, district and
 * city, plus street-level fields and a Reset operation.
 */
namespace DALDATIX.Core.Common.BL.Interfaces
{
    public interface IAddress
    {
        long AreaCode { get; set; }
        long DistrictCode { get; set; }
        long CityCode { get; set; }
        string Area { get; set; }
        string District { get; set; }
        string City { get; set; }
        string Street { get; set; }
        string House { get; set; }
        string Office { get; set; }
        string Postcode { get; set; }
        void Reset();
    }
}
