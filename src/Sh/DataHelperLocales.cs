/*
 * Holds the locale list read from the reader passed to SetDataReader and answers lookups by id.
 * Instead of returning null, it falls back to a default locale.
 */
using System.Collections.Generic;
using System.Linq;
using Sh.Settings;
using Sh.Utils.Log;

namespace Sh
{
	/// <summary>
	/// Сервисный класс для получения доступа к данным локалей.
	/// </summary>
	public class DataHelperLocales : IDataHelperElement
	{
		private readonly IMessagesCollection<Settings.Locale> _locales;

		public DataHelperLocales()
		{
			_locales = MessagesReaderFactory.CreateForRepeated(Settings.Locale.DefaultInstance, 554u);
		}

		public void SetDataReader(LazyCodedInputStreamReader reader)
		{
			_locales.SetDataReader(reader);
		}

		public void Clear()
		{
			_locales.Clear();
		}

		public bool HasLocale(int localeId)
		{
			return _locales.GetCollection().Any(locale => locale.Id == localeId);
		}

		public Settings.Locale GetLocale(int localeId)
		{
			var locale = _locales.GetCollection().FirstOrDefault(e => e.Id == localeId);
			// An unknown id is logged and replaced by the default, so callers get a locale rather
			// than null.
			if (locale == null)
			{
				Logger.Error("GetLocale no locale with id " + localeId);
				return GetDefault();
			}
			return locale;
		}

		public Settings.Locale GetDefault()
		{
			// The first locale in the list serves as the default. With an empty list, the message
			// type's default instance is returned.
			return _locales.GetCollection().Count > 0
				? _locales.GetCollection()[0]
				: Settings.Locale.DefaultInstance;
		}

		public IList<Settings.Locale> GetAll()
		{
			return _locales.GetCollection();
		}
	}
}
