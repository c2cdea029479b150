/*
 * Removes every character the platform rejects in file names from a given name.
 */
using System;
using System.IO;
using System.Linq;

namespace DALDATIX.Extensions
{
    public static class PathUtils
    {
        public static string CleanFileName(string fileName)
        {
            var invalidFileNameChars = Path.GetInvalidFileNameChars();
            // Each invalid char becomes a one-character string and is removed in turn; on Windows
            // "a:b?.txt" becomes "ab.txt". A null name throws.
            return invalidFileNameChars
                .Select(invalidChar => new String(invalidChar, 1))
                .Aggregate(fileName, (current, invalidCharString) => current.Replace(invalidCharString, String.Empty));
        }
    }
}
