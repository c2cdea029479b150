using System;
using System.Collections.Generic;
using DALDATIX.Core.DAL.EF;

namespace DALDATIX.Core.SFMAdminARM.DAL.EF
{
    public class SfmObjectContextUtility : ObjectContextUtility
    {
        /// <summary>
        /// Strips the "DALDATIX.Core.SFMAdminARM." prefix from this namespace, giving "DAL.EF."; a
        /// namespace not starting with that prefix throws at type load.
        /// </summary>
        private static readonly string ModelNamespacePath = string.Format("{0}.",
                                                  typeof(SfmObjectContextUtility).Namespace.
                                                  Substring("DALDATIX.Core.SFMAdminARM.".Length));
        private static readonly Dictionary<Type, string> EFModelsNames = new Dictionary<Type, string>()
        {
             {
                  typeof(SfmRegistrationRequestContext),
                  "SfmRegistrationRequestModel"
             }
        };
        /// <summary>
        /// Mapped context types resolve to "DAL.EF.SfmRegistrationRequestModel"; any other type
        /// falls back to the base path.
        /// </summary>
        protected override string GetEFModelPath(Type t)
        {
            if (EFModelsNames.ContainsKey(t))
            {
                return ModelNamespacePath + EFModelsNames[t];
            }
            return base.GetEFModelPath(t);
        }
    }
}
