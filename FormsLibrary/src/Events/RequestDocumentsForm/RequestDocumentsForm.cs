/*
 * Delegate signatures for add and edit handlers, each with its own event args, and for fetching
 * requested documents as an IDocumentInfo sequence.
 */
using System.Collections.Generic;
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace FormsLibrary.Events.RequestDocumentsForm
{
    public delegate void AddRequestDocumentsFormEventHandler(object sender, RequestDocumentsFormEventArgs e);

    public delegate void EditRequestDocumentsFormEventHandler(object sender, EditRequestDocumentsFormEventArgs e);

    public delegate IEnumerable<IDocumentInfo> GetRequestDocumentsEventHandler();
}
