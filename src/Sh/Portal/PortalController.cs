/*
 * Tracks the portal event for the player's own location. Server responses fill in levels, spells,
 * shop groups, resource limits and times, and the availability checks compare those times with
 * server time. The time-dependent scheduler calls UpdateGameTime, which raises the started,
 * battles-ended and ended events once each, and re-requests portal state after a cooldown while
 * battles run. Level-winner and rating-top requests queue their callbacks, and the response
 * handlers dequeue them first-in first-out, so responses must arrive in request order.
 * InitAfterOurLocationLoaded and OnDestroyOurLocation bracket the location's lifetime by
 * subscribing and unsubscribing the room and resource handlers.
 */
using System;
using System.Collections.Generic;
using Sh.Settings;
using Sh.UnityUI;
using Sh.UnityUI.GuiSystem;
using Sh.UnityUI.Portal;
using Sh.UnityUI.Dialogs;
using Sh.ServerInteraction;
using Sh.Rooms;
using Sh.Utils.Log;
using PortalLevelEntry = Sh.ServerInteraction.PortalResponse.Types.PortalLevelEntry;
using PortalSpell = Sh.ServerInteraction.PortalResponse.Types.PortalSpell;

namespace Sh.Portal
{
	public class PortalController : ITimeDependentBehaviour
	{
		/// <summary>
		/// Number of UpdateGameTime ticks with battles available before a state refresh is sent. It
		/// is compared with ==, so it triggers once per reset of _timeFromLastRequest in
		/// InitWithResponse.
		/// </summary>
		private static readonly int PortalRequestCooldown = 60;
		private const ResourceType PortalResourceType = ResourceType.SOUL;

		private readonly List<PortalLevel> _portalLevels = new List<PortalLevel>();
		/// <summary>
		/// Callbacks waiting for level-winner responses, matched to responses in FIFO order, as is
		/// the rating-top queue below.
		/// </summary>
		private readonly Queue<Action<PortalLevelWinContainer>> _waitingForResponseLevelWinners = new Queue<Action<PortalLevelWinContainer>>();
		private readonly Queue<Action<PortalRatingTopContainer>> _waitingForResponseRatingTop = new Queue<Action<PortalRatingTopContainer>>();
        /// <summary>
        /// Spell id to count; rebuilt from each server response and incremented locally by
        /// AddPortalSpell.
        /// </summary>
        private readonly Dictionary<int, int> _portalSpells = new Dictionary<int, int>();
        private readonly List<int> _availableShopGroupsList = new List<int>();

        /// <summary>
        /// True only between InitAfterOurLocationLoaded and OnDestroyOurLocation; without it the
        /// TryPerform methods and the OnStateChanged notification do nothing.
        /// </summary>
        private bool _init;
		private bool _fitsToThroneRoomGrade;
		private int _openTime;
		private int _stopBattleTime;
		private int _portalRating;
		private long _portalResourceRest;
		private long _portalResourceCapacity;
		private IList<CharacterWithClanInfo> _ratingTopWinners = new List<CharacterWithClanInfo>();

		/// <summary>
		/// One-shot flags, so each event fires at most once per location lifetime; only
		/// OnDestroyOurLocation clears them.
		/// </summary>
		private bool _eventStartedFlag;
		private bool _battlesPhaseEndedFlag;
		private bool _eventEndedFlag;

		public event Action OnInitFromServer;

		public event Action OnEventStarted;

		public event Action OnBattlesPhaseEnded;

		public event Action OnEventEnded;

		public event Action OnStateChanged;

		public Action<int> OnPortalResourcesChanged;

		public int ThroneGrade
		{
			get;
			private set;
		}

		private int _timeFromLastRequest;
		private float _soulModifier;

		/// <summary>
		/// Reads Game.Instance.Location, so it must run after the location exists. The grade check
		/// here uses &gt;=, while OnRoomConstructionComplete reacts only to the exact minimum
		/// grade.
		/// </summary>
		public void InitAfterOurLocationLoaded()
		{
			Game.Instance.Location.Rooms.OnRoomConstructionComplete += OnRoomConstructionComplete;
			_fitsToThroneRoomGrade = Game.Instance.Location.Rooms.GetThroneRoomGrade() >= DataHelper.Portal.GetMinRequiredThroneRoomGrade();
			Game.Instance.Location.LocationOwnerResources.OnResourceChanged += OnResourcesChanged;
			_init = true;
		}

