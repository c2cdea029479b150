/*
 * Callback signature that takes no arguments and returns an int.
 */
namespace GARRONO.Client.Delegates
{
	public delegate int MessageNumberGetter();
}
