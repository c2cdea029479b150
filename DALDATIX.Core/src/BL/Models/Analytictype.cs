/*
 * Data holder for an analytic type: a numeric ID, a Name and a NameKZ.
 */
namespace DALDATIX.Core.BL.Models
{
	public class Analytictype
	{
		public long ID { get; set; }
		public string Name { get; set; }
		public string NameKZ { get; set; }
	}
}
