/*
 * Handler signature for template events carrying DocumentTemplateEventArgs, plus a parameterless
 * getter that returns a List of IDocumentTemplateItem.
 */
using System.Collections.Generic;
using DALDATIX.DataManager.Common.Aggregates.DocumentTemplateAggregate;
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace FormsLibrary.Helper
{
	public delegate void DocumentTemplatesListFormEventHandler(object sender, DocumentTemplateEventArgs args);
	
   public delegate List<IDocumentTemplateItem> DocumentTemplatesListGetter();
}
