/*
 * Both public methods reread the file from disk on every call and share nothing but the path, so
 * nothing is cached between calls. ReadValue walks the lines once, tracking the latest section
 * header, and returns the first key in the wanted section. WriteValue loads all lines, then either
 * replaces the first matching line in place or inserts a new one, and writes the whole file back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace DALDATIX.FileWorker
{
    /// <summary>
    /// "key=value" lines under "[section]" headers of an ini file. Section and key names compare
    /// without case; a missing file, section or key reads as an empty string, and writing creates
    /// whatever is missing.
    /// </summary>
    public class IniFile
    {
        private readonly string _path;

        public IniFile(string path)
        {
            _path = path;
        }

        public string ReadValue(string section, string key)
        {
            // Stays null until the first header, and Same rejects null, so keys above every header
            // never match.
            string current = null;
            foreach (var line in ReadLines().Select(l => l.Trim()))
            {
                if (IsSection(line))
                    current = SectionOf(line);
                else if (Same(current, section) && Same(KeyOf(line), key))
                    return line.Substring(line.IndexOf('=') + 1).Trim();
            }
            return string.Empty;
        }

        public void WriteValue(string section, string key, string value)
        {
            var lines = ReadLines();
            string current = null;
            // Index at which a new key line goes; -1 means the section was not found.
            int sectionEnd = -1;
            for (int i = 0; i < lines.Count; i++)
            {
                var line = lines[i].Trim();
                if (IsSection(line))
                {
                    current = SectionOf(line);
                    if (Same(current, section))
                        sectionEnd = i + 1;
                    continue;
                }
                if (!Same(current, section))
                    continue;
                if (Same(KeyOf(line), key))
                {
                    // The whole line is rebuilt from the arguments, so the old indentation,
                    // spacing and key casing are lost.
                    lines[i] = key + "=" + value;
                    File.WriteAllLines(_path, lines);
                    return;
                }
                // Blank lines do not advance the insert point: for "[A]", "x=1", "", "[B]" a new
                // key in A goes at index 2, before the blank line.
                if (line.Length > 0)
                    sectionEnd = i + 1;
            }
            if (sectionEnd < 0)
            {
                lines.Add("[" + section + "]");
                sectionEnd = lines.Count;
            }
            lines.Insert(sectionEnd, key + "=" + value);
            File.WriteAllLines(_path, lines);
        }

        private List<string> ReadLines()
        {
            return File.Exists(_path) ? File.ReadAllLines(_path).ToList() : new List<string>();
        }

        private static bool IsSection(string line)
        {
            return line.StartsWith("[") && line.EndsWith("]");
        }

        private static string SectionOf(string line)
        {
            return line.Substring(1, line.Length - 2).Trim();
        }

        private static string KeyOf(string line)
        {
            var index = line.IndexOf('=');
            // A line with no '=' or one starting with '=' has no key and never matches.
            return index > 0 ? line.Substring(0, index).Trim() : null;
        }

        private static bool Same(string name, string expected)
        {
            return name != null && string.Equals(name, expected, StringComparison.OrdinalIgnoreCase);
        }
    }
}
