/*
 * Supplies the folder containing the executing assembly, plus a fixed relative folder name and
 * file name for last-update information.
 */
using System;
using System.IO;
using System.Reflection;

namespace DALDATIX.Updater.Helper
{
    internal static class PathHelper
    {
		/// <summary>
		/// Возвращает текущюю директорию.
		/// </summary>
		public static string CurentPath
		{
			get
            {
                // CodeBase is a file URI, so it is parsed and percent-decoded (for example %20
                // becomes a space) before the directory part is taken.
                string codeBase = Assembly.GetExecutingAssembly().CodeBase;
                var uri = new UriBuilder(codeBase);
                string path = Uri.UnescapeDataString(uri.Path);
                return Path.GetDirectoryName(path);
            }
		}

        public static string ModuleInfoUpdate
        {
            get { return @"LastUpdateInfo\"; }
        }

        public static string ModuleInfoUpdateFileName
        {
            get { return @"LastUpdateInfo.xml"; }
        }

    }
}
