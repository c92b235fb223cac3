/*
 * Reads and rewrites one INI file, loading every line from disk on each call, so nothing is cached
 * and changes made between two calls are seen. ReadString scans the lines and switches the current
 * section at each bracketed header, and ReadInt builds on it. WriteString finds the section and
 * key with the same IsSection and IsKey tests, edits the line list in memory and writes the whole
 * file back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace RendaVik
{
    /// <summary>
    /// An INI file of [section] and key=value lines, as the Windows profile functions keep them:
    /// names match without regard to case, a missing file, section or key reads as the default,
    /// and a write creates the file and its folder and keeps every other entry.
    /// </summary>
    public class CGTIniFile
    {
        private string _strFileName;

        public CGTIniFile(string strFileName)
        {
            _strFileName = strFileName;
        }

        private List<string> ReadLines()
        {
            if (!File.Exists(_strFileName))
            {
                return new List<string>();
            }
            return new List<string>(File.ReadAllLines(_strFileName, Encoding.UTF8));
        }

        private static bool IsSection(string line, string section)
        {
            string s = line.Trim();
            // Brackets and surrounding spaces are stripped before comparing, so "[ Main ]" matches
            // "main".
            return s.StartsWith("[") && s.EndsWith("]") && string.Equals(s.Substring(1, s.Length - 2).Trim(), section, StringComparison.OrdinalIgnoreCase);
        }

        private static bool IsKey(string line, string key)
        {
            int index = line.IndexOf('=');
            // index > 0 rejects lines without '=' and lines that start with it, so "=x" never
            // names a key.
            return index > 0 && string.Equals(line.Substring(0, index).Trim(), key, StringComparison.OrdinalIgnoreCase);
        }

        public string ReadString(string section, string key, string strDefault)
        {
            bool bInSection = false;
            foreach (string line in ReadLines())
            {
                // Any line beginning with '[' resets the flag, so keys stop matching at the next
                // header. Keys above the first header are never read.
                if (line.Trim().StartsWith("["))
                {
                    bInSection = IsSection(line, section);
                }
                else if (bInSection && IsKey(line, key))
                {
                    // Only the first '=' splits, so "path=a=b" gives "a=b". When a key repeats,
                    // the first matching line wins.
                    return line.Substring(line.IndexOf('=') + 1).Trim();
                }
            }
            return strDefault;
        }

        public int ReadInt(string section, string key, int iDefault)
        {
            int iValue = 0;
            string strValue = ReadString(section, key, null);
            // null serves as the not-found marker, so a key that is present with an empty value
            // still goes on to TryParse.
            if (strValue == null)
            {
                return iDefault;
            }
            // A present but non-numeric value leaves 0 from TryParse, not iDefault.
            int.TryParse(strValue, out iValue);
            return iValue;
        }

        public int WriteString(string section, string key, string value)
        {
            List<string> lines = ReadLines();
            // Only the first header with this name receives writes, which matches ReadString
            // finding that section's keys first.
            int iSection = lines.FindIndex(l => IsSection(l, section));
            if (iSection < 0)
            {
                lines.Add("[" + section + "]");
                lines.Add(key + "=" + value);
            }
            else
            {
                // The section runs until the next header or the end of the list.
                int iEnd = lines.FindIndex(iSection + 1, l => l.Trim().StartsWith("["));
                iEnd = iEnd < 0 ? lines.Count : iEnd;
                int iKey = lines.FindIndex(iSection + 1, iEnd - iSection - 1, l => IsKey(l, key));
                if (iKey < 0)
                {
                    // New keys go just before the next header, after any blank lines. For example,
                    // ["[a]","x=1","","[b]"] with y=2 written into a becomes
                    // ["[a]","x=1","","y=2","[b]"].
                    lines.Insert(iEnd, key + "=" + value);
                }
                else
                {
                    lines[iKey] = key + "=" + value;
                }
            }

            string strFolder = Path.GetDirectoryName(_strFileName);
            if (!string.IsNullOrEmpty(strFolder))
            {
                Directory.CreateDirectory(strFolder);
            }
            // I/O errors are not caught and reach the caller, so the 0 below is returned only
            // after a completed write.
            File.WriteAllLines(_strFileName, lines, Encoding.UTF8);
            return 0;
        }

        public int WriteInt(string section, string key, int value)
        {
            return WriteString(section, key, value.ToString());
        }
    }
}
