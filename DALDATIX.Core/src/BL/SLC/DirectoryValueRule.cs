using System;
using System.Collections.Generic;
using DALDATIX.Core.Common;

namespace DALDATIX.Core.BL.SLC
{
    /// <summary>
    /// Правило проверки значения поля по справочнику и, если задано родительское поле, по
    /// подчинённости значению родителя
    /// </summary>
    public class DirectoryValueRule : Rule
    {
        /// <summary>
        /// Родительское поле (может отсутствовать)
        /// </summary>
        public DocumentField Parent { get; set; }

        public string DirectoryValueErrorTemplate { get; set; }

        public string DirectoryValueErrorTemplateKz { get; set; }

        public string ChildDirectoryValueErrorTemplate { get; set; }

        public string ChildDirectoryValueErrorTemplateKz { get; set; }

        public override RuleType Type
        {
            get { return RuleType.DirectoryValueRule; }
        }

        /// <summary>
        /// Empty values are left to RequirementRule; a value missing from the directory is
        /// reported first, and only a known value is checked against its parent.
        /// </summary>
        public override void Verify(IDocumentSLCAdaptor doc, ISLCErrorListener errorListener)
        {
            if (!NeedPerform())
                return;

            foreach (DocumentFieldValue value in doc.GetFieldValue(DocumentField))
            {
                if (string.IsNullOrEmpty(value.Value))
                    continue;
                if (!doc.CheckDirectoryValue(value))
                {
                    errorListener.SetError(value, ProcessError(DirectoryValueErrorTemplate, doc, value, Language.Russian),
                                           ProcessError(DirectoryValueErrorTemplateKz, doc, value, Language.Kazakh));
                }
                else if (Parent != null && !doc.CheckChildDirectoryValue(value, Parent))
                {
                    errorListener.SetError(value, ProcessError(ChildDirectoryValueErrorTemplate, doc, value, Language.Russian),
                                           ProcessError(ChildDirectoryValueErrorTemplateKz, doc, value, Language.Kazakh));
                }
            }
        }

        /// <summary>
        /// A directory check only reports; it never changes the document.
        /// </summary>
        public override void Apply(IDocumentSLCAdaptor doc, IEditableDocument editableDocument)
        {
        }

        protected override string ProcessError(string error, IDocumentSLCAdaptor doc, DocumentFieldValue processContext, Language language)
        {
            error = base.ProcessError(error, doc, processContext, language);

            var errorVariablesMap = new Dictionary<string, Func<string>>
            {
                {"{Parent.Name}", () => Parent == null ? null : (language == Language.Russian ? Parent.Name : Parent.NameKz)},
                {"{Parent.Value}", () => Parent == null ? null : doc.GetContextValue(processContext, Parent)},
            };
            return ErrorTemplateBinding(error, errorVariablesMap);
        }
    }
}
