/*
 * Contract for checking XML documents: validator parameters fetched per version, a boolean check
 * that reports reason and explanation text through out strings, and form-control items per message
 * version.
 */
using System.Collections.Generic;
using System.Xml;
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace DALDATIX.DataManager.Common.Interfaces.Managers
{
    public interface IValidateManager
    {
        List<IXmlValidatorParams> GetParams(string version);

        bool IsValidateDBXmlDocument(XmlDocument document, out string reason, out string SLKExplanation);

        /// <summary>
        /// The velvazoCode argument is nullable.
        /// </summary>
        List<IFormControl> ControlValidationItems(string messageVersion, int? velvazoCode, string subSystem);
    }
}
