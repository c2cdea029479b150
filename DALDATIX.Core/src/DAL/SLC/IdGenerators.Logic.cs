/*
 * Declares the signature of a compiled logical condition evaluated against a document and a
 * context value.
 */
using DALDATIX.Core.BL.SLC;

namespace DALDATIX.Core.DAL.SLC
{
    /// <summary>
    /// The result is a nullable bool, so a condition can return true, false or null.
    /// </summary>
    public delegate bool? LogicalExpressionFunction(IDocumentSLCAdaptor doc, DocumentFieldValue context);
}
