using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace TorroLor.Common.Config
{
    /// <summary>
    /// INI file of [Section] and key=value lines. The whole file is read once; every write saves it
    /// at once.
    /// </summary>
    public class ConfigIni : IConfig
    {
        private readonly string _path;
        /// <summary>
        /// Section and key names are case-insensitive, so "general"/"number" finds [General]
        /// Number.
        /// </summary>
        private readonly Dictionary<string, Dictionary<string, string>> _sections =
            new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);

        public ConfigIni(string path)
        {
            _path = path;
            // A missing file starts empty. The first write creates it.
            if (!File.Exists(path))
            {
                return;
            }

            // Lines before the first section header, and lines without "=", are ignored.
            Dictionary<string, string> section = null;
            foreach (var rawLine in File.ReadAllLines(path))
            {
                // The trim lets indented lines and spaces around "=" still be read.
                var line = rawLine.Trim();
                // Only the first "=" splits the line, so "Text=x = y" gives the value "x = y".
                // separator > 0 rejects an empty key.
                var separator = line.IndexOf('=');
                // The header test comes first, so "[a=b]" is read as a section, not a key.
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    section = GetSection(line.Substring(1, line.Length - 2).Trim());
                }
                else if (section != null && separator > 0)
                {
                    // A key given twice keeps its last value.
                    section[line.Substring(0, separator).Trim()] = line.Substring(separator + 1).Trim();
                }
            }
        }

        private Dictionary<string, string> GetSection(string section)
        {
            if (!_sections.TryGetValue(section, out var keys))
            {
                keys = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                _sections.Add(section, keys);
            }

            return keys;
        }

        /// <summary>
        /// A null value removes the key.
        /// </summary>
        public void WriteString(string section, string key, string value)
        {
            if (value == null)
            {
                GetSection(section).Remove(key);
            }
            else
            {
                GetSection(section)[key] = value;
            }

            // Every write rewrites the whole file, so a sequence of writes saves once per call.
            Save();
        }

        public void WriteInt(string section, string key, int value)
        {
            WriteString(section, key, value.ToString(CultureInfo.InvariantCulture));
        }

        public void WriteBool(string section, string key, bool value)
        {
            // bool.ToString gives "True" or "False", which bool.TryParse reads back.
            WriteString(section, key, value.ToString());
        }

        public string ReadString(string section, string key, string defaultValue = "")
        {
            if (_sections.TryGetValue(section, out var keys) && keys.TryGetValue(key, out var value))
            {
                return value;
            }

            return defaultValue;
        }

        public int ReadInt(string section, string key, int defaultValue = 0)
        {
            // The null default makes a missing key fail to parse, so the caller's default is
            // returned.
            return int.TryParse(ReadString(section, key, null), NumberStyles.Integer, CultureInfo.InvariantCulture, out var value) ? value : defaultValue;
        }

        public bool ReadBool(string section, string key, bool defaultValue = false)
        {
            return bool.TryParse(ReadString(section, key, null), out var value) ? value : defaultValue;
        }

        private void Save()
        {
            var text = new StringBuilder();
            // The file is rebuilt from the dictionaries, so comments and ignored lines read
            // earlier are not written back.
            foreach (var section in _sections)
            {
                text.AppendLine("[" + section.Key + "]");
                foreach (var pair in section.Value)
                {
                    text.AppendLine(pair.Key + "=" + pair.Value);
                }

                text.AppendLine();
            }

            File.WriteAllText(_path, text.ToString());
        }
    }
}
