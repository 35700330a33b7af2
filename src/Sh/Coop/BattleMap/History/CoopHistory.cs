/*
 * Keeps a client-side timeline of cooperative battle-map events from the server and answers
 * questions about the state of points, units, enemies and modifiers. ProcessChanges accepts only
 * entries newer than the last seen version and turns each into a typed frame through the factory.
 * It then files every frame into the per-kind lists of CoopHistory, and each battle frame is
 * linked to the previous battle at the same point. Lock and Unlock set or clear a cached
 * completion flag on point frames, and unit and enemy lookups return snapshots whose health comes
 * from the battle replicas. The static CoopHistoryLocalStorage keeps the last version and the
 * versions marked completed in account-dependent storage, and battle frames read it to decide
 * completion.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Google.ProtocolBuffers;
using Sh.Coop.BattleMap.Enemies;
using Sh.Coop.BattleMap.Points;
using Sh.ServerInteraction;
using Sh.Utils.Log;

namespace Sh.Coop.BattleMap.History
{
    /// <summary>
    /// Every frame goes into _frames plus each per-kind list whose interface it implements, so one
    /// object can sit in several lists: a battle frame is in _frames, _pointFrames, _battleFrames
    /// and _unitHealthFrames at once.
    /// </summary>
    public class CoopHistory : ICoopHistory
    {
        private readonly ICoopBattleMap _battleMap;
        private readonly ICoopHistoryFactory _factory;
        public event Action OnHistoryChanged;

        /// <summary>
        /// Set by Lock and cleared by Unlock and Clear; while it is non-null, new point frames from
        /// ProcessChanges get a lock.
        /// </summary>
        private ICoopPoint _lockedPoint;
        /// <summary>
        /// Threshold for GetLockedPoint: the locked point is reported only once its latest point
        /// frame has a version above this value.
        /// </summary>
        private int _lockedVersion;
        /// <summary>
        /// Highest entry version accepted so far; ProcessChanges ignores any entry at or below it.
        /// </summary>
        private int _lastVersion;
        /// <summary>
        /// False after construction or Clear until the first ProcessChanges call ends. It decides
        /// whether new point frames in a locked state cache their live completion or are forced
        /// incomplete.
        /// </summary>
        private bool _historyActualized;

        private readonly List<ICoopHistoryFrame> _frames = new List<ICoopHistoryFrame>();
        private readonly List<ICoopHistoryFramePoint> _pointFrames = new List<ICoopHistoryFramePoint>();
        private readonly List<ICoopHistoryFrameBattle> _battleFrames = new List<ICoopHistoryFrameBattle>();
        private readonly List<ICoopHistoryFrameUnitHealthChange> _unitHealthFrames = new List<ICoopHistoryFrameUnitHealthChange>();
        private readonly List<ICoopHistoryFrameChooseModifiers> _chooseModifierFrames = new List<ICoopHistoryFrameChooseModifiers>();

        /// <summary>
        /// Holds only the frames created by the latest ProcessChanges call; the same list instance
        /// is cleared and refilled on every call and is handed to onActualize.
        /// </summary>
        private readonly List<ICoopHistoryFrame> _lastFramesFromServer = new List<ICoopHistoryFrame>();

        public CoopHistory(ICoopBattleMap battleMap, ICoopHistoryFactory factory)
        {
            _battleMap = battleMap;
            _factory = factory;
        }

        public int GetLastVersion()
        {
            return _lastVersion;
        }

        public void ProcessChanges(Sh.ServerInteraction.CoopHistory history, Action<IList<ICoopHistoryFrame>> onActualize)
        {
            // Cleared before the null check, so the empty-history branch passes an empty list
            // rather than the previous batch.
            _lastFramesFromServer.Clear();
            // An empty or null history still marks the history actualized and calls onActualize,
            // but it raises no OnHistoryChanged and stores no version.
            if (history == null || history.EntriesNullOrEmpty)
            {
                _historyActualized = true;
                if (onActualize != null)
                {
                    onActualize(_lastFramesFromServer);
                }
                return;
            }

            // Acceptance is checked against the running maximum, which includes earlier entries of
            // this batch. With a last version of 4 and incoming versions 5, 3, 7, entries 5 and 7
            // are accepted and 3 is dropped.
            foreach (var entry in history.EntriesList)
            {
                int maxVersion = Math.Max(_lastVersion, entry.Version);
                if (maxVersion > _lastVersion)
                {
                    _lastVersion = maxVersion;
                    // The factory returns null for unknown entry types; the null is skipped here,
                    // but the version still advances past it.
                    ICoopHistoryFrame created = _factory.Create(entry, _battleMap);
                    if (created != null) _lastFramesFromServer.Add(created);
                }
            }

            // Orders the new frames by ascending version before they are filed.
            _lastFramesFromServer.Sort(CoopHistoryFrameComparator);

            // Filing order matters because Add links each battle frame to the battle already filed
            // last at the same point. Two battles at one point in a batch therefore chain the
            // second to the first.
            foreach (var frame in _lastFramesFromServer)
            {
                Add(frame);
            }

            // With a point locked, every new point frame gets a lock. In the first batch after
            // Clear, it caches its current completion. In later batches, it is forced incomplete
            // until Unlock.
            if (_lockedPoint != null)
            {
                foreach (ICoopHistoryFramePoint pointFrame in _lastFramesFromServer.Where(e => e is ICoopHistoryFramePoint))
                {
                    pointFrame.Lock(_historyActualized);
                }
            }

            _historyActualized = true;

            if (onActualize != null)
            {
                onActualize(_lastFramesFromServer);
            }
            CallChanged();

            // Saves _lastVersion even when the batch added nothing new; IsNewHistoryFrame compares
            // against this stored value.
            CoopHistoryLocalStorage.RememberLastHistoryFrame(_lastVersion);
        }

        private void CallChanged()
        {
            if (OnHistoryChanged != null)
            {
                OnHistoryChanged();
            }
        }

        /// <summary>
        /// Orders frames by ascending version; equal versions compare as 0.
        /// </summary>
        private static int CoopHistoryFrameComparator(ICoopHistoryFrame lhs, ICoopHistoryFrame rhs)
        {
            if (lhs.GetVersion() > rhs.GetVersion()) return 1;
            if (lhs.GetVersion() < rhs.GetVersion()) return -1;
            return 0;
        }

        /// <summary>
        /// Null frames are ignored. The battle link is made before the frame is added to
        /// _battleFrames or _pointFrames, so the lookup cannot find the frame itself.
        /// </summary>
        private void Add(ICoopHistoryFrame frame)
        {
            if (frame == null) return;

            var battleFrame = frame as ICoopHistoryFrameBattle;
            if (battleFrame != null)
            {
                // GetLastFrame takes the last point frame at this point and then casts it. If that
                // frame is a choose-modifiers frame, the cast gives null and the battle gets no
                // previous battle, even when an earlier battle exists at the point.
                ICoopHistoryFrameBattle lastBattle = GetLastFrame<ICoopHistoryFrameBattle>(battleFrame.GetPointId());
                battleFrame.SetPrevious(lastBattle);
                _battleFrames.Add(battleFrame);
            }

            var unitHealthChange = frame as ICoopHistoryFrameUnitHealthChange;
            if (unitHealthChange != null)
            {
                _unitHealthFrames.Add(unitHealthChange);
            }

            var chooseModifiers = frame as ICoopHistoryFrameChooseModifiers;
            if (chooseModifiers != null)
            {
                _chooseModifierFrames.Add(chooseModifiers);
            }

            var pointFrame = frame as ICoopHistoryFramePoint;
            if (pointFrame != null)
            {
                _pointFrames.Add(pointFrame);
            }

            _frames.Add(frame);
        }

        /// <summary>
        /// Computes _lockedVersion from the point's latest frame, read with IsComplete(false) so
        /// any cached lock is ignored. A finished frame sets the threshold to the current last
        /// version, so only later frames count. An unfinished frame sets it one below its own
        /// version, so the point is reported at once: for a frame at 12 with last version 15, the
        /// threshold is 11, and 12 &gt; 11.
        /// </summary>
        public void Lock(ICoopPoint point)
        {
            _lockedPoint = point;
            ICoopHistoryFramePoint lastPointFrame = GetLastFrame(point.GetId());
            if (lastPointFrame != null)
            {
                _lockedVersion = lastPointFrame.IsComplete(false) ? _lastVersion : lastPointFrame.GetVersion() - 1;
            }
            else
            {
                _lockedVersion = _lastVersion;
            }
            ICoopHistoryFramePoint frame = GetLastFrame(point.GetId());
            // Lock(false) caches the frame's live completion only if nothing is cached yet, so an
            // earlier forced lock stays.
            if (frame != null) frame.Lock(false);

            CallChanged();
        }

        public ICoopPoint GetLockedPoint()
        {
            // Returns null unless a point is locked and its latest point frame is newer than the
            // threshold set by Lock. It also returns null when the point has no frames.
            if (_lockedPoint == null) return null;

            ICoopHistoryFramePoint last = GetLastFrame(_lockedPoint.GetId());
            bool isPointChanged = last != null && last.GetVersion() > _lockedVersion;
            return isPointChanged ? _lockedPoint : null;
        }

        /// <summary>
        /// Clears the cached completion on every point frame, not just those of the locked point.
        /// </summary>
        public void Unlock()
        {
            _lockedPoint = null;
            _lockedVersion = 0;
            foreach (ICoopHistoryFramePoint pointFrame in _pointFrames)
            {
                pointFrame.Unlock();
            }
            CallChanged();
        }

        /// <summary>
        /// Looks only at the most recently filed battle at any point. IsComplete here honours a
        /// cached lock value.
        /// </summary>
        public bool IsUnderAnyBattleNow()
        {
            ICoopHistoryFrameBattle lastBattle = GetLastBattle();
            return lastBattle != null && !lastBattle.IsComplete();
        }

        public bool IsUnderBattleNow(ICoopBattlePoint point)
        {
            if (point == null) return false;
            ICoopHistoryFrameBattle lastBattle = GetLastBattle();
            // True only when the latest battle overall is at this point and still running; an
            // older running battle at this point gives false.
            return lastBattle != null && lastBattle.GetPointId() == point.GetId() && !lastBattle.IsComplete();
        }

        /// <summary>
        /// Scans health-changing frames (battles and resurrections) in arrival order and keeps the
        /// last snapshot found for the unit. A battle frame yields its before or after replica
        /// according to its completion. If the locked point's latest frame is still running, that
        /// frame acts as a cut-off once its own snapshot has been taken.
        /// </summary>
        public ICoopUnit GetUnit(ICoopUnit original)
        {
            ICoopHistoryFramePoint endBattlePoint = null;
            if (_lockedPoint != null)
            {
                ICoopHistoryFramePoint last = GetLastFrame(_lockedPoint.GetId());
                if (last != null && !last.IsComplete())
                {
                    endBattlePoint = last;
                }
            }

            ICoopUnit toRet = null;
            // A player-owned unit still takes later resurrections after the cut-off. Any other
            // unit stops scanning at the cut-off. Example: battle A (hp 50), locked running battle
            // B (hp 40), resurrection (hp 100), battle C (hp 20). A player unit ends at 100, any
            // other unit at 40.
            bool isMy = original.GetOwner().IsPlayer();
            bool isMarked = false;
            foreach (ICoopHistoryFrameUnitHealthChange unitFrame in _unitHealthFrames)
            {
                ICoopUnit unit = unitFrame.GetUnit(original.GetId());
                if (unit != null
                    && (!isMarked || unitFrame is CoopHistoryFrameResurrectUnit))
                {
                    toRet = unit;
                }
                // Only a battle frame can be both the point frame found above and a unit-health
                // frame, so the reference check matches the locked running battle itself.
                if (endBattlePoint != null && object.ReferenceEquals(endBattlePoint, unitFrame))
                {
                    if (isMy)
                    {
                        isMarked = true;
                    }
                    else
                    {
                        break;
                    }
                }
            }
            // With no snapshot, the caller's own object comes back unchanged.
            return toRet ?? original;
        }

        /// <summary>
        /// Walks every battle at the point in arrival order, and the last battle that knows the
        /// enemy wins. A finished battle gives its after-battle health and a running one its
        /// before-battle health.
        /// </summary>
        public ICoopEnemy GetEnemy(ICoopEnemy original, int pointId)
        {
            ICoopEnemy toRet = null;
            foreach (ICoopHistoryFrameBattle battleFrame in _battleFrames)
            {
                if (battleFrame.GetPointId() != pointId) continue;

                ICoopEnemy enemy = battleFrame.IsComplete() ?
                    battleFrame.GetReplicaAfterBattle().GetEnemy(original.GetId()) :
                    battleFrame.GetReplicaBeforeBattle().GetEnemy(original.GetId());
                if (enemy != null) toRet = enemy;
            }
            return toRet ?? original;
        }

        public ICoopMobEnemy GetMobEnemy(ICoopMobEnemy original, int pointId)
        {
            // If the snapshot is not a mob enemy, the original is returned.
            return GetEnemy(original, pointId) as ICoopMobEnemy ?? original;
        }

        /// <summary>
        /// Lazily yields the modifiers of every choose-modifiers frame in arrival order. Within one
        /// frame, they follow its dictionary's enumeration order.
        /// </summary>
        public IEnumerable<ICoopBattleModifier> GetAllModifiers()
        {
            foreach (ICoopHistoryFrameChooseModifiers frame in _chooseModifierFrames)
            {
                foreach (ICoopBattleModifier modifier in frame.GetSelectedModifiersRange())
                {
                    yield return modifier;
                }
            }
        }

        /// <summary>
        /// Linear scan that keeps the last match, so the newest frame at the point wins; null when
        /// the point has none.
        /// </summary>
        public ICoopHistoryFramePoint GetLastFrame(int pointId)
        {
            ICoopHistoryFramePoint toRet = null;
            for (int i = 0; i < _pointFrames.Count; i++)
            {
                ICoopHistoryFramePoint frame = _pointFrames[i];
                if (frame.GetPointId() == pointId) toRet = frame;
            }
            return toRet;
        }

        /// <summary>
        /// The cast applies only to the newest frame at the point, so this returns null when that
        /// frame is of another kind, even if an older frame of the wanted kind exists.
        /// </summary>
        public TFrameType GetLastFrame<TFrameType>(int pointId) where TFrameType : class, ICoopHistoryFramePoint
        {
            return GetLastFrame(pointId) as TFrameType;
        }

        public ICoopHistoryFrameBattle GetLastBattle()
        {
            return _battleFrames.Count > 0 ? _battleFrames[_battleFrames.Count - 1] : null;
        }

        public ICoopHistoryFrameChooseModifiers GetLastChooseModifier()
        {
            return _chooseModifierFrames.Count > 0 ? _chooseModifierFrames[_chooseModifierFrames.Count - 1] : null;
        }

        /// <summary>
        /// Deletes the stored keys, but CoopHistoryLocalStorage's in-memory completed set and last
        /// version stay as they are. After this reset, the next ProcessChanges accepts any version
        /// above zero and counts as the first batch. OnHistoryChanged is not raised.
        /// </summary>
        public void Clear()
        {
            CoopHistoryLocalStorage.ForgetAll();

            _lockedPoint = null;
            _lockedVersion = 0;
            _historyActualized = false;

            _frames.Clear();
            _pointFrames.Clear();
            _battleFrames.Clear();
            _unitHealthFrames.Clear();
            _chooseModifierFrames.Clear();
            _lastFramesFromServer.Clear();
            _lastVersion = 0;
        }
    }

    /// <summary>
    /// Maps the entry type to a frame class; an unknown type is logged and yields null.
    /// </summary>
    public class CoopHistoryFactory : ICoopHistoryFactory
    {
        private readonly ICoopBattleModifiersFactory _battleModifierFactory;

        public CoopHistoryFactory(ICoopBattleModifiersFactory battleModifierFactory)
        {
            _battleModifierFactory = battleModifierFactory;
        }

        public ICoopHistoryFrame Create(CoopHistoryEntry entry, ICoopBattleMap battleMap)
        {
            switch (entry.Type)
            {
                case CoopHistoryEntry.Types.Type.POINT_BATTLE:
                    return new CoopHistoryFrameBattle(entry, battleMap);
                case CoopHistoryEntry.Types.Type.POINT_CHOOSE_MODIFIERS:
                    return new CoopHistoryFrameChooseModifiers(entry, battleMap, _battleModifierFactory);
                case CoopHistoryEntry.Types.Type.RESURRECT_UNIT:
                    return new CoopHistoryFrameResurrectUnit(entry, battleMap.GetParticipants());
                default:
                    Sh.Utils.Log.Logger.ErrorFormat("Unknown history entry: {0}", entry.Type);
                    return null;
            }
        }
    }

    /// <summary>
    /// Version and create time are read straight from the server entry, so frames are ordered and
    /// matched by the server's version numbers.
    /// </summary>
    public abstract class CoopHistoryFrameBase : ICoopHistoryFrame
    {
        protected readonly CoopHistoryEntry Entry;

        protected CoopHistoryFrameBase(CoopHistoryEntry entry)
        {
            this.Entry = entry;
        }

        public int GetCreateTime()
        {
            return Entry.CreateTime;
        }

        public int GetVersion()
        {
            return Entry.Version;
        }

        public abstract CoopHistoryEntry.Types.Type Type { get; }
    }

    /// <summary>
    /// Builds two replicas from the server's battle extension: the before-battle replica holds each
    /// unit's and enemy's From health, and the after-battle replica holds the To health.
    /// </summary>
    public class CoopHistoryFrameBattle : CoopHistoryFramePoint,
        ICoopHistoryFrameBattle, ICoopHistoryFrameUnitHealthChange
    {
        private readonly CoopBattlePointHistoryEntry _serverState;
        private readonly CoopHistoryFrameBattleReplica _beforeBattle;
        private readonly CoopHistoryFrameBattleReplica _afterBattle;

        /// <summary>
        /// Lower bound applied by GetBattleDurationSeconds.
        /// </summary>
        private const int MinBattleDuration = 10;

        public CoopHistoryFrameBattle(CoopHistoryEntry entry, ICoopBattleMap battleMap)
            : base(entry, battleMap)
        {
            _serverState = entry.GetExtension<CoopBattlePointHistoryEntry>(CoopBattlePointHistoryEntry.Ext);
            ICoopBattlePoint point = battleMap.GetPoints().GetBattlePoint(_serverState.PointId);
            // When the point is missing, the constructor returns early and both replicas stay
            // null; SetPrevious checks for this.
            if (point == null)
            {
                Logger.ErrorFormat("BattlePoint {0} not found!", _serverState.PointId);
                return;
            }
            _beforeBattle = new CoopHistoryFrameBattleReplica(battleMap.GetParticipants(), point);
            _afterBattle = new CoopHistoryFrameBattleReplica(battleMap.GetParticipants(), point);

            // AddUnit ignores ids already present, so a repeated unit id keeps its first health.
            foreach (BattleObjectChange change in _serverState.UnitChangesList)
            {
                _beforeBattle.AddUnit(change.Id, change.HealthChange.From);
                _afterBattle.AddUnit(change.Id, change.HealthChange.To);
            }

            // With an enemy change, both replicas get the enemy healths from the server. Without
            // one, SetPrevious later fills the before-battle enemies from the previous battle.
            if (_serverState.HasEnemyChange)
            {
                foreach (BattleObjectChange change in _serverState.EnemyChange.ChangesList)
                {
                    _beforeBattle.AddEnemy(change.Id, change.HealthChange.From);
                    _afterBattle.AddEnemy(change.Id, change.HealthChange.To);
                }
                // SetPrevious always overwrites this wave with the previous battle's after-battle
                // wave, or 0, once CoopHistory.Add runs.
                _beforeBattle.SetLastWave(0);
                _afterBattle.SetLastWave(_serverState.EnemyChange.CurrentWaveId);
            }
        }

        public override CoopHistoryEntry.Types.Type Type
        {
            get { return CoopHistoryEntry.Types.Type.POINT_BATTLE; }
        }

        public override int GetPointId()
        {
            return _serverState.PointId;
        }

        public long GetReplayId()
        {
            return _serverState.ReplayId;
        }

        public int GetBattleStartTime()
        {
            return GetCreateTime();
        }

        public int GetBattleDurationSeconds()
        {
            // Halves the server duration with integer division and applies the floor: 30 gives 15,
            // 25 gives 12 and 12 gives 10.
            return Math.Max(_serverState.BattleDuration / 2, MinBattleDuration);
        }

        public ICoopHistoryFrameBattleReplica GetReplicaBeforeBattle()
        {
            return _beforeBattle;
        }

        public ICoopHistoryFrameBattleReplica GetReplicaAfterBattle()
        {
            return _afterBattle;
        }

        /// <summary>
        /// CoopHistory.Add calls this with the last battle at the same point, or null. The
        /// before-battle wave always comes from the previous battle's after-battle replica. Enemies
        /// are copied only when this entry has no enemy change of its own.
        /// </summary>
        public void SetPrevious(ICoopHistoryFrameBattle frame)
        {
            if (_beforeBattle == null) return;
            _beforeBattle.SetLastWave(frame == null ? 0 : frame.GetReplicaAfterBattle().GetLastWave());

            if (frame == null || _serverState.HasEnemyChange) return;

            foreach (ICoopEnemy enemy in frame.GetReplicaAfterBattle().GetEnemies())
            {
                _beforeBattle.AddEnemy(enemy.GetId(), enemy.GetCurrentHealth());
            }
        }

        /// <summary>
        /// A battle finishes once start plus duration reaches server time, or earlier if its
        /// version was marked completed in local storage. Example: created at 1000 with a duration
        /// of 20, it is complete from server time 1020.
        /// </summary>
        protected override bool IsCompleteInternal()
        {
            bool isTimeElapsed = GetBattleStartTime() + GetBattleDurationSeconds() <= GameTime.ServerTime;
            return isTimeElapsed || CoopHistoryLocalStorage.IsCompletedHistoryFrame(this);
        }

        public ICoopUnit GetUnit(int unitId)
        {
            // IsComplete() honours a cached lock, so a locked battle keeps showing the replica its
            // cached state selects.
            return IsComplete() ? GetReplicaAfterBattle().GetUnit(unitId) : GetReplicaBeforeBattle().GetUnit(unitId);
        }
    }

    /// <summary>
    /// Units are grouped by owner id and enemies kept in insertion order. Every entry is a snapshot
    /// wrapper carrying the health given to AddUnit or AddEnemy.
    /// </summary>
    public class CoopHistoryFrameBattleReplica : ICoopHistoryFrameBattleReplica
    {
        private readonly ICoopParticipantsHolder _participants;
        private readonly ICoopBattlePoint _point;

        private readonly Dictionary<int, List<ICoopUnit>> _units;
        private readonly List<ICoopEnemy> _enemies;

        private int _lastWave;

        public CoopHistoryFrameBattleReplica(ICoopParticipantsHolder participants, ICoopBattlePoint point)
        {
            _participants = participants;
            _point = point;

            _units = new Dictionary<int, List<ICoopUnit>>();
            _enemies = new List<ICoopEnemy>();
        }

        /// <summary>
        /// A unit id unknown to the participants is logged and dropped. Otherwise the first health
        /// added for an id wins, and later calls with the same id do nothing.
        /// </summary>
        public void AddUnit(int unitId, int currentHealth)
        {
            ICoopUnit originalUnit = _participants.GetOriginalUnit(unitId);
            if (originalUnit == null)
            {
                Logger.ErrorFormat("CoopHistory: Unit {0} not found!", unitId);
                return;
            }

            List<ICoopUnit> list;
            if (!_units.TryGetValue(originalUnit.GetOwner().GetId(), out list))
            {
                list = new List<ICoopUnit>();
                _units[originalUnit.GetOwner().GetId()] = list;
            }
            for (int i = 0; i < list.Count; i++)
            {
                ICoopUnit item = list[i];
                if (item.GetId() == unitId) return;
            }
            var unit = new CoopHistoryUnit(originalUnit, currentHealth);
            list.Add(unit);
        }

        /// <summary>
        /// A repeated enemy id is ignored. An id missing from the point's original enemies is
        /// wrapped in a lazy mob for the point instead.
        /// </summary>
        public void AddEnemy(int enemyId, int currenthealth)
        {
            for (int i = 0; i < _enemies.Count; i++)
            {
                ICoopEnemy enemy = _enemies[i];
                if (enemy.GetId() == enemyId) return;
            }

            ICoopMobEnemy originalMob = _point.GetEnemies().GetOriginalMob(enemyId) ?? new CoopMobEnemyLazy(_point, enemyId);
            var mob = new CoopHistoryMobEnemy(originalMob, currenthealth);
            _enemies.Add(mob);
        }

        public void SetLastWave(int waveNumber)
        {
            _lastWave = waveNumber;
        }

        /// <summary>
        /// A participant with no units gets the shared empty list from ReadOnlyCollectionsCache;
        /// otherwise the replica's own list is returned.
        /// </summary>
        public IList<ICoopUnit> GetUnits(ICoopParticipant participant)
        {
            List<ICoopUnit> toRet;
            if (!_units.TryGetValue(participant.GetId(), out toRet))
            {
                return ReadOnlyCollectionsCache.Get<ICoopUnit>();
            }
            return toRet;
        }

        /// <summary>
        /// Searches every owner's list and returns the first match, or null.
        /// </summary>
        public ICoopUnit GetUnit(int id)
        {
            List<ICoopUnit> units;
            foreach (var pair in _units)
            {
                units = pair.Value;
                for (int j = 0; j < units.Count; j++)
                {
                    ICoopUnit unit = units[j];
                    if (unit.GetId() == id) return unit;
                }
            }
            return null;
        }

        public IList<ICoopEnemy> GetEnemies()
        {
            return _enemies;
        }

        public ICoopEnemy GetEnemy(int id)
        {
            for (int i = 0; i < _enemies.Count; i++)
            {
                ICoopEnemy enemy = _enemies[i];
                if (enemy.GetId() == id) return enemy;
            }
            return null;
        }

        public int GetLastWave()
        {
            return _lastWave;
        }

        /// <summary>
        /// A wave counts as passed only when the last wave is strictly greater: with a last wave of
        /// 3, waves 0 to 2 are passed and wave 3 is not.
        /// </summary>
        public bool IsWavePassed(int waveNumber)
        {
            return _lastWave > waveNumber;
        }
    }

    /// <summary>
    /// Maps each participant's game id to the modifier built by the factory. A repeated game id
    /// keeps the last modifier listed.
    /// </summary>
    public class CoopHistoryFrameChooseModifiers : CoopHistoryFramePoint,
        ICoopHistoryFrameChooseModifiers
    {
        private readonly CoopChooseModifiersPointHistoryEntry _serverState;
        private readonly Dictionary<int, ICoopBattleModifier> _modifiers = new Dictionary<int, ICoopBattleModifier>();

        public CoopHistoryFrameChooseModifiers(CoopHistoryEntry entry, ICoopBattleMap battleMap, ICoopBattleModifiersFactory factory)
            : base(entry, battleMap)
        {
            _serverState = entry.GetExtension<CoopChooseModifiersPointHistoryEntry>(CoopChooseModifiersPointHistoryEntry.Ext);
            foreach (SelectedModifier selected in _serverState.ModifiersList)
            {
                _modifiers[selected.GameId] = factory.Create(selected.Modifier);
            }
        }

        public override CoopHistoryEntry.Types.Type Type
        {
            get { return CoopHistoryEntry.Types.Type.POINT_CHOOSE_MODIFIERS; }
        }

        public override int GetPointId()
        {
            return _serverState.PointId;
        }

        public IEnumerable<ICoopBattleModifier> GetSelectedModifiersRange()
        {
            return _modifiers.Values;
        }

        /// <summary>
        /// Logs an error and returns null when the participant has no entry.
        /// </summary>
        public ICoopBattleModifier GetSelectedModifier(ICoopParticipant participant)
        {
            ICoopBattleModifier toRet;
            if (!_modifiers.TryGetValue(participant.GetId(), out toRet))
            {
                Logger.Error("No modifier for participant " + participant.GetId());
            }
            return toRet;
        }

        /// <summary>
        /// A choose-modifiers frame counts as complete as soon as it exists.
        /// </summary>
        protected override bool IsCompleteInternal()
        {
            return true;
        }
    }

    public abstract class CoopHistoryFramePoint : CoopHistoryFrameBase, ICoopHistoryFramePoint
    {
        /// <summary>
        /// Passed in by the constructor; nothing in these classes reads it afterwards.
        /// </summary>
        protected ICoopBattleMap BattleMap;

        protected CoopHistoryFramePoint(CoopHistoryEntry entry, ICoopBattleMap battleMap)
            : base(entry)
        {
            BattleMap = battleMap;
        }

        /// <summary>
        /// The default call returns the cached lock value when one is set. Passing false always
        /// computes live completion through the subclass.
        /// </summary>
        public bool IsComplete(bool checkLockingState = true)
        {
            if (checkLockingState && _completedByLock != null)
            {
                return _completedByLock.Value;
            }
            return IsCompleteInternal();
        }

        public abstract int GetPointId();

        /// <summary>
        /// Null means unlocked. Lock can set it to false (forced) or to the live completion at that
        /// moment.
        /// </summary>
        private bool? _completedByLock;

        protected abstract bool IsCompleteInternal();

        /// <summary>
        /// A forced lock sets false even over an earlier cached value. A plain lock caches live
        /// completion only when nothing is cached yet.
        /// </summary>
        public void Lock(bool forceLock)
        {
            if (forceLock)
            {
                _completedByLock = false;
            }
            else if (_completedByLock == null)
            {
                _completedByLock = IsCompleteInternal();
            }
        }

        public void Unlock()
        {
            _completedByLock = null;
        }
    }

    /// <summary>
    /// Snapshot of one unit at the To health of the resurrect entry. It is not a point frame, so
    /// Lock, Unlock and GetLastFrame never touch it.
    /// </summary>
    public class CoopHistoryFrameResurrectUnit : CoopHistoryFrameBase, ICoopHistoryFrameUnitHealthChange
    {
        private readonly ICoopUnit _unit;

        public CoopHistoryFrameResurrectUnit(CoopHistoryEntry entry, ICoopParticipantsHolder participants) : base(entry)
        {
            ResurrectUnitHistoryEntry serverState = entry.GetExtension<ResurrectUnitHistoryEntry>(ResurrectUnitHistoryEntry.Ext);
            ICoopUnit unit = participants.GetOriginalUnit(serverState.UnitChanges.Id);
            _unit = new CoopHistoryUnit(unit, serverState.UnitChanges.HealthChange.To);
        }

        public override CoopHistoryEntry.Types.Type Type
        {
            get { return CoopHistoryEntry.Types.Type.RESURRECT_UNIT; }
        }

        public ICoopUnit GetUnit(int unitId)
        {
            // Answers only for its own unit id and returns null for any other, so
            // CoopHistory.GetUnit moves on to other frames.
            return _unit.GetId() == unitId ? _unit : null;
        }

        public ICoopUnit GetUnit()
        {
            return _unit;
        }
    }

    /// <summary>
    /// Static state shared by every CoopHistory instance. It survives Clear in memory and is
    /// reloaded from account-dependent storage by Init.
    /// </summary>
    public static class CoopHistoryLocalStorage
    {
        /// <summary>
        /// Versions of frames marked completed; battle frames check this set to finish before their
        /// time is up.
        /// </summary>
        private static readonly HashSet<int> CompletedFrames = new HashSet<int>();

        private const string CompletedFramesKey = "COOP_COMPLETED_FRAMES";
        private const string LastHistoryFrameKey = "COOP_LAST_HISTORY_FRAME";

        /// <summary>
        /// Version stored at the end of each ProcessChanges; IsNewHistoryFrame reports only frames
        /// above it.
        /// </summary>
        private static int _lastHistoryVersion;

        public static void Init()
        {
            // Does nothing when Game.Id is 0, leaving any previous in-memory values in place.
            if (Game.Id == 0) return;

            LoadLastHistoryFrame();
            LoadCompletedFrames();
        }

        private static void LoadLastHistoryFrame()
        {
            _lastHistoryVersion = SharedData.AccountDependent.LoadInt(LastHistoryFrameKey, 0);
        }

        private static void LoadCompletedFrames()
        {
            CompletedFrames.Clear();
            // Stored as comma-separated integers; pieces that fail to parse are skipped rather
            // than stopping the load.
            string framesAsStr = SharedData.AccountDependent.LoadString(CompletedFramesKey, string.Empty);
            if (!string.IsNullOrEmpty(framesAsStr))
            {
                foreach (string fromStr in framesAsStr.Split(new char[] { ',' }))
                {
                    int from;
                    if (int.TryParse(fromStr, out from))
                    {
                        CompletedFrames.Add(from);
                    }
                }
            }
        }

        /// <summary>
        /// Deletes only the stored keys; the in-memory set and last version stay until the next
        /// Init reloads them.
        /// </summary>
        public static void ForgetAll()
        {
            SharedData.AccountDependent.Delete(LastHistoryFrameKey);
            SharedData.AccountDependent.Delete(CompletedFramesKey);
        }

        public static void MarkFrameCompleted(ICoopHistoryFrame frame)
        {
            if (frame == null) return;
            MarkFrameCompleted(frame.GetVersion());
        }

        /// <summary>
        /// Adds the version and rewrites the whole set to storage on each call; a repeated version
        /// leaves the set unchanged but is still saved.
        /// </summary>
        public static void MarkFrameCompleted(int version)
        {
            CompletedFrames.Add(version);
            string save = string.Join(",", CompletedFrames.Select(id => id.ToString()).ToArray());
            SharedData.AccountDependent.SaveString(CompletedFramesKey, save);
        }

        public static void RememberLastHistoryFrame(int version)
        {
            _lastHistoryVersion = version;
            SharedData.AccountDependent.SaveInt(LastHistoryFrameKey, version);
        }

        public static bool IsCompletedHistoryFrame(ICoopHistoryFrame frame)
        {
            return frame != null && CompletedFrames.Contains(frame.GetVersion());
        }

        public static bool IsNewHistoryFrame(ICoopHistoryFrame frame)
        {
            return frame != null && frame.GetVersion() > _lastHistoryVersion;
        }
    }

    /// <summary>
    /// Wraps an enemy with a fixed current health from a history replica and passes every other
    /// query through to the original.
    /// </summary>
    public class CoopHistoryMobEnemy : ICoopMobEnemy
    {
        private readonly ICoopMobEnemy _original;
        private readonly int _currentHealth;

        public CoopHistoryMobEnemy(ICoopMobEnemy original, int currentHealth)
        {
            _original = original;
            _currentHealth = currentHealth;
        }

        public int GetId()
        {
            return _original.GetId();
        }

        public int GetCurrentHealth()
        {
            return _currentHealth;
        }

        public int GetMaxHealth()
        {
            return _original.GetMaxHealth();
        }

        public string GetIcon()
        {
            return _original.GetIcon();
        }

        public Settings.BattleClassType GetBattleClassType()
        {
            return _original.GetBattleClassType();
        }

        public string GetDescriptionLid()
        {
            return _original.GetDescriptionLid();
        }
    }
}
