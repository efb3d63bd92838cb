using System;
using System.IO;

namespace ArmaMySQL
{
    public class IniFile
    {
        private string path;

        public IniFile(string path)
        {
            this.path = path;
        }

        /// <summary>
        /// Returns the value of key in section (given with its brackets, such as "[CONFIG]"),
        /// or null when the file has no such key there.
        /// </summary>
        public string getKey(string section, string key)
        {
            string current = "";
            foreach (string line in File.ReadAllLines(path))
            {
                string l = line.Trim();
                if (l.StartsWith("["))
                {
                    current = l;
                }
                else if (current == section && l.Contains("=") && l.Substring(0, l.IndexOf('=')).Trim() == key)
                {
                    return l.Substring(l.IndexOf('=') + 1).Trim();
                }
            }
            return null;
        }
    }
}
