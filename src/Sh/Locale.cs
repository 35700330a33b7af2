/*
 * Holds one language's names, its code, its sort order and its string table. InitStrings loads the
 * table from text with one string per line, and TryGet returns a string by its line index, filling
 * $1, $2 and so on with arguments. The file path and the server version are both derived from
 * Name.
 */
using UnityEngine;

namespace Sh
{
    public class Locale
    {
        private string[] _strings;
        private readonly string _file;

        public Locale(string name, string nativeName, string code, int order)
        {
            Name = name;
            NativeName = nativeName;
            Code = code;
            Order = order;
            // The path is built from Name, not Code: the name "English" gives
            // localization/localization_English.lid.
            _file = "localization/localization_" + Name + ".lid";
        }

        public string Name { get; private set; }
        public string NativeName { get; private set; }
        public string Code { get; private set; }
        public int Order { get; private set; }

        /// <summary>
        /// The locale's flag among the flag sprites, named by the locale's code.
        /// </summary>
        public string Icon
        {
            get { return Code; }
        }

        public bool IsDataLoaded
        {
            get { return _strings != null; }
        }

        public void InitStrings(string data)
        {
            // A line's index becomes its string id, and literal backslash-n pairs become real
            // newlines.
            _strings = data.Split('\n');
            for (int i = 0; i < _strings.Length; i++)
                _strings[i] = _strings[i].Replace("\\n", "\n");
        }

        public void UnloadData()
        {
            _strings = null;
        }

        private static string Format(string str, params object[] args)
        {
            string result = str;
            // Placeholders start at 1, so args[0] fills $1: "$1 of $2" with 3 and 5 gives "3 of
            // 5".
            for (int i = 0; i < args.Length; i++)
                result = result.Replace("$" + (i + 1), args[i].ToString());
            return result;
        }

        public string TryGet(int id, params object[] args)
        {
            // Valid ids run from 0 to the line count minus 1; any other id throws.
            if (id < 0 || id > _strings.Length - 1)
                throw new System.IndexOutOfRangeException("Index " + id + " is out of range");

            // With no arguments the raw string is returned, so any $n in it is left unchanged.
            return args.Length == 0 ? _strings[id] : Format(_strings[id], args);
        }

        public string GetFile()
        {
            return _file;
        }

        public long GetVersion()
        {
            return Main.Instance.ResourcesManager.GetServerVersion(_file);
        }
    }
}
