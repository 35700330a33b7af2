/*
 * Keeps the crusade leaderboard for each period and manages a squad's active and reserve units.
 * CrusadeTopPeriodsInfo caches server top lists by period start time, limits how often the current
 * period is re-requested, and queues callbacks until a response arrives. RefreshPeriodTop must
 * store a period's list before OnServerResponse runs, because that method reads the cache by key.
 * UpdateGameTime clears the period times once server time passes the end, then asks the crusade
 * manager for a new short state. CrusadeUnitsManager maps slot indices to unit ids over one
 * id-to-wrapper table and sends each local swap to the server.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sh.Heroes;
using Sh.ServerInteraction;
using Sh.ServerInteraction.Commands;
using Sh.Settings;
using Sh.Units.Power;
using Sh.Units.Stats;
using Sh.UnityUI.Dialogs.Crusade.CreateSquad;
using Sh.Utils.Log;

namespace Sh.Crusade
{
    public class CrusadeTopPeriodsInfo
    {
        /// <summary>
        /// Minimum age, in ServerTime units, of the last current-period request before NeedRefresh
        /// allows another; e.g. last request at 1000 means a new one only once ServerTime exceeds
        /// 1180.
        /// </summary>
        private static int refreshTopInterval = 180;

        /// <summary>
        /// Parsed top lists keyed by period start time; filled by RefreshPeriodTop and never
        /// cleared in this class.
        /// </summary>
        private readonly Dictionary<int, List<CrusadeTopPlayer>> _crusadePlayersTopMap;
        /// <summary>
        /// Time of the last top request per period start; UpdateTopPeriods clears it so every
        /// period is requested again afterwards.
        /// </summary>
        private readonly Dictionary<int, int> _crusadePeriodsRefreshMap;
        /// <summary>
        /// Callbacks waiting for a period's top, keyed by start time; OnServerResponse runs and
        /// then removes them.
        /// </summary>
        private readonly Dictionary<int, IList<Action<List<CrusadeTopPlayer>, bool>>> _callbackActions;
        /// <summary>
        /// Periods starting at or before this value are passed to callbacks as fake-reward periods;
        /// it stays 0 until SetFakePeriodTime is called.
        /// </summary>
        private int _fakeTopRewardsPeriodEnd;

        public event Action SeasonPeriodExpired;
        public event Action SeasonPeriodChanged;
        public event Action OnCurrentSeasonUpdated;

        public List<CrusadeTopPlayer> CurrentTopLeaders { get; private set; }
        public int CurrentPeriodStartTime { get; private set; }
        public int CurrentPeriodEndTime { get; private set; }
        public int PreviousPeriodStartTime { get; private set; }
        public CrusadeTopPlayer MyScore { get; private set; }
        public bool IsUpdated { get; private set; }

        public CrusadeTopPeriodsInfo()
        {
            CurrentTopLeaders = new List<CrusadeTopPlayer>();
            _crusadePlayersTopMap = new Dictionary<int, List<CrusadeTopPlayer>>();
            _crusadePeriodsRefreshMap = new Dictionary<int, int>();
            _callbackActions = new Dictionary<int, IList<Action<List<CrusadeTopPlayer>, bool>>>();
        }

        #region season period updating

        public void UpdateTopPeriods(CrusadePeriodState currentPeriod, int previousPeriodStartTime)
        {
            // Compared before the stored start is overwritten; after UpdateGameTime has reset the
            // start to 0, any positive start counts as new.
            bool isNewPeriod = currentPeriod.StartTime > CurrentPeriodStartTime;
            InitializeTopLeaders(currentPeriod);
            CurrentPeriodStartTime = currentPeriod.StartTime;
            CurrentPeriodEndTime = currentPeriod.EndTime;
            PreviousPeriodStartTime = previousPeriodStartTime;

            // Clearing request times makes the next TryGetPeriodTop for any period go to the
            // server again.
            _crusadePeriodsRefreshMap.Clear();
            IsUpdated = false;

            if (isNewPeriod && SeasonPeriodChanged != null)
            {
                SeasonPeriodChanged();
            }
        }

        /// <summary>
        /// Replaces the leaders list object rather than clearing it, numbering places from 1 in the
        /// order of the period's top-3 list.
        /// </summary>
        private void InitializeTopLeaders(CrusadePeriodState currentPeriod)
        {
            CurrentTopLeaders = new List<CrusadeTopPlayer>();
            List<TopEntry> currentLeaders = currentPeriod.LeadersTop3List.ToList();

            int index = 1;
            foreach (TopEntry entry in currentLeaders)
            {
                CurrentTopLeaders.Add(CrusadeTopPlayer.Create(entry, index));
                index++;
            }
        }

        #endregion
        #region refreshing period top

        /// <summary>
        /// When NeedRefresh is true, sends a request and queues the callback. Otherwise it answers
        /// at once from the cache. If nothing is cached yet, a request is already out and the
        /// callback waits for it. The bool passed along is IsFakeRewardPeriod for that start time.
        /// </summary>
        public void TryGetPeriodTop(int startTime, Action<List<CrusadeTopPlayer>, bool> sucessCalback)
        {
            if (NeedRefresh(startTime))
            {
                RefreshAndReturnTop(startTime, sucessCalback);
            }
            else if (_crusadePlayersTopMap.ContainsKey(startTime))
            {
                sucessCalback(_crusadePlayersTopMap[startTime], IsFakeRewardPeriod(startTime));
            }
            else
            {
                AddCallback(startTime, sucessCalback);
            }
        }

        private bool IsFakeRewardPeriod(int startTime)
        {
            return _fakeTopRewardsPeriodEnd >= startTime;
        }

        private void RefreshAndReturnTop(int startTime, Action<List<CrusadeTopPlayer>, bool> successCalback)
        {
            // The callback is registered and the request time recorded before sending, so a second
            // call made while waiting takes the queue branch instead of sending again.
            AddCallback(startTime, successCalback);
            _crusadePeriodsRefreshMap[startTime] = GameTime.ServerTime;
            CrusadeCommands.RequestPeriodTop(startTime, OnServerResponse);
        }

        /// <summary>
        /// Leaves an emptied list under the key; OnServerResponse removes the key once the response
        /// comes.
        /// </summary>
        public void RemoveCallback(int startTime, Action<List<CrusadeTopPlayer>, bool> successCalback)
        {
            if (_callbackActions.ContainsKey(startTime))
            {
                _callbackActions[startTime].Remove(successCalback);
            }
        }

        private void AddCallback(int startTime, Action<List<CrusadeTopPlayer>, bool> successCalback)
        {
            if (_callbackActions.ContainsKey(startTime))
            {
                _callbackActions[startTime].Add(successCalback);
            }
            else
            {
                _callbackActions[startTime] =
                    new List<Action<List<CrusadeTopPlayer>, bool>>() {successCalback} as IList<Action<List<CrusadeTopPlayer>, bool>>;
            }
        }

        /// <summary>
        /// Gives the cached list to every callback waiting on the response's period, then drops
        /// them all; the list must already be in _crusadePlayersTopMap under that start time.
        /// </summary>
        private void OnServerResponse(CrusadePeriodTopResponse response)
        {
            int responsePeriodStart = response.StartTime;
            if (_callbackActions.ContainsKey(responsePeriodStart))
            {
                foreach (Action<List<CrusadeTopPlayer>, bool> action in _callbackActions[responsePeriodStart])
                {
                    action(_crusadePlayersTopMap[responsePeriodStart], IsFakeRewardPeriod(responsePeriodStart));
                }

                _callbackActions.Remove(responsePeriodStart);
            }
        }

        /// <summary>
        /// True for a period not requested since the last clear; otherwise true only for the
        /// current period once its last request is older than refreshTopInterval, so past periods
        /// are fetched once per clear.
        /// </summary>
        private bool NeedRefresh(int startTime)
        {
            bool result;
            if (_crusadePeriodsRefreshMap.ContainsKey(startTime))
            {
                int lastRefreshTime = _crusadePeriodsRefreshMap[startTime];
                result = lastRefreshTime < GameTime.ServerTime - refreshTopInterval && startTime == CurrentPeriodStartTime;
            }
            else
            {
                result = true;
            }

            return result;
        }

        /// <summary>
        /// Stores the parsed list for its period; only a response for the current period also
        /// updates MyScore and the leaders and raises OnCurrentSeasonUpdated.
        /// </summary>
        public void RefreshPeriodTop(CrusadePeriodTopResponse response)
        {
            List<CrusadeTopPlayer> topList = ParseTopList(response.EntriesList);
            _crusadePlayersTopMap[response.StartTime] = topList;

            if (response.StartTime == CurrentPeriodStartTime)
            {
                CrusadeTopPlayer myScore = topList.FirstOrDefault(item => item.Player.Character.Id == Game.Id);
                // If the player is not among the returned entries, a score-only entry is built
                // from response.MyScores.
                if (myScore == null)
                {
                    myScore = CrusadeTopPlayer.CreateForMe(response.MyScores);
                }

                MyScore = myScore;
                // Clears the existing list in place and refills it with at most the first three
                // entries, fewer if the list is shorter.
                CurrentTopLeaders.Clear();
                for (int i = 0; i < 3 && i < topList.Count; i++)
                {
                    CurrentTopLeaders.Add(topList[i]);
                }

                if (OnCurrentSeasonUpdated != null)
                {
                    OnCurrentSeasonUpdated();
                }
            }
        }

        /// <summary>
        /// Places follow server order starting at 1, e.g. three entries get places 1, 2 and 3.
        /// </summary>
        private List<CrusadeTopPlayer> ParseTopList(IEnumerable<TopEntry> responseEntriesList)
        {
            List<TopEntry> entries = responseEntriesList.ToList();

            List<CrusadeTopPlayer> topList = new List<CrusadeTopPlayer>();
            int place = 1;
            foreach (TopEntry entry in entries)
            {
                topList.Add(CrusadeTopPlayer.Create(entry, place));
                place++;
            }

            return topList;
        }

        #endregion

        /// <summary>
        /// Returns early while no period is set (end 0) or server time has not passed the end; e.g.
        /// with end 5000 nothing happens at 5000, and the reset happens at 5001. After the reset,
        /// later calls return early until UpdateTopPeriods sets new times.
        /// </summary>
        public void UpdateGameTime()
        {
            if (CurrentPeriodEndTime == 0 || GameTime.ServerTime <= CurrentPeriodEndTime)
            {
                return;
            }

            CurrentPeriodStartTime = 0;
            CurrentPeriodEndTime = 0;
            PreviousPeriodStartTime = 0;
            IsUpdated = true;
            if (SeasonPeriodExpired != null)
            {
                SeasonPeriodExpired();
            }

            // Runs after SeasonPeriodExpired has been raised.
            Main.Instance.Session.CrusadeManager.UpdateShortState();
        }

        public void SetFakePeriodTime(int fakeTopRewardsPeriodEnd)
        {
            _fakeTopRewardsPeriodEnd = fakeTopRewardsPeriodEnd;
        }
    }

    /// <summary>
    /// Read-only leaderboard entry that can only be created through its two factory methods.
    /// </summary>
    public class CrusadeTopPlayer
    {
        private CrusadeTopPlayer()
        {
        }

        private CharacterWithClanInfo _player;
        private int _score;
        private int _positionDif;
        private int _place;

        public CharacterWithClanInfo Player { get { return _player; } }
        public int Score { get { return _score; } }
        public int PositionDif { get { return _positionDif; } }
        public int Place { get { return _place; } }

        public static CrusadeTopPlayer Create(TopEntry entry, int place)
        {
            return new CrusadeTopPlayer()
            {
                _score = entry.Scores,
                _positionDif = entry.PositionDiff,
                _player = entry.Player,
                _place = place,
            };
        }

        /// <summary>
        /// Entry for the local player when they are absent from the returned list; place
        /// int.MaxValue ranks after any real place, and the position change is 0.
        /// </summary>
        public static CrusadeTopPlayer CreateForMe(int score)
        {
            return new CrusadeTopPlayer()
            {
                _score = score,
                _positionDif = 0,
                _player = Main.Instance.Session.Owner.AsCharacterWithClanProto(),
                _place = int.MaxValue,
            };
        }


    }

    public class CrusadeUnitsManager
    {
        public event Action Updated;
        public event Action<int> ActiveUnitsCountChanged;

        /// <summary>
        /// Every known unit by id; the active and reserve maps hold slot index to unit id and look
        /// units up here.
        /// </summary>
        private Dictionary<int, CrusadeUnitWrapper> _allUnits = new Dictionary<int, CrusadeUnitWrapper>();
        private Dictionary<int, int> _activeUnits = new Dictionary<int, int>();
        private Dictionary<int, int> _reserveUnits = new Dictionary<int, int>();

        private IHeroData _hero;

        public int ActiveUnitSlotCount { get; private set; }

        public CrusadeUnitsManager()
        {
        }

        /// <summary>
        /// Builds the wrappers (owner "player") before Update, because Update looks up each state's
        /// unit id in _allUnits and throws KeyNotFoundException for an unknown id. Duplicate ids
        /// throw ArgumentException.
        /// </summary>
        public void Init(
            int slotCount,
            IEnumerable<CrusadeUnit> allUnits,
            IEnumerable<CrusadeUnitState> activeUnits,
            IEnumerable<CrusadeUnitState> reserveUnits,
            IHeroData hero)
        {
            ActiveUnitSlotCount = slotCount;
            _hero = hero;
            _allUnits = allUnits.ToDictionary(u => u.Id, u => new CrusadeUnitWrapper(u.Id, "player", u.Unit, u.AbilitiesList, u.Mercenary));
            Update(activeUnits, reserveUnits);
        }

        /// <summary>
        /// Replaces both slot maps as a whole and writes each listed unit's health into its
        /// wrapper. A duplicate slot Index throws ArgumentException. Wrappers of units no longer
        /// listed stay in _allUnits, and no event is raised.
        /// </summary>
        public void Update(IEnumerable<CrusadeUnitState> activeUnits, IEnumerable<CrusadeUnitState> reserveUnits)
        {
            _activeUnits = activeUnits.ToDictionary(u => u.Index, u =>
            {
                _allUnits[u.UnitId].UpdateHealth((int) u.UnitHealth);
                return u.UnitId;
            });

            _reserveUnits =
                reserveUnits.ToDictionary(
                    u => u.Index, u =>
                    {
                        _allUnits[u.UnitId].UpdateHealth((int) u.UnitHealth);
                        return u.UnitId;
                    });
        }

        public int GetActiveCrusadeUnitCount()
        {
            return _activeUnits.Count;
        }

        /// <summary>
        /// Builds a new dictionary each call, so changing it does not change the manager's slots.
        /// </summary>
        public Dictionary<int, CrusadeUnitWrapper> GetActiveCrusadeUnits()
        {
            return _activeUnits.Keys.ToDictionary(k => k, k => _allUnits[_activeUnits[k]]);
        }

        public Dictionary<int, CrusadeUnitWrapper> GetReserveCrusadeUnits()
        {
            return _reserveUnits.Keys.ToDictionary(k => k, k => _allUnits[_reserveUnits[k]]);
        }


        /// <summary>
        /// One of the two slots may be empty; the unit then moves into it. E.g. {0:7} swapped with
        /// slot 2 gives buff 7, removes slot 0 and sets slot 2 to 7, giving {2:7}. The count is
        /// unchanged, so no count event is raised, and the server is told after the local change.
        /// </summary>
        public bool TrySwapActiveUnits(int index1, int index2)
        {
            if (!_activeUnits.ContainsKey(index1) && !_activeUnits.ContainsKey(index2))
            {
                Logger.Error("Invalid active unit indices. Cant swap empty items");
                return false;
            }

            int? buff = _activeUnits.ContainsKey(index1) ? _activeUnits[index1] : (int?) null;

            if (_activeUnits.ContainsKey(index2))
            {
                _activeUnits[index1] = _activeUnits[index2];
            }
            else
            {
                _activeUnits.Remove(index1);
            }

            if (!buff.HasValue)
            {
                _activeUnits.Remove(index2);
            }
            else
            {
                _activeUnits[index2] = buff.Value;
            }

            CrusadeCommands.SwapActiveCrusadeUnits(index1, index2);
            return true;
        }

        /// <summary>
        /// The reserve slot must be filled. An empty active slot takes the reserve unit, which
        /// leaves the reserve and raises the count event. Otherwise the two units change places and
        /// the count stays the same.
        /// </summary>
        public bool TrySwapActiveAndReserveUnits(int activeUnitIndex, int reservedUnitIndex)
        {
            if (!_reserveUnits.ContainsKey(reservedUnitIndex))
            {
                Logger.Error("Invalid substitution unit index");
                return false;
            }

            if (!_activeUnits.ContainsKey(activeUnitIndex))
            {
                _activeUnits[activeUnitIndex] = _reserveUnits[reservedUnitIndex];
                _reserveUnits.Remove(reservedUnitIndex);
                CrusadeCommands.SwapCrusadeUnits(activeUnitIndex, reservedUnitIndex);
                if (ActiveUnitsCountChanged != null)
                {
                    ActiveUnitsCountChanged(_activeUnits.Count);
                }

                return true;
            }

            int buff = _activeUnits[activeUnitIndex];

            _activeUnits[activeUnitIndex] = _reserveUnits[reservedUnitIndex];
            _reserveUnits[reservedUnitIndex] = buff;
            CrusadeCommands.SwapCrusadeUnits(activeUnitIndex, reservedUnitIndex);

            return true;
        }

        /// <summary>
        /// The removed unit goes to a new reserve slot one past the highest used index, e.g. keys
        /// {0, 3} give slot 4 and an empty reserve gives 0. The out value is also 0 when the active
        /// slot is empty.
        /// </summary>
        public bool TryRemoveActiveUnit(int activeUnitIndex, out int reserveSlotIdx)
        {
            reserveSlotIdx = 0;
            if (!_activeUnits.ContainsKey(activeUnitIndex))
                return false;

            int buff = _activeUnits[activeUnitIndex];

            _activeUnits.Remove(activeUnitIndex);
            reserveSlotIdx = _reserveUnits.Count == 0 ? 0 : _reserveUnits.Keys.Max() + 1;
            _reserveUnits.Add(reserveSlotIdx, buff);
            CrusadeCommands.SwapCrusadeUnits(activeUnitIndex, reserveSlotIdx);
            if (ActiveUnitsCountChanged != null)
            {
                ActiveUnitsCountChanged(_activeUnits.Count);
            }

            return true;
        }

        /// <summary>
        /// Adds up the power stored in each active unit's wrapper; hero power is included only when
        /// at least one unit is active.
        /// </summary>
        public int CalculateActiveUnitsPower()
        {
            int power = 0;
            foreach (int unitId in _activeUnits.Values)
            {
                power += _allUnits[unitId].Power;
            }

            if (_activeUnits.Count > 0 && _hero != null)
            {
                power += _hero.GetPower();
            }

            return power;
        }

        /// <summary>
        /// Adding an id that already exists throws ArgumentException. The slot is overwritten
        /// without a check. The count event fires only for active slots, while Updated always
        /// fires.
        /// </summary>
        public void AddNewUnit(CrusadeUnit unit, int index, bool isActive)
        {
            _allUnits.Add(unit.Id, new CrusadeUnitWrapper(unit.Id, "player", unit.Unit, unit.AbilitiesList, unit.Mercenary));
            if (isActive)
            {
                _activeUnits[index] = unit.Id;
                if (ActiveUnitsCountChanged != null)
                {
                    ActiveUnitsCountChanged(_activeUnits.Count);
                }
            }
            else
            {
                _reserveUnits[index] = unit.Id;
            }

            if (Updated != null)
            {
                Updated();
            }
        }

        /// <summary>
        /// Checks every known unit, including units in no slot, and returns true when there are no
        /// units at all.
        /// </summary>
        public bool AllUnitsDead()
        {
            return _allUnits.Values.All(u => u.IsDead);
        }

        public IHeroData GetHero()
        {
            return _hero;
        }
    }

    /// <summary>
    /// Links a battle unit to its stats so health can be read and changed, and fixes its power when
    /// it is built.
    /// </summary>
    public class CrusadeUnitWrapper : IUnitStatsModifierRecepient
    {
        public CrusadeUnitWrapper(int id, string owner, BattleUnit unit, IList<AbilityEntry> abilities, bool isMercenary)
        {
            Id = id;
            Owner = owner;
            Unit = unit;
            Abilities = abilities;
            IsMercenary = isMercenary;
            UnitStats = UnitStats.CreateFromBattleUnit(unit, DataHelper.StatData, DataHelper.Gemstones);

            // Power is computed once and does not follow later health changes. Mercenaries use mob
            // settings at MobLevel - 1 (level 1 reads index 0); other units use the battle power
            // calculator.
            Power = isMercenary ? 
                DataHelper.GetMobSettings(unit.SourceId).GetPowerAtLevel(unit.MobLevel - 1) : 
                new BattleUnitPowerCalculator(unit, DataHelper.BattleDataProvider).Calculate();
        }

        public BattleUnit Unit { get; private set; }
        public int Id { get; private set; }
        public string Owner { get; private set; }
        public UnitStats UnitStats { get; private set; }
        public IList<AbilityEntry> Abilities { get; private set; }

        /// <summary>
        /// Health is the current stat value; MaxHealth is the base value with modifiers applied.
        /// </summary>
        public int Health{ get { return UnitStats.GetCurrent(UnitStat.HEALTH).ExactInt(); } }
        public int MaxHealth { get { return UnitStats.GetBaseWithModifiers(UnitStat.HEALTH).ExactInt(); } }
        public bool IsDead { get { return Health <= 0; } }

        public int Power { get; private set; }
        public bool IsMercenary { get; private set; }

        /// <summary>
        /// Applies only the difference, e.g. current 120 and new 80 give a delta of -40; nothing is
        /// applied when they are equal.
        /// </summary>
        public void UpdateHealth(int health)
        {
            int delta = health - UnitStats.GetCurrent(UnitStat.HEALTH).ExactInt();
            if (delta != 0)
            {
                UnitStats.DeltaCurrent(UnitStat.HEALTH, delta, true);
            }
        }

        public WeaponRole GetWeaponRole()
        {
            return BattleEmulation.BattleCalculator.GetWeaponRole(this.Unit, DataHelper.BattleDataProvider);
        }
    }
}
