/*
 * Derives file locations from the folder that holds this assembly. AppPath turns the assembly's
 * CodeBase URI into an unescaped local directory, and XmlPath appends the config file name to it.
 */
using System;
using System.IO;
using System.Reflection;

namespace DALDATIX.FormManager.Config
{
    internal static class FormManagerConfig
    {
        public static string AppPath
        {
            get
            {
                string codeBase = Assembly.GetExecutingAssembly().CodeBase;
                var uriBuilder = new UriBuilder(codeBase);
                string path = Uri.UnescapeDataString(uriBuilder.Path);

                return Path.GetDirectoryName(path);
            }
        }
        public static string XmlPath
        {
            get
            {
                return AppPath + @"\FormManagerConfig.xml";
            }
        }
    }
}
