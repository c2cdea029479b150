/*
 * Compares two four-part dotted version strings by number, part by part, and returns true when
 * appVersion is strictly newer or when version has more than four parts. Equal strings return
 * false before anything is parsed.
 */
using System;

namespace DALDATIX.Common.Helper
{
    internal static class ModuleVersionComparer
    {
        internal static bool IsNeedReplaceRegistry(string version, string appVersion)
        {
            if (appVersion.Equals(version))
                return false;

            string[] versionNumbers = version.Split(new[] {"."}, StringSplitOptions.None);
            string[] appVersionNumbers = appVersion.Split(new[] {"."}, StringSplitOptions.None);

            // appVersion must have exactly four parts, otherwise this throws with a fixed message.
            if (appVersionNumbers.Length != 4)
                throw new Exception("Не правильно установлена верси модуля обратитесь к разработчикам");

            if (versionNumbers.Length > 4)
                return true;

            var appMajorVersion = Int32.Parse(appVersionNumbers[0]);
            var majorVersion = Int32.Parse(versionNumbers[0]);
            var appMinorVersion = Int32.Parse(appVersionNumbers[1]);
            var minorVersion = Int32.Parse(versionNumbers[1]);
            var appBuild = Int32.Parse(appVersionNumbers[2]);
            var build = Int32.Parse(versionNumbers[2]);
            var appRevision = Int32.Parse(appVersionNumbers[3]);
            var revision = Int32.Parse(versionNumbers[3]);

            return ((appMajorVersion > majorVersion) ||
                    (appMajorVersion == majorVersion && appMinorVersion > minorVersion) ||
                    (appMajorVersion == majorVersion && appMinorVersion == minorVersion && appBuild > build) ||
                    (appMajorVersion == majorVersion && appMinorVersion == minorVersion && appBuild == build && appRevision > revision));
        }
    }
}
