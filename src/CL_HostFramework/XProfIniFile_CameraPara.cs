/*
 * A minimal INI reader and writer. Each call rereads the whole file, and FindKey locates the key's
 * line and the end of its section. ReadInt parses the line or falls back to the default. WriteInt
 * replaces the line, inserts it at the section's end or appends a new section, then rewrites the
 * whole file. lock(this) serialises calls within this process only.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace CL_CCDBasicDataType
{
    /// <summary>The camera settings file CameraPara.ini in the program's folder, read and written as [section] key=value lines.</summary>
    public class XProfIniFile_CameraPara
    {
        public static readonly XProfIniFile_CameraPara Instance = new XProfIniFile_CameraPara();
        private readonly string m_FileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CameraPara.ini");

        public int ReadInt(string section, string key, int defaultValue)
        {
            lock (this)
            {
                List<string> lines = ReadLines();
                int sectionEnd;
                int index = FindKey(lines, section, key, out sectionEnd);
                int value;
                // The value is the trimmed text after the first '=', so "Exp = 5000" gives 5000,
                // while "Exp=abc", a missing key or a missing file gives defaultValue.
                if (index >= 0 && int.TryParse(lines[index].Substring(lines[index].IndexOf('=') + 1).Trim(), out value))
                {
                    return value;
                }
                return defaultValue;
            }
        }

        public void WriteInt(string section, string key, int value)
        {
            lock (this)
            {
                List<string> lines = ReadLines();
                int sectionEnd;
                int index = FindKey(lines, section, key, out sectionEnd);
                // The key is written as passed and with no spaces, so a replaced line loses its
                // original spacing and key case.
                string line = key + "=" + value;
                if (index >= 0)
                {
                    lines[index] = line;
                }
                else if (sectionEnd >= 0)
                {
                    // Inserts after the section's last non-blank line. For example, with
                    // ["[Note]", "AXIS=0", "", "[Cam]"] and a new key, sectionEnd is 2, so the new
                    // line lands before the blank line.
                    lines.Insert(sectionEnd, line);
                }
                else
                {
                    // A section that is not found is added at the end of the file.
                    lines.Add("[" + section + "]");
                    lines.Add(line);
                }
                File.WriteAllLines(m_FileName, lines);
            }
        }

        private List<string> ReadLines()
        {
            // A missing file reads as empty, and WriteInt then creates it.
            return File.Exists(m_FileName) ? new List<string>(File.ReadAllLines(m_FileName)) : new List<string>();
        }

        // The index of the key's line in the section, or -1; sectionEnd is the index after the section's last entry, or -1 with no such section.
        private static int FindKey(List<string> lines, string section, string key, out int sectionEnd)
        {
            sectionEnd = -1;
            bool inSection = false;
            for (int i = 0; i < lines.Count; i++)
            {
                string line = lines[i].Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    // Section names match case-insensitively after trimming. A repeated header
                    // switches back in, so a later duplicate section is searched too and
                    // sectionEnd follows it.
                    inSection = string.Equals(line.Substring(1, line.Length - 2).Trim(), section, StringComparison.OrdinalIgnoreCase);
                    if (inSection)
                    {
                        // An empty section ends right after its header, so an insert goes directly
                        // below it.
                        sectionEnd = i + 1;
                    }
                }
                else if (inSection && line.Length > 0)
                {
                    // Any non-blank line extends the section, even one without '=', such as a
                    // comment.
                    sectionEnd = i + 1;
                    int equal = line.IndexOf('=');
                    // equal > 0 skips lines starting with '='. Keys match case-insensitively, and
                    // the first match wins.
                    if (equal > 0 && string.Equals(line.Substring(0, equal).Trim(), key, StringComparison.OrdinalIgnoreCase))
                    {
                        return i;
                    }
                }
            }
            return -1;
        }
    }
}
