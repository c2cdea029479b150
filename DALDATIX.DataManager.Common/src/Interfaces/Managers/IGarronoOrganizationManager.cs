/*
 * Organization lookups that extend IOrganizationManagerBase. GetContact, GetAllShort and Load each
 * take a server name, login and password, so every call names its own connection. GetAllFiltered
 * and LoadCompareOrganisation take no connection details. GetAllShort matches a partly filled
 * IOrganizationShotInfo, and Load expands one such short record into a full IOrganizationInfo.
 */
using System.Collections.Generic;
using DALDATIX.DataManager.Common.Interfaces.Objects;
using DALDATIX.DataManager.Common.Enums;

namespace DALDATIX.DataManager.Common.Interfaces.Managers
{
    public interface IGarronoOrganizationManager:IOrganizationManagerBase
    {
        IOrganizationInfo CreateOrganization();
        IContactInfo CreateContact();
        IContactInfo GetContact(
            string serverGARRONONameToConnect, 
            string garronoUserLogin, 
            string garronoUserPassword, 
            IContactInfo organizationInfo
        );
        List<IOrganizationShotInfo> GetAllShort(
            string serverGARRONONameToConnect,
            string garronoUserLogin,
            string garronoUserPassword,
            IOrganizationShotInfo findeData
        );
        IOrganizationInfo Load(
            string serverGARRONONameToConnect,
            string garronoUserLogin,
            string garronoUserPassword,
            IOrganizationShotInfo shotInfo
        );

        /// <summary>
        /// Filters on one OrganizationsParam field, with the value always passed as a string, even
        /// for dates or numbers.
        /// </summary>
        List<IOrganizationShotInfo> GetAllFiltered(OrganizationsParam param, string paramValue);

        List<IOrganizationShotInfo> LoadCompareOrganisation(ISlkShort slk);
    }
}
