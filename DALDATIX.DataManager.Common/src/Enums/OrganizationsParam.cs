/*
 * Organization fields usable as a filter key, passed with a string value to
 * IGarronoOrganizationManager.GetAllFiltered.
 */
namespace DALDATIX.DataManager.Common.Enums
{
    public enum OrganizationsParam
    {
       ID=0,       
       MainCode=1,
       TaxCode=2,
       OKPOCode=3,
       OKEDCode=4,
       RegistrationNumber=5,
       RegistrationDate=6,
       ShortName=7,
       VELVAZOCode=8

    }
}
