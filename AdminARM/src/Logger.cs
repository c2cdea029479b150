/*
 * Holds one static log4net logger, shared through Instance, that is named after this class.
 */
using System.Reflection;
using log4net;

namespace AdminARM
{
	public class Logger
	{
		/// <summary>
		/// The declaring type of the current method is Logger, so log4net names the logger after
		/// it.
		/// </summary>
		private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

		public static ILog Instance
		{
			get { return log; }
		}
	}
}
