using System;
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace DALDATIX.DataManager.Common.Aggregates.DocumentTemplateAggregate
{
    /// <summary>
    /// Шаблон документа, выбранный в списке шаблонов.
    /// </summary>
    public class DocumentTemplateEventArgs : EventArgs
    {
        public DocumentTemplateEventArgs(IDocumentTemplateItem template)
        {
            Template = template;
        }

        public IDocumentTemplateItem Template { get; private set; }
    }
}
