/*
 * Declares the callback a registration form calls to fetch a document's HTML content.
 */
using System;


using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace DALDATIX.RegistrationFormWorker.Delegate
{
    internal delegate IDocument RegistrationFormHtmlContentGetter(IDocumentInfo documentInfo);
}
