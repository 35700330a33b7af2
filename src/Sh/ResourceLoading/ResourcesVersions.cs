using System;
using System.Collections.Generic;
using System.Globalization;

namespace Sh.ResourceLoading
{
    /// <summary>
    /// The resources manifest: which files the server holds, in which version and size. Its text
    /// form has the manifest version on the first line, then one line per file:
    /// "name version size", separated by spaces; empty lines are skipped.
    /// </summary>
    public class ResourcesVersions
    {
        private struct Entry
        {
            public long Version;
            public long Size;
        }

        private readonly Dictionary<string, Entry> _files = new Dictionary<string, Entry>();
        private string _lastVersion = string.Empty;

        public void LoadFromString(string text)
        {
            _files.Clear();
            string[] lines = text.Replace("\r", string.Empty).Split('\n');
            _lastVersion = lines.Length > 0 ? lines[0].Trim() : string.Empty;
            for (int i = 1; i < lines.Length; i++)
            {
                string line = lines[i].Trim();
                if (line.Length == 0)
                {
                    continue;
                }
                string[] parts = line.Split(' ');
                if (parts.Length != 3)
                {
                    throw new FormatException("ResourcesVersions: wrong line " + i + ": " + line);
                }
                _files[parts[0]] = new Entry
                {
                    Version = long.Parse(parts[1], CultureInfo.InvariantCulture),
                    Size = long.Parse(parts[2], CultureInfo.InvariantCulture)
                };
            }
        }

        public string GetLastVersion()
        {
            return _lastVersion;
        }

        public bool Contains(string name)
        {
            return _files.ContainsKey(name);
        }

        /// <summary>
        /// 0 for a file that is not in the manifest.
        /// </summary>
        public long Version(string name)
        {
            Entry entry;
            return _files.TryGetValue(name, out entry) ? entry.Version : 0;
        }

        public long Size(string name)
        {
            Entry entry;
            return _files.TryGetValue(name, out entry) ? entry.Size : 0;
        }

        /// <summary>
        /// Files directly or deeper under the folder, e.g. "assets/icons/Preload".
        /// </summary>
        public List<string> GetAllFilesInFolder(string folder)
        {
            string prefix = folder.EndsWith("/") ? folder : folder + "/";
            var result = new List<string>();
            foreach (string name in _files.Keys)
            {
                if (name.StartsWith(prefix, StringComparison.Ordinal))
                {
                    result.Add(name);
                }
            }
            result.Sort(StringComparer.Ordinal);
            return result;
        }
    }
}
