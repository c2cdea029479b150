/*
 * Handler with plain EventArgs; IDocumentsForm uses it for both ReceiveDocuments and
 * RequestCounterReport.
 */
using System;

namespace FormsLibrary.Helper
{
    public delegate void DocumentsFormReceiveDocumentsEventHandler(object sender, EventArgs args);
}
