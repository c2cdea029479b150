/*
 * Maps each core resource to its file name and namespace through the ResourcePath attribute; the
 * enum is internal to this assembly.
 */
namespace DALDATIX.Core.Resources
{
	enum CoreResourcesIndex
	{
		[ResourcePath("SqlQueries.xml", "DALDATIX.Core.Resources")]
		SqlQueries,

		[ResourcePath("update_data.sh", "DALDATIX.Core.Resources")]
		UpdateDataBash,

		[ResourcePath("update_data.bat", "DALDATIX.Core.Resources")]
		UpdateDataBat,
	}
}
