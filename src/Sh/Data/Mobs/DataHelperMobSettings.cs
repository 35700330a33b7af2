/*
 * Gives mob settings by id by wrapping plain mob, summon and template messages from one data
 * reader into IMobSettings objects, which are cached in a dictionary. A single lookup fills the
 * cache one id at a time through TryLoadMob. GetMobs first runs Preload, which rebuilds the whole
 * cache. SetDataReader passes the same reader to all four sources and marks the full list as not
 * loaded, so the next GetMobs rebuilds it. Summoned-mob settings stay separate and are returned as
 * raw messages.
 */
using System.Collections.Generic;
using System.Linq;
using BattleEmulation;
using Sh.Settings;

namespace Sh.Data.Mobs
{
    public class DataHelperMobSettings
    {
        private readonly IMessagesDictionary<MobSettings> _mobs;
		private readonly IMessagesDictionary<MobSettings> _summons;
		private readonly IMessagesDictionary<SummonedMobSettings> _summonedMobs;
		private readonly IMessageWrapper<ParametrizedMobs> _parametrizedMobs;

		/// <summary>
		/// Set by Preload once the cache holds entries from all three sources, and reset by
		/// SetDataReader and Clear.
		/// </summary>
		private bool _mobSettingsListLoaded;
		private readonly Dictionary<int, IMobSettings> _lazyMobsDictionry;
		/// <summary>
		/// Holds the wrappers built from the plain mob source only, in source order; GetMobs(true)
		/// returns this list itself.
		/// </summary>
		private readonly List<IMobSettings> _onlyOldMobs;

		public DataHelperMobSettings()
		{
			_onlyOldMobs = new List<IMobSettings>();
			_lazyMobsDictionry = new Dictionary<int, IMobSettings>();
			_mobs = MessagesReaderFactory.CreateForRepeatedWithId(MobSettings.DefaultInstance, 162u);
			_parametrizedMobs = MessagesReaderFactory.CreateForMessage(ParametrizedMobs.DefaultInstance, 1066u);
			_summons = MessagesReaderFactory.CreateForRepeatedWithId(MobSettings.DefaultInstance, 882u);
			_summonedMobs = MessagesReaderFactory.CreateForRepeatedWithId(SummonedMobSettings.DefaultInstance, 682u);
		}

		public void SetDataReader(LazyCodedInputStreamReader reader)
		{
			_mobs.SetDataReader(reader);
			_summons.SetDataReader(reader);
			_summonedMobs.SetDataReader(reader);
			_parametrizedMobs.SetDataReader(reader);
			_mobSettingsListLoaded = false;
		}

		public void Clear()
		{
			_lazyMobsDictionry.Clear();
			_onlyOldMobs.Clear();
			_mobs.Clear();
			_parametrizedMobs.Clear();
			_summons.Clear();
			_summonedMobs.Clear();
			_mobSettingsListLoaded = false;
		}

		private void Preload()
		{
			if (_mobSettingsListLoaded)
			{
				return;
			}

			// Sources are gathered in a fixed order: plain mobs, then summons, then templates. The
			// duplicate check below keeps the first entry, so an id found in both the mobs and the
			// templates resolves to the mob.
			var realSettings = new List<IMobSettings>();
			_onlyOldMobs.Clear();
			_onlyOldMobs.AddRange(_mobs.GetValues().Select(CreateDefault));
			realSettings.AddRange(_onlyOldMobs);
			realSettings.AddRange(_summons.GetValues().Select(CreateDefault));
			realSettings.AddRange(_parametrizedMobs.GetMessage().TemplatesList.Select(CreateTemplate));

			// Rebuilding from scratch drops entries that single lookups added earlier and replaces
			// them with new wrappers.
			_lazyMobsDictionry.Clear();
			foreach (var mobSettings in realSettings)
			{

				if (_lazyMobsDictionry.ContainsKey(mobSettings.GetId()))
				{
					PortableLog.Error("DataHelperMobSettings.Preload duplicate mob id: " + mobSettings.GetId());
					continue;
				}

				_lazyMobsDictionry[mobSettings.GetId()] = mobSettings;
			}

			_mobSettingsListLoaded = true;
		}

		private static IMobSettings CreateDefault(MobSettings settings)
		{
			return new MobSettingsDefault(settings);
		}

		private static IMobSettings CreateTemplate(MobTemplate template)
		{
			return new MobSettingsTemplate(template);
		}

		public IMobSettings GetMobSettings(int id)
		{
			IMobSettings result;

			// On a cache miss, TryLoadMob may add the id and the cache is checked again; the
			// result is null when no source has the id.
			if (_lazyMobsDictionry.TryGetValue(id, out result))
			{
				return result;
			}

			TryLoadMob(id);

			return _lazyMobsDictionry.TryGetValue(id, out result)
				? result
				: null;
		}

		private void TryLoadMob(int id)
		{
			MobSettings mobSettings;

			// Uses the same lookup order as Preload, so a single lookup and a full preload agree
			// on which source wins for a shared id.
			if (_mobs.TryGetValue(id, out mobSettings))
			{
				_lazyMobsDictionry[id] = CreateDefault(mobSettings);
				return;
			}

			if (_summons.TryGetValue(id, out mobSettings))
			{
				_lazyMobsDictionry[id] = CreateDefault(mobSettings);
				return;
			}

			// Templates have no id index, so they are found by a linear scan of the template list.
			var template = _parametrizedMobs.GetMessage().TemplatesList
				.FirstOrDefault(mobTemplate => mobTemplate.Id == id);

			if (template != null)
			{
				_lazyMobsDictionry[id] = CreateTemplate(template);
			}
		}


		public IList<IMobSettings> GetMobs(bool onlyOldMobs)
		{
			Preload();

			// True returns the internal list; false returns a new list of every cached wrapper, in
			// dictionary order.
			return onlyOldMobs
				? _onlyOldMobs
				: _lazyMobsDictionry.Values.ToList();
		}

		public SummonedMobSettings GetSummonedMob(int id)
		{
			SummonedMobSettings result;

			// On a miss, both log entries are written and whatever TryGetValue left in result is
			// still returned.
			if (! _summonedMobs.TryGetValue(id, out result))
			{
				PortableLog.Warning("Datahelper.GetSummonedMobSettings no mob with id " + id);

				PortableLog.Error("Datahelper.GetSummonedMobSettings no mob");
			}

			return result;
		}
	}

	/// <summary>
	/// Settings with id -1 and neutral values: not a boss, empty strings, no power and an unknown
	/// battle class.
	/// </summary>
	public class EmptyMobSettings : IMobSettings
	{
		private static IMobSettings _instance;

		private EmptyMobSettings()
		{
		}

		public static IMobSettings Instance
		{
			// Created on first access and reused after that.
			get { return _instance ?? (_instance = new EmptyMobSettings()); }
		}

		#region Implementation of IMobSettings

		public int GetId()
		{
			return -1;
		}


		public bool IsBoss()
		{
			return false;
		}

		public string GetDescription()
		{
			return string.Empty;
		}

		public string GetIconName()
		{
			return string.Empty;
		}

		public bool HasPowerForLevel(int zeroBasedLevel)
		{
			return false;
		}

		public int GetPowerAtLevel(int zeroBasedLevel)
		{
			return 0;
		}

		public BattleClassType GetBattleClassType()
		{
			return BattleClassType.UNKNOWN_BATTLE_CLASS_TYPE;
		}

		#endregion
	}
}
