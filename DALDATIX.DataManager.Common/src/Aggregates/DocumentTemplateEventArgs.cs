using System;

namespace DALDATIX.DataManager.Common.Aggregates.DocumentTemplateAggregate
{
    /// <summary>
    /// Событие списка шаблонов документов
    /// </summary>
    public class DocumentTemplateEventArgs : EventArgs
    {
    }
}
