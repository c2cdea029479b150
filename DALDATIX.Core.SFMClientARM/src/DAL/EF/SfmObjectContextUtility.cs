/*
 * Maps the two listed context types to model paths under this namespace, and sends any other type
 * to the base class lookup.
 */
using System;
using System.Collections.Generic;
using DALDATIX.Core.DAL.EF;
using DALDATIX.Core.SFMClientARM.DAL.EF.FM1;

namespace DALDATIX.Core.SFMClientARM.DAL.EF
{
    public class SfmObjectContextUtility : ObjectContextUtility
    {
        /// <summary>
        /// Strips the leading assembly prefix from the namespace, giving "DAL.EF.", so
        /// FM1MessagesContext resolves to "DAL.EF.FM1.FM1MessagesModel".
        /// </summary>
        private static readonly string ModelNamespacePath = string.Format("{0}.", typeof(SfmObjectContextUtility).Namespace.Substring("DALDATIX.Core.SFMClientARM.".Length));

        private static readonly Dictionary<Type, string> EFModelsNames = new Dictionary<Type, string>
        {
            {typeof (SfmRegistrationRequestContext),  "SfmRegistrationRequestModel"},
            {typeof(FM1MessagesContext),"FM1.FM1MessagesModel"}
        };

        protected override string GetEFModelPath(Type t)
        {
            // Types not in the dictionary fall through to the base path rule.
            if (EFModelsNames.ContainsKey(t))
                return ModelNamespacePath + EFModelsNames[t];
            return base.GetEFModelPath(t);
        }
    }
}
