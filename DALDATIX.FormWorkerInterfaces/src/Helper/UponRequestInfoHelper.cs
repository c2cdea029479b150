/*
 * Delegate types that supply an IDocument, either with no input or from a document header.
 */
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace DALDATIX.FormWorkerInterfaces.Helper
{
    public delegate IDocument UponRequestAdditionalInfoFormRequestDocumentGetter();
    public delegate IDocument UponRequestAdditionalInfoFormWithOutCryptoDocumentGetter(IDocumentInfo header);
}
