/*
 * Fills the second-format registration-request view model from its message body. Init, overriding
 * the base version, sets Area, District, City and the request's identity document by resolving
 * body elements against directories. GetValue finds an element and takes its numeric code from the
 * Code attribute or its text, and the directory number from the AT attribute. It then returns the
 * matching directory entry's name or a not-found message.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using System.Xml.XPath;
using DALDATIX.Core.BL.DD.Constant;
using DALDATIX.Core.Common.BL.Models;
using DALDATIX.Core.Common.DAL;
using DALDATIX.Core.PL.Utils;

namespace DALDATIX.Core.PL.ViewModels
{
    public class RegistrationRequestViewModel_v2 : RegistrationRequestViewModel_v1
    {
        public RegistrationRequestViewModel_v2(RegistrationRequest registrationRequest,
                                             IRegistrationRequestService registrationRequestService,
                                             IMembershipService membershipService,
                                             IDirectoryService directoryService,
                                             IRegistrationRequestViewModelEventHandler registrationRequestViewModelEventHandler)
            : base(registrationRequest, registrationRequestService, membershipService, directoryService, registrationRequestViewModelEventHandler)
        {
        }


        /// <summary>
        /// The identity document gets id 0 and the resolved DocumentIdentity value as its second
        /// argument. It replaces whatever document the request held before.
        /// </summary>
        protected override void Init()
        {
            this.Area = this.GetValue("Area");
            this.District = this.GetValue("District");
            this.City = this.GetValue("City");
            _registrationRequest.Document = new IdentityDocument(0, this.GetValue("DocumentIdentity"), null, null, null, null);
        }
        
        /// <summary>
        /// Returns null when the element is absent or has no usable directory reference: AT is
        /// missing, or either number does not parse as long. Returns an empty string on any
        /// exception.
        /// </summary>
        private string GetValue(string elementName)
        {
            try
            {
                string result = null;
                
                var element = GetNodeXml(base.MessageBody, elementName);
                XAttribute codeAttribute = null;
                XAttribute atAttribute = null;
                if (element != null)
                {
                    try
                    {
                        codeAttribute = element.Attribute("Code");
                        atAttribute = element.Attribute("AT");
                    }
                    catch
                    {
                        return string.Empty;
                    }

                    long directoryCode;
                    long analyticCode;
                    // The Code attribute wins over the element text. For example, <Area Code="5"
                    // AT="12">x</Area> gives analytic code 5 in directory 12.
                    if (atAttribute != null &&
                        long.TryParse(codeAttribute != null ? codeAttribute.Value : element.Value, out analyticCode) &&
                        long.TryParse(atAttribute.Value, out directoryCode))
                    {
                        var directoriesValues = _directoryService.GetDirectoriesValues(new[] { directoryCode });

                        if (directoriesValues.ContainsKey(directoryCode))
                        {
                            // SingleOrDefault throws if two entries share the analytic code; the
                            // outer catch turns that into an empty string.
                            var directoryValue = directoriesValues[directoryCode]
                                                                          .SingleOrDefault(val => val.AnalyticCode == analyticCode);
                            if (directoryValue != null)
                                result = directoryValue.Name;
                        }

                        // An unknown directory or analytic code yields text like "5 - <localized
                        // not-found text> 12" instead of null.
                        if (string.IsNullOrEmpty(result))
                            result = string.Format("{0} - {1} {2}", analyticCode, DALDATIX.Core.PL.Utils.LocExtension.ResolveLocalizedValue<CoreServiceLocator>("DirectoryValue.NotFound", null), directoryCode);
                    }
                }
                return result;
            }
            catch
            {
                return string.Empty;
            }
        }
    }
}
