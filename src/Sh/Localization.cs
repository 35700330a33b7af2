using System.Collections.Generic;
using Sh.Utils.Log;

namespace Sh
{
    /// <summary>
    /// Localized strings. A lid's line in the lids file is its id, and the same line of the
    /// current locale's file holds the text; "$1", "$2", ... in the text take the arguments.
    /// Until initialized, and for unknown lids, the lid itself is returned.
    /// </summary>
    public static class Localization
    {
        private const string NextLocaleKey = "Localization.NextLocale";

        private static readonly Dictionary<string, int> Ids = new Dictionary<string, int>();
        private static List<Locale> _locales = new List<Locale>();

        public static bool IsInitialized { get; private set; }

        public static Locale CurrentLocale { get; private set; }

        public static IEnumerable<Locale> Locales
        {
            get { return _locales; }
        }

        /// <summary>
        /// The locale code chosen for the next start, or null.
        /// </summary>
        public static string NextLocaleCode
        {
            get { return SharedData.Common.LoadString(NextLocaleKey, null); }
        }

        public static void Init(List<Locale> locales, Locale currentLocale, string lids)
        {
            _locales = locales;
            CurrentLocale = currentLocale;
            Ids.Clear();
            string[] lines = lids.Split('\n');
            for (int i = 0; i < lines.Length; i++)
            {
                string lid = lines[i].Trim();
                if (lid.Length > 0 && !Ids.ContainsKey(lid))
                {
                    Ids.Add(lid, i);
                }
            }
            IsInitialized = true;
        }

        public static void SetNextLocale(Locale locale)
        {
            SharedData.Common.SaveString(NextLocaleKey, locale.Code);
        }

        public static bool HasLocalization(string lid)
        {
            return lid != null && Ids.ContainsKey(lid);
        }

        public static string Get(string lid, params object[] args)
        {
            string text;
            if (TryGet(lid, args, out text))
            {
                return text;
            }
            if (IsInitialized)
            {
                Logger.Warning("Localization.Get: no text for " + lid);
            }
            return lid;
        }

        public static string SilentGet(string lid, params object[] args)
        {
            string text;
            return TryGet(lid, args, out text) ? text : lid;
        }

        /// <summary>
        /// A text that depends on a number of days: the lid with ".{days}" appended where that
        /// exists, else the lid with the days as its argument.
        /// </summary>
        public static string GetDurationDependent(string lid, int days)
        {
            string exact = lid + "." + days;
            return HasLocalization(exact) ? Get(exact, days) : Get(lid, days);
        }

        private static bool TryGet(string lid, object[] args, out string text)
        {
            int id;
            if (!IsInitialized || lid == null || CurrentLocale == null || !CurrentLocale.IsDataLoaded
                || !Ids.TryGetValue(lid, out id))
            {
                text = null;
                return false;
            }
            try
            {
                text = CurrentLocale.TryGet(id, args);
                return true;
            }
            catch (System.IndexOutOfRangeException)
            {
                text = null;
                return false;
            }
        }
    }
}
