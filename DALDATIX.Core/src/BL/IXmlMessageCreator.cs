/*
 * Declares a contract for building an XML message and naming the file it is saved under.
 */
namespace DALDATIX.Core.BL
{
	public interface IXmlMessageCreator
	{
		System.Xml.Linq.XDocument Create();

		string GetFileName();
	}
}
