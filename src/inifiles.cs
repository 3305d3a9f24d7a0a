using System;
using System.IO;
using System.Text;

namespace VELLAVO.Class
{
    /// <summary>
    /// Reads values from an ini file as UTF-8 text. Section and key names are compared without
    /// case and trimmed; a missing file, section or key gives the default.
    /// </summary>
    public class inifiles
    {
        private string filename;

        public inifiles(string filename)
        {
            this.filename = filename;
        }

        public string IniReadValue(string section, string key, string def)
        {
            if (string.IsNullOrEmpty(filename) || !File.Exists(filename))
            {
                return def;
            }
            string current = null;
            foreach (string raw in File.ReadAllLines(filename, Encoding.UTF8))
            {
                string line = raw.Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    current = line.Substring(1, line.Length - 2).Trim();
                    continue;
                }
                int pos = line.IndexOf('=');
                if (pos > 0 && string.Equals(current, section.Trim(), StringComparison.OrdinalIgnoreCase)
                    && string.Equals(line.Substring(0, pos).Trim(), key.Trim(), StringComparison.OrdinalIgnoreCase))
                {
                    return line.Substring(pos + 1).Trim();
                }
            }
            return def;
        }
    }
}
