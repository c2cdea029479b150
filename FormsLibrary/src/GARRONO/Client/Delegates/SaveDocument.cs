/*
 * Callback signature that receives an IKFMDocumentInfo and returns nothing.
 */
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace GARRONO.Client.Delegates
{
	public delegate void SaveDocument(IKFMDocumentInfo docInfo);
}