		/// <summary>
		/// Unsubscribes from the same location objects used in InitAfterOurLocationLoaded, so it
		/// must run before the location is replaced. The soul modifier goes back to 1.0.
		/// </summary>
		public void OnDestroyOurLocation()
		{
			_init = false;
			_openTime = 0;
			_stopBattleTime = 0;
			_portalRating = 0;
			_portalResourceRest = 0;
			_portalResourceCapacity = 0;
			_portalLevels.Clear();
			_ratingTopWinners = new List<CharacterWithClanInfo>();
			_fitsToThroneRoomGrade = false;
			_eventStartedFlag = false;
			_battlesPhaseEndedFlag = false;
			_eventEndedFlag = false;
			_waitingForResponseLevelWinners.Clear();
			_waitingForResponseRatingTop.Clear();
			_availableShopGroupsList.Clear();
            _soulModifier = 1.0f;

            Game.Instance.Location.Rooms.OnRoomConstructionComplete -= OnRoomConstructionComplete;
			Game.Instance.Location.LocationOwnerResources.OnResourceChanged -= OnResourcesChanged;
		}

		public void InitWithResponse(PortalResponse response)
		{
			_openTime = response.OpenTime;
			_stopBattleTime = response.StopBattlesTime;
			// Remaining resource is limit minus progress, floored at zero. For example, limit 1000
			// and value 1200 give 0, which makes IsBattlesAvailable false.
			_portalResourceRest = Math.Max(response.Progress.Limit - response.Progress.Value, 0L);
			_portalResourceCapacity = response.Progress.Limit;
			_portalRating = response.Rating;

			_portalLevels.Clear();

			foreach (PortalLevelEntry proto in response.LevelsList)
			{
				PortalLevel level = PortalLevel.CreateForPortal(proto);
				_portalLevels.Add(level);
			}

			// Sorts levels ascending by number so the last element is the highest level, which
			// gets IsLastWave.
			_portalLevels.Sort((left, right) => Math.Sign(left.Level - right.Level));
			if (_portalLevels.Count > 0)
			{
				_portalLevels[_portalLevels.Count - 1].IsLastWave = true;
			}

			// Keeps the response's list object itself rather than building a new one.
			_ratingTopWinners = response.TopPlayersList;
            _portalSpells.Clear();
			foreach (PortalSpell spell in response.SpellsList)
			{
				_portalSpells[spell.SpellId] = spell.Count;
			}
            _availableShopGroupsList.Clear();
            _availableShopGroupsList.AddRange(response.AvailableShopGroupsList);
            _soulModifier = response.SoulModifier;

            // Restarts the cooldown counter, so the next automatic refresh comes
            // PortalRequestCooldown ticks after this response.
            _timeFromLastRequest = 0;

			// OnStateChanged fires only after InitAfterOurLocationLoaded, but OnInitFromServer
			// below fires in every case.
			if (this._init && OnStateChanged != null)
			{
				OnStateChanged();
			}

			ThroneGrade = response.ThroneGrade;
            PortalShop shop = ShopManager.GetShop<PortalShop>();
            // The portal shop's limited-goods counts are taken from the same response, so each
            // state refresh updates them too.
            shop.LimitedGoods.Init(response.ShopEntry.GlobalLimitedGoodCountsList, response.ShopEntry.PlayerLimitedGoodCountsList);

            if (this.OnInitFromServer != null)
            {
                OnInitFromServer();
            }
        }

		/// <summary>
		/// The callback is queued before the request is sent, so OnLevelWinnersResponse can hand
		/// the reply to the oldest waiting caller.
		/// </summary>
		public void GetLevelWinners(int level, Action<PortalLevelWinContainer> onResultAction)
		{
			_waitingForResponseLevelWinners.Enqueue(onResultAction);
			PortalCommands.SendGetPortalLevelWins(level);
		}

		public void OnLevelWinnersResponse(FirstPortalLevelWinsResponse response)
		{
			// A response with no waiting callback is logged and dropped.
			if (_waitingForResponseLevelWinners.Count == 0)
			{
				Logger.Warning("[PortalController.InitLevelWinners] something wrong!");
				return;
			}
			Action<PortalLevelWinContainer> onLevelWinnersReceived = _waitingForResponseLevelWinners.Dequeue();
			PortalLevelWinContainer levelWinnerContainer = new PortalLevelWinContainer(response.CharactersWithClansInfo, response.WinnersList);
			onLevelWinnersReceived(levelWinnerContainer);
		}

		public void GetTop(Action<PortalRatingTopContainer> onResult)
		{
			_waitingForResponseRatingTop.Enqueue(onResult);
			PortalCommands.SendGetRatingTop();
		}

