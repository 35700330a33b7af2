/*
 * Describes one portal level, built either from a server level entry or, for profiles, from a bare
 * level number that is available and has no rewards or mob ids. Background, mob images, food price
 * and mob power are looked up by level number in both cases. IsAvailable combines the stored flag
 * with the session portal's battle phase, while IsOpened returns the stored flag alone. Mob and
 * boss settings lists are built on first access and then cached.
 */
using Sh.Data.Mobs;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.Utils.Log;
using System.Collections.Generic;
using PortalLevelEntry = Sh.ServerInteraction.PortalResponse.Types.PortalLevelEntry;

namespace Sh.Portal
{
	public class PortalLevel
	{
		private readonly int _level;
		private bool _isAvailable;

		private readonly string _backgroundSpriteName;
		private readonly IList<string> _mobSpriteNames;
		private List<string> _mobSprites;

		private readonly IList<int> _mobIdsList;
		private List<IMobSettings> _mobs;
		private List<IMobSettings> _bosses;

		private PortalLevel(PortalLevelEntry data)
		{
			_level = data.Level;
			IsAvailable = data.IsAvailable;
			IsCompleted = data.IsCompleted;
			// The second argument is true while the level is not yet completed.
			DefaultRewards = DataHelper.Portal.GetLevelRewards(_level, !data.IsCompleted);
			CompletedCount = data.CompletedCount;

			_backgroundSpriteName = DataHelper.Portal.GetLevelBackgroundImage(_level);
			_mobSpriteNames = DataHelper.Portal.GetLevelRequiredMobImages(_level);
			_mobIdsList = data.MobIdsList;

			Price = new ResourcesCollection(ResourceType.FOOD, DataHelper.Portal.GetLevelFoodPrice(_level));

			MobsPower = DataHelper.Portal.GetLevelMobsPower(_level);
		}

		private PortalLevel(int level)
		{
			_level = level;
			IsAvailable = true;
			DefaultRewards = new List<Reward>();
			CompletedCount = 0;

			_backgroundSpriteName = DataHelper.Portal.GetLevelBackgroundImage(_level);
			_mobSpriteNames = DataHelper.Portal.GetLevelRequiredMobImages(_level);
			_mobIdsList = new List<int>();

			Price = new ResourcesCollection(ResourceType.FOOD, DataHelper.Portal.GetLevelFoodPrice(_level));

			MobsPower = DataHelper.Portal.GetLevelMobsPower(_level);
		}

		public int Level { get { return _level; } }

		public string LevelNameLocalized
		{
			get
			{
				return Localization.Get("LID.Portal.Slot.Level", _level);
			}
		}

		/// <summary>
		/// Also requires battles to be running in the session portal, so the value can change over
		/// time without new server data.
		/// </summary>
		public bool IsAvailable
		{
			get
			{
				return _isAvailable && Main.Instance.Session.TravelMap.Portal.IsBattlesAvailable();
			}
			private set
			{
				_isAvailable = value;
			}
		}

		public bool IsCompleted { get; private set; }

		/// <summary>
		/// The server flag alone, independent of the battle phase.
		/// </summary>
		public bool IsOpened
		{
			get { return _isAvailable; }
		}

		public int CompletedCount { get; private set; }

		private IList<Reward> DefaultRewards { get; set; }

		/// <summary>
		/// Returns a new empty list when no festival rewards exist for this level.
		/// </summary>
		public IList<Reward> AdditionalRewards
		{
			get
			{
				var additionalPortalRewards = Festivals.FestivalsAdditionalResources.AdditionalPortalRewards;
				if (additionalPortalRewards != null && additionalPortalRewards.ContainsKey(_level))
				{
					return additionalPortalRewards[_level];
				}
				return new List<Reward>();
			}
		}

		public IList<Reward> Rewards { get { return DefaultRewards; } }

		public bool IsLastWave { get; set; }

		public string BackgroundSprite { get { return _backgroundSpriteName; } }

		public IEnumerable<string> RequiredMobSprites
		{
			get
			{
				return _mobSpriteNames;
			}
		}

		public ResourcesCollection Price { get; private set; }

		/// <summary>
		/// Built once from the server's mob ids and cached; later reads return the same list.
		/// </summary>
		public List<IMobSettings> MobsList { get { return _mobs ?? (_mobs = CreateMobsList()); } }

		private List<IMobSettings> CreateMobsList()
		{
			List<IMobSettings> mobs = new List<IMobSettings>();
			foreach (int mobId in _mobIdsList)
			{
				mobs.Add(DataHelper.GetMobSettings(mobId));
			}
			return mobs;
		}

		/// <summary>
		/// Boss ids come from portal settings for this level, not from the server entry.
		/// </summary>
		public List<IMobSettings> BossesList { get { return _bosses ?? (_bosses = CreateBossesList()); } }

		private List<IMobSettings> CreateBossesList()
		{
			List<IMobSettings> bosses = new List<IMobSettings>();
			foreach (int bossId in DataHelper.Portal.GetLevelWavesBosses(_level))
			{
				bosses.Add(DataHelper.GetMobSettings(bossId));
			}
			return bosses;
		}

		public int MobsPower { get; private set; }

		public string GameObjectName
		{
			get
			{
				return string.Format("PortalLevel{0}", Level);
			}
		}

		public static PortalLevel CreateForPortal(PortalLevelEntry data)
		{
			return new PortalLevel(data);
		}

		public static PortalLevel CreateForProfile(int level)
		{
			return new PortalLevel(level);
		}

		/// <summary>
		/// Compares level numbers only.
		/// </summary>
		public bool IsSame(PortalLevel another)
		{
			return another != null && another._level == _level;
		}
	}
}
