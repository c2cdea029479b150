/*
 * Delegate types for form callbacks: a fill-complete handler returning bool, and getters for the
 * requests tied to a document, for organizations and for an organization's contacts.
 */
using System.Collections.Generic;
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace DALDATIX.FormWorkerInterfaces.Helper
{
    public delegate bool FormFillCompleteEventHandler(object sender, FormFillCompleteEventHandlerArgs e);

    public delegate List<IDocumentInfo> RequestListByDocumentGetter(IDocument document);

    public delegate List<IOrganizationInfo> VELVAZOOrganizationGetter();

    public delegate List<IContactInfo> VELVAZOUsersGetter(IOrganizationInfo info);
}