		public void OnRatingTopResponse(PortalFarmersTopResponse response)
		{
			if (_waitingForResponseRatingTop.Count == 0)
			{
				Logger.Warning("[PortalController.OnTopResponse] something wrong!");
				return;
			}

			Action<PortalRatingTopContainer> onTopReceived = _waitingForResponseRatingTop.Dequeue();

			PortalRatingTopContainer topContainer = new PortalRatingTopContainer(response.CharactersWithClansInfo, response.EntriesList);
			onTopReceived(topContainer);
		}

		/// <summary>
		/// Only a throne room reaching exactly the minimum grade sets the flag and requests fresh
		/// portal state.
		/// </summary>
		private void OnRoomConstructionComplete(RoomBase room)
		{
			if (room.Room.Type != Settings.Room.Types.Type.THRONE)
			{
				return;
			}
			if (room.Room.Grade != DataHelper.Portal.GetMinRequiredThroneRoomGrade())
			{
				return;
			}
			this._fitsToThroneRoomGrade = true;
			PortalCommands.SendGetPortalState();
		}

		/// <summary>
		/// Close time is the stop-battles time plus the shop phase duration, e.g. 1000 + 300 =
		/// 1300. When the stop time is 0 or less, it uses now plus the shop phase, so the close
		/// time always lies ahead.
		/// </summary>
		private int GetPortalCloseTime()
		{
			return (this._stopBattleTime > 0) ? (this._stopBattleTime + DataHelper.Portal.GetShopPhaseDuration()) : (GameTime.ServerTime + DataHelper.Portal.GetShopPhaseDuration());
		}

		public bool IsAvailableByThroneRoom()
		{
			return _fitsToThroneRoomGrade;
		}

		/// <summary>
		/// _openTime 0 means no server data, and the event counts as closed. Otherwise server time
		/// must lie strictly between the open and close times.
		/// </summary>
		public bool IsAvailableByTime()
		{
			return _openTime != 0 && GameTime.ServerTime > _openTime && GameTime.ServerTime < GetPortalCloseTime();
		}

		public bool IsAvailable()
		{
			return IsAvailableByThroneRoom() && IsAvailableByTime();
		}

		/// <summary>
		/// Battles also need server time before the stop-battles time and some portal resource
		/// left.
		/// </summary>
		public bool IsBattlesAvailable()
		{
			return IsAvailable() && GameTime.ServerTime < _stopBattleTime && _portalResourceRest > 0;
		}

		public bool IsShopAvailable()
		{
			return IsAvailable();
		}

		public int GetLocationPortalResourceValue()
		{
			return Game.Instance.Location.LocationOwnerResources.Current[ResourceType.SOUL];
		}

		public int GetSessionOwnerPortalRaing()
		{
			return this._portalRating;
		}

		/// <summary>
		/// Adds at most one open period: with open time 5000 and period 86400, any time at or after
		/// 5000 returns 91400.
		/// </summary>
		public int GetNextOpenTime()
		{
			if (GameTime.ServerTime >= GetOpenTime())
			{
				return GetOpenTime() + DataHelper.Portal.GetOpenPeriod();
			}
			return GetOpenTime();
		}

		public int GetOpenTime()
		{
			return this._openTime;
		}

		/// <summary>
		/// The long values are cast to int, as in GetCapacityPortalResourceValue.
		/// </summary>
		public int GetRestPortalResourceValue()
		{
			return (int) _portalResourceRest;
		}

		public int GetCapacityPortalResourceValue()
		{
			return (int) _portalResourceCapacity;
		}

		/// <summary>
		/// True while the event is open but the resource is used up, which includes the shop phase
		/// after TryPerformBattlesPhaseEnded zeroes the rest.
		/// </summary>
		public bool IsClosingSoon()
		{
			return IsAvailable() && _portalResourceRest == 0;
		}

		/// <summary>
		/// Negative once a known close time has passed.
		/// </summary>
		public int GetEventTimeLeft()
		{
			return GetPortalCloseTime() - GameTime.ServerTime;
		}

		/// <summary>
		/// Returns the internal list, so changes made by callers affect the controller.
		/// </summary>
		public List<PortalLevel> GetLevels()
		{
			return this._portalLevels;
		}

		public PortalLevel GetLastAvailableLevel()
		{
			// The list is sorted ascending, so this finds the highest opened level. IsOpened
			// ignores whether battles are currently running.
			return _portalLevels.FindLast(level => level.IsOpened);
		}

		public IList<CharacterWithClanInfo> GetRatingTopWinners()
		{
			return this._ratingTopWinners;
		}

        public void AddPortalSpell(int spellId, int count)
        {
            if (this._portalSpells.ContainsKey(spellId))
            {
                this._portalSpells[spellId] += count;
            }
            else
            {
                this._portalSpells[spellId] = count;
            }
        }

        public int GetPortalSpellCount(int spellId)
        {
            return this._portalSpells.ContainsKey(spellId) ? this._portalSpells[spellId] : 0;
        }

