/*
 * Base class for validation rules, each bound to one field of one document type and version.
 * Subclasses supply Verify and Apply. The base class offers error-message templating, which
 * replaces placeholders with field, value and context text. It also offers NeedPerform, which
 * gates a rule on its enabled flag and the current module.
 */
using System;
using System.Collections.Generic;
using DALDATIX.Core.Common;
using System.Text.RegularExpressions;
using DALDATIX.Core.Common.BL.Models;
using DALDATIX.Core.DAL;
using DALDATIX.Core.Common.DAL;

namespace DALDATIX.Core.BL.SLC
{
    public abstract class Rule
    {
        public long ID { get; set; }
        public MessageType DocumentType { get; set; }
        public Guid DocumentVersion { get; set; }
        public DocumentField DocumentField { get; set; }
        public bool IsEnabled { get; set; }
        public bool IsApplicableForARMKFM { get; set; }
        public bool IsApplicableForWebSFM { get; set; }
        public bool IsApplicableForARMSFM { get; set; }
        public string Description { get; set; }
        public abstract RuleType Type { get; }



        public abstract void Verify(IDocumentSLCAdaptor doc, ISLCErrorListener errorListener);

        public abstract void Apply(IDocumentSLCAdaptor doc, IEditableDocument editableDocument);


        /// <summary>
        /// Values are built lazily, so a context lookup runs only when its placeholder appears. A
        /// field without a context yields null for both context placeholders. Any language other
        /// than Russian takes the Kz names.
        /// </summary>
        protected virtual string ProcessError(string error, IDocumentSLCAdaptor doc, DocumentFieldValue processContext, Language language)
        {
            Dictionary<string, Func<string>> replacement = new Dictionary<string, Func<string>>
            {
                {"{DocumentField.Name}", () => language == Language.Russian ? DocumentField.Name : DocumentField.NameKz},
                {"{DocumentField.Value}", () => processContext.Value},
                {"{Context.Name}", () => DocumentField.Context == null ? null : (language == Language.Russian ? DocumentField.Context.Name : DocumentField.Context.NameKz)},
                {"{Context.Value}", () => DocumentField.Context == null ? null : doc.GetContextValue(processContext, DocumentField.Context)},
            };

            error = ErrorTemplateBinding(error, replacement);

            return error;
        }

        protected static string ErrorTemplateBinding(string error, Dictionary<string, Func<string>> replacement)
        {
            // Each key is used as a case-insensitive regular expression pattern. A non-null result
            // from the key's first match is cached and reused for later matches of the same key.
            foreach (var kv in replacement)
            {
                string valueCached = null;

                error = Regex.Replace(error, kv.Key, match => valueCached ?? (valueCached=kv.Value.Invoke()), RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
            }

            return error;
        }

        /// <summary>
        /// A rule runs only when it is enabled and allowed for the current GARRONO or SFM module.
        /// </summary>
        protected bool NeedPerform()
        {
            if (!this.IsEnabled)
                return false;

            var env = CoreServiceLocator.Instance.Get<EnvironmentService>();

            // Modules other than GARRONO and SFM pass this check. IsApplicableForWebSFM is not
            // consulted here.
            if (env.CurrentModule == Models.Module.GARRONO && !this.IsApplicableForARMKFM ||
                   env.CurrentModule == Models.Module.SFM && !this.IsApplicableForARMSFM)
                return false;

            return true;
        }    
    }
}
