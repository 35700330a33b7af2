/*
 * Loads three files in strict order: the languages list, the lids file and the chosen locale's
 * texts. Each step waits on its request frame by frame, and any failure stops the coroutine. Every
 * path calls onFinished exactly once, with null only after Localization.Init has run. A languages
 * list that cannot be parsed or holds no entries is passed back to the loader as broken before the
 * error is reported.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Sh.ResourceLoading.Requests;
using SimpleJSON;
using Logger = Sh.Utils.Log.Logger;

namespace Sh.LocalizationInitializers
{
    /// <summary>
    /// Fills Localization from a data loader: the languages list (a JSON array of objects with
    /// name, nativeName, code and order), the lids file, and the texts file of the chosen locale.
    /// The locale is the one chosen for the next start, else the system language, else English,
    /// else the first by order.
    /// </summary>
    public class LocalizationInitializer
    {
        public interface IDataLoader
        {
            IResourcesRequest<string> CreateLanguagesRequest();

            IResourcesRequest<string> CreateLidsRequest();

            IResourcesRequest<string> CreateLocalizationRequest(string fileName);

            void MarkLanguagesAsBroken(string languagesDataAsString);
        }

        private const string DefaultLocaleCode = "en";

        private readonly IDataLoader _loader;

        public LocalizationInitializer(IDataLoader loader)
        {
            _loader = loader;
        }

        /// <summary>
        /// A coroutine; onFinished gets null on success, else the error.
        /// </summary>
        public IEnumerator Initialize(Action<string> onFinished)
        {
            // Each request is created only after the one before has succeeded, so a failure stops
            // the later downloads.
            var languagesRequest = _loader.CreateLanguagesRequest();
            while (!languagesRequest.IsFinished())
            {
                yield return null;
            }
            if (!languagesRequest.Succeeded())
            {
                onFinished("languages not loaded: " + languagesRequest.GetResultState());
                yield break;
            }
            List<Locale> locales;
            string languages = languagesRequest.GetResult();
            try
            {
                locales = ParseLocales(languages);
            }
            catch (Exception exception)
            {
                _loader.MarkLanguagesAsBroken(languages);
                onFinished("languages broken: " + exception.Message);
                yield break;
            }
            // An empty list is rejected here because ChooseLocale falls back to locales[0] and
            // would fail on an empty list.
            if (locales.Count == 0)
            {
                _loader.MarkLanguagesAsBroken(languages);
                onFinished("no languages");
                yield break;
            }

            var lidsRequest = _loader.CreateLidsRequest();
            while (!lidsRequest.IsFinished())
            {
                yield return null;
            }
            if (!lidsRequest.Succeeded())
            {
                onFinished("lids not loaded: " + lidsRequest.GetResultState());
                yield break;
            }

            Locale locale = ChooseLocale(locales);
            var textsRequest = _loader.CreateLocalizationRequest(locale.GetFile());
            while (!textsRequest.IsFinished())
            {
                yield return null;
            }
            if (!textsRequest.Succeeded())
            {
                onFinished("texts of " + locale.Code + " not loaded: " + textsRequest.GetResultState());
                yield break;
            }
            // The locale's strings are filled before Localization.Init receives the locale.
            locale.InitStrings(textsRequest.GetResult());
            Localization.Init(locales, locale, lidsRequest.GetResult());
            Logger.Log("LocalizationInitializer: locale " + locale.Code);
            onFinished(null);
        }

        private static List<Locale> ParseLocales(string languages)
        {
            var locales = new List<Locale>();
            foreach (JSONNode node in JSONNode.Parse(languages).AsArray)
            {
                locales.Add(new Locale(node["name"].Value, node["nativeName"].Value, node["code"].Value, node["order"].AsInt));
            }
            // Sorted ascending by order, so the final fallback in ChooseLocale is the locale with
            // the lowest order.
            return locales.OrderBy(locale => locale.Order).ToList();
        }

        private static Locale ChooseLocale(List<Locale> locales)
        {
            // Candidates are tried in this order. For example, with no next locale code set and a
            // system language of "DE", a list holding "de" and "en" gives "de", because the codes
            // match without regard to case.
            foreach (string code in new[] { Localization.NextLocaleCode, DeviceUtils.GetSystemLanguage(), DefaultLocaleCode })
            {
                // A null candidate, such as no next locale code being set, matches nothing and
                // moves on to the next one.
                Locale locale = locales.FirstOrDefault(l => code != null && string.Equals(l.Code, code, StringComparison.OrdinalIgnoreCase));
                if (locale != null)
                {
                    return locale;
                }
            }
            return locales[0];
        }
    }
}
