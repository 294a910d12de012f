/*
 * Reads one value from an INI-style file, scanning it from the top on every call and returning the
 * first matching key of the matching section.
 */
using System;
using System.IO;

namespace WindowsFormsApplication1
{
    public class IniFile
    {
        public string path;

        public IniFile(string INIPath)
        {
            path = INIPath;
        }

        //Managed reader of a plain [section] / key=value file, "" when the key is missing
        public string IniReadValue(string Section, string Key)
        {
            string current_section = "";
            foreach (string raw_line in File.ReadAllLines(path))
            {
                string line = raw_line.Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    // "[ Db ]" makes the current section "Db"; section and key names compare
                    // ignoring case.
                    current_section = line.Substring(1, line.Length - 2).Trim();
                }
                else if (line.Contains("=") && String.Equals(current_section, Section, StringComparison.OrdinalIgnoreCase))
                {
                    // Split at the first '=', so "connectionstring = a=b" gives key
                    // "connectionstring" and value "a=b".
                    int equal = line.IndexOf('=');
                    if (String.Equals(line.Substring(0, equal).Trim(), Key, StringComparison.OrdinalIgnoreCase))
                    {
                        return line.Substring(equal + 1).Trim();
                    }
                }
            }
            return "";
        }
    }
}