        /// <summary>
        /// Ended is checked only after a start was seen, and it is set the first time IsAvailable
        /// turns false.
        /// </summary>
        private void TryPerformEventEnded()
		{
			if (!_init || _eventEndedFlag || !_eventStartedFlag)
			{
				return;
			}
			_eventEndedFlag = !IsAvailable();

			if (_eventEndedFlag && OnEventEnded != null)
			{
				OnEventEnded();
			}
		}

		private void TryPerformEventStarted()
		{
			if (!_init || _eventStartedFlag)
			{
				return;
			}

			_eventStartedFlag = IsAvailable();
			if (_eventStartedFlag && OnEventStarted != null)
			{
				OnEventStarted();
			}
		}

		/// <summary>
		/// Runs only while the event is available. When battles stop, the remaining resource is
		/// forced to 0, so IsClosingSoon becomes true.
		/// </summary>
		private void TryPerformBattlesPhaseEnded()
		{
			if (!_init || _battlesPhaseEndedFlag || !IsAvailable())
			{
				return;
			}

			_battlesPhaseEndedFlag = !IsBattlesAvailable();
			if (_battlesPhaseEndedFlag)
			{
				_portalResourceRest = 0;
				if (OnBattlesPhaseEnded != null)
				{
					OnBattlesPhaseEnded();
				}
			}
		}

		/// <summary>
		/// Checks started, then battles-ended, then ended, so listeners see the phases in that
		/// order. The counter keeps counting past the cooldown but sends only once, when it equals
		/// the cooldown.
		/// </summary>
		public void UpdateGameTime()
		{
			TryPerformEventStarted();
			TryPerformBattlesPhaseEnded();
			TryPerformEventEnded();
			if (_init && IsBattlesAvailable())
			{
				_timeFromLastRequest++;
				if (_timeFromLastRequest == PortalRequestCooldown)
				{
					PortalCommands.SendGetPortalState();
				}
			}
		}

		public TimeDependentType GetTimeDependentType()
		{
			return TimeDependentType.LocationBehaviour;
		}

		public int GetTimeDependentId()
		{
			return TimeDependentId.Portal;
		}

		/// <summary>
		/// Forwards only SOUL changes and passes the location's current soul amount, not the size
		/// of the change.
		/// </summary>
		private void OnResourcesChanged(ResourceType type)
		{
			if (type != ResourceType.SOUL || OnPortalResourcesChanged == null)
			{
				return;
			}

			OnPortalResourcesChanged(GetLocationPortalResourceValue());
		}

		/// <summary>
		/// The message comes from the session portal. It uses the level-not-available text while
		/// battles run, and otherwise the battles-not-available text.
		/// </summary>
		public bool TryShowTravelInfo(PortalLevel level)
		{
			if (level == null || !level.IsAvailable)
			{
				Main.Instance.GuiManager.ShowMessage(Main.Instance.Session.TravelMap.Portal.IsBattlesAvailable() ? Localization.Get("LID.Portal.Level.NotAvailable") : Localization.Get("LID.Portal.Level.Battles.NotAvailable"));
				return false;
			}

			TravelInfoDialog infoDialog = Main.Instance.GuiManager.ShowDialog<TravelInfoDialog>();
			infoDialog.InitPortal(level);

			return true;
		}

		/// <summary>
		/// Group 0 is always visible; other groups only if listed in the last response.
		/// </summary>
		public bool IsShopGroupVisible(int group)
		{
			return group == 0 || _availableShopGroupsList.Contains(group);
		}

		/// <summary>
		/// A modifier is visible when it is at least the current one.
		/// </summary>
		public bool IsSoulModifierVisible(float soulModifier)
        {
            return soulModifier >= this._soulModifier;
        }

		public float GetCurrentSoulModifier()
        {
            return this._soulModifier;
        }

		public void SetCurrenSoulModifier(float modifier)
        {
            this._soulModifier = modifier;
        }

		public Dictionary<int, int> GetPortalSpells()
        {
            return this._portalSpells;
        }

		/// <summary>
		/// The throne room check comes before the time check, so each failure shows its own
		/// message.
		/// </summary>
		public void TryOpenUi()
		{
			if (!Main.Instance.Session.TravelMap.Portal.IsAvailableByThroneRoom())
			{
				Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Portal.Event.NotAvailableByThroneRoom"));
				return;
			}
			if (!Main.Instance.Session.TravelMap.Portal.IsAvailableByTime())
			{
				Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Portal.Event.Ended"));
				return;
			}

			Main.Instance.GuiManager.ShowDialog<PortalDialog>();
		}
	}
}
