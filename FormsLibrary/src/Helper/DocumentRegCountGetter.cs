/*
 * Takes a DocumentStatus and returns a nullable int; IDocumentsForm.DocumentRegCountGetter holds
 * one.
 */
using DALDATIX.DataManager.Common.Enums;

namespace FormsLibrary.Helper
{
    public delegate int? DocumentRegCountGetter(DocumentStatus documentStatus);
}
