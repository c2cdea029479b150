/*
 * Callback signature that maps a bin string to an IKFMDocumentInfo result.
 */
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace GARRONO.Client.Delegates
{
	public delegate IKFMDocumentInfo SearchDocument(string bin);
}
