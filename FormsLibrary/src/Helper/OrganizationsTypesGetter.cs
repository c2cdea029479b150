/*
 * Parameterless callback returning an IStaticDirectoryItem list;
 * IDocumentsForm.OrganizationsTypesGetter holds one.
 */
using System.Collections.Generic;
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace FormsLibrary.Helper
{
	public delegate List<IStaticDirectoryItem> OrganizationsTypesGetter();
}
