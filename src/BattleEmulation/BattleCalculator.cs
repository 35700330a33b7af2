/*
 * Simulates a battle in fixed 0.05-second frames and records its events as turns for a client
 * result. InitBattleCalculator builds the calculator and runs Init. BeginBattle then spawns the
 * player objects and the current wave of both sides, and Process is called repeatedly
 * (AutoCalculateFight loops it until State is End) to move units, run the fight step while State
 * is Fight, and ask the battle mode strategy when the fight may start and when it is over. Units
 * pass between per-side lists, the id index _allUnits, an ignored list and pending add/remove
 * lists that are applied only at the end of each frame, which is why several queries also scan
 * _unitsToAdd. Movement, abilities, deaths, summons and the final result go into BattleTurns, and
 * GetBattleResult packages those turns with side power totals, statistics and wave changes; random
 * choices come from SyncedRandom seeded by the initial state.
 */
using Sh;
using System;
using System.Collections.Generic;
using System.Linq;
using Sh.Data;
using Sh.Data.Mobs;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.Units.Stats;
using UnitStatValue = Sh.Settings.UnitStatValue;

namespace BattleEmulation
{
    //The logic for calculating the battle.
    //It stores the current state of battle, and processing battle in each frame.
    //All important events saving in the field turns.
    public class BattleCalculator : IBattleTimeProvider
    {
        /// <summary>
        /// At most one hero per side, keyed by Side; a SortedList iterates in key order, so heroes
        /// are processed in the same order on every run. CreateInitialUnits fills it and
        /// PrepareZoneToChange removes entries for sides that respawn.
        /// </summary>
        private readonly SortedList<Side, BattleHero> _heroes = new SortedList<Side, BattleHero>();
        /// <summary>
        /// Attacker units by DefaultSide, not by current Side, so a mind-controlled unit stays in
        /// the list of its original side. Process adds pending units here by DefaultSide, and
        /// SetUnitIgnored restores them the same way.
        /// </summary>
        private readonly List<BattleUnit> _attackerUnitsList = new List<BattleUnit>();
        /// <summary>
        /// Defender counterpart of _attackerUnitsList, also filled by DefaultSide.
        /// </summary>
        private readonly List<BattleUnit> _defenderUnitsList = new List<BattleUnit>();
        /// <summary>
        /// Index of every active unit by id; lifetime ticks, ability triggers, target updates and
        /// most queries iterate it. Units created this frame stay out of it until the end-of-frame
        /// step in Process, and ignored or removed units are taken out of it.
        /// </summary>
        private readonly IteratableDictionary<int, BattleUnit> _allUnits = new IteratableDictionary<int, BattleUnit>();
        /// <summary>
        /// Units parked by SetUnitIgnored: they still move each frame and count in GetResultHealth
        /// and IsAnyUnitMoving, but they get no lifetime tick, no fight step and no ability
        /// triggers.
        /// </summary>
        private readonly IList<BattleUnit> _ignoredUnits = new List<BattleUnit>();
        /// <summary>
        /// Defence objects only get ProcessFight calls in the fight step; nothing here removes
        /// them.
        /// </summary>
        private readonly List<BattleDefenceObject> _defenceObjectsList = new List<BattleDefenceObject>();
        /// <summary>
        /// Snail summons live apart from normal units: they get their own lifetime tick and Process
        /// call, and the end of each frame drops dead ones with a UnitDestroy turn.
        /// </summary>
        private readonly List<SnailUnit> _snailsList = new List<SnailUnit>();
        /// <summary>
        /// Active projectiles; each is processed every fight frame and dropped once its Hit flag is
        /// set.
        /// </summary>
        private readonly List<IBattleProjectile> _projectiles = new List<IBattleProjectile>();

        /// <summary>
        /// AddProjectile puts new projectiles here; they join _projectiles at the start of the next
        /// fight step, so a projectile is first processed in the frame after the one that created
        /// it when it was created after the fight step.
        /// </summary>
        private readonly List<IBattleProjectile> _projectilesToAdd = new List<IBattleProjectile>();

        /// <summary>
        /// Units waiting to join the battle; SummonMob fills it and Process moves its contents into
        /// the side lists and _allUnits at the end of the frame.
        /// </summary>
        private readonly List<BattleUnit> _unitsToAdd = new List<BattleUnit>();
        /// <summary>
        /// Dead summons queued by UnitDie; Process hands each to RemoveUnit after the pending
        /// additions.
        /// </summary>
        private readonly List<BattleUnit> _unitsToRemove = new List<BattleUnit>();

        /// <summary>
        /// Units taken out by RemoveUnit, kept by id so GetResultHealth can still report the
        /// initial ones.
        /// </summary>
        private readonly Dictionary<int, BattleUnit> _removedUnits = new Dictionary<int, BattleUnit>();

        /// <summary>
        /// Tracks round winners for HandleWin, which turns its result into the consecutive-wins
        /// debuff.
        /// </summary>
        private readonly ConsecutiveWinsCounter _consecutiveWinsCounter = new ConsecutiveWinsCounter();

        //It is necessary to synchronize our identifiers units and identifiers summoned units 
        //Counting from 1000 to get rid of possible collisions
        private int _summonId = 1000;

        /// <summary>
        /// Abilities with a unique group id that each side has used; CanUseUniqueAbility blocks
        /// other abilities of the same group, and SpawnTroops clears the entry of a side that gets
        /// new troops.
        /// </summary>
        private readonly Dictionary<Side/*unit summoner*/, List<BattleAbilityData>> _uniqueAbilitiesUsages = 
            new Dictionary<Side, List<BattleAbilityData>>();

        /// <summary>
        /// Only InitBattleCalculator constructs the calculator, so Init always runs before any
        /// other member is used.
        /// </summary>
        private BattleCalculator()
        {
        }

        /// <summary>
        /// Arguments are the object id, the object ability id and the battle time at which a queued
        /// usage succeeded; FinishBattle removes all handlers.
        /// </summary>
        public event Action<int, int, double> OnUseObjectAbility;
        /// <summary>
        /// Raised with the object id and object ability id when a queued usage came due but the
        /// object refused it.
        /// </summary>
        public event Action<int, int> OnCantUseObjectAbility;

        // The current state of the battle
        public BattleState State { get; private set; }
        // Players structure
        public BattlePlayerObject PlayerBattleObject { get; private set; }
        /// <summary>
        /// Defender-side player object with id RefundPlayerId; it replays the usages queued by
        /// RefundPlayerAbility.
        /// </summary>
        public BattlePlayerObject DefenderPlayerBattleObject { get; private set; }
        /// <summary>
        /// Queued usages for the player object and the attacker hero; Process consumes each one in
        /// the first fight frame that reaches its UseTime, whether or not the ability could be
        /// used.
        /// </summary>
        public IList<AbilityUsage> AbilityUsages { get; private set; }
        // All modifiers action on this battle
        public BattleModifierController BattleModifiers { get; private set; }
        // The current battle time
        public double BattleTime { get; private set; }
        // Data provider for getting access to configurations
        public IBattleDataProvider DataProvider { get; private set; }

        /// <summary>
        /// Read from the initial objects collection built in Init, so it must not be used before
        /// Init.
        /// </summary>
        public int LastWaveNum
        {
            get { return _initialObjects.LastWaveNum; }
        }

        /// <summary>
        /// Built from the initial state in Init; it creates the battle mode and decides whether a
        /// side's hero uses abilities automatically.
        /// </summary>
        public IBattleTypeWrapper BattleType { get; private set; }

        /// <summary>
        /// Each Process call adds exactly this much to BattleTime, so 20 frames make one battle
        /// second and lifetimes tick by the same amount.
        /// </summary>
        private const double _framePeriod = 0.05;
        /// <summary>
        /// Id of the attacker player object; UsePlayerAbility and RefundPlayerAbility queue usages
        /// under this id.
        /// </summary>
        public const int PlayerId = 0;
        /// <summary>
        /// Id of the defender-side refund player object created in CreatePlayerObjects.
        /// </summary>
        public const int RefundPlayerId = -100;

        public BattleTurns BattleTurns { get; private set; }
        /// <summary>
        /// Seeded from the initial state in Init; ability drops draw from it, so the order of draws
        /// decides the outcome.
        /// </summary>
        public SyncedRandom SyncedRandom { get; private set; }
        /// <summary>
        /// Positive infinity until OnUnitMoveDone sees that all units and heroes have stopped;
        /// TryBeginFight starts the fight once BattleTime reaches it.
        /// </summary>
        public double FightStartTime { get; private set; }

        /// <summary>
        /// Created in Init by BattleType; it reports when the fight is ready, the delay before it
        /// starts and whether the battle is finished.
        /// </summary>
        private IBattleModeStrategy _battleMode;
        private InitialObjectsCollection _initialObjects;
        /// <summary>
        /// Null until FinishBattle calls ActualizeWaveChanges; GetBattleResult passes it on as is.
        /// </summary>
        private IList<ObjectWaveChange> _waveChanges;
        /// <summary>
        /// Playable rectangle; position searches reject points outside it. CopyLocationRules moves
        /// it to the current zone.
        /// </summary>
        private Rectd _field;
        /// <summary>
        /// Set by UpdateTargetsRequired or by new units in a frame; Process calls UpdateUnitsTarget
        /// at the end of the frame while it is set.
        /// </summary>
        private bool _updateTargets;
        private BattleInitialState _initialState;
        /// <summary>
        /// Copy of the summons supplied with the initial state; SummonMob can only create mobs
        /// listed here.
        /// </summary>
        private IList<BattleInitialState.Types.Summon> _summonsList;

        /// <summary>
        /// Builds everything that does not depend on spawned objects. BattleTurns, SyncedRandom and
        /// BattleModifiers are created before BattleType and the battle mode, so those can use them
        /// while being built; units are spawned later in BeginBattle.
        /// </summary>
        private void Init(BattleInitialState initialState, IBattleDataProvider dataProvider)
        {
            FightStartTime = double.PositiveInfinity;
            _initialState = initialState;
            _summonsList = new List<BattleInitialState.Types.Summon>(initialState.SummonsList);
            DataProvider = dataProvider;
            // The field starts at x = 0 for zone 0 and is shifted by CopyLocationRules when zones
            // change.
            _field = new Rectd(0, -5, BattleSettings.FieldWidth, BattleSettings.FieldHeight);

            this.BattleTurns = new BattleTurns(this);
            SyncedRandom = new SyncedRandom(initialState.RandomSeed);

            AbilityUsages = new List<AbilityUsage>();
            // Refund usages start empty; RefundPlayerAbility appends to this list.
            _refundPlayerAbilityUsages = new List<AbilityUsage>();
            BattleModifiers = new BattleModifierController(DataProvider);
            BattleModifiers.AppendModifiers(ConvertModifiers(initialState.ModifiersList));

            BattleType = BattleTypeHelper.CreateBattleTypeWrapper(initialState);
            _battleMode = BattleType.CreateBattleMode(this, initialState);

            _initialObjects = new InitialObjectsCollection(initialState.ObjectsList);
        }

        /// <summary>
        /// Wraps each settings modifier for the controller, rewriting MAX_HEALTH_MULTIPLIER into a
        /// UNIT_STAT_MODIFIER on HEALTH with value multiplier minus one and the third argument
        /// true; a multiplier of 1.5 becomes 0.5, and a multiplier of 1 becomes 0. Other modifiers
        /// are wrapped unchanged, and the order of the input list is kept.
        /// </summary>
        public static IList<IBattleModifier> ConvertModifiers(IList<Sh.Settings.BattleModifier> modifiersList)
        {
            var result = new List<IBattleModifier>();
            foreach (var modifier in modifiersList)
            {
                if (modifier.Type == Sh.Settings.BattleModifier.Types.BattleModifierType.MAX_HEALTH_MULTIPLIER)
                {
                    var stat = modifier.GetExtension(MaxHealthMultiplierModifier.Ext);
                    // The replacement keeps the original id, description and conditions, so only
                    // the modifier type and its extension change.
                    var behemothResistanceModifier = new Sh.Settings.BattleModifier(modifier.Id,
                        Sh.Settings.BattleModifier.Types.BattleModifierType.UNIT_STAT_MODIFIER,
                        modifier.Description, modifier.Conditions, null);

                    behemothResistanceModifier.SetExtension(UnitStatBattleModifier.Ext, new UnitStatBattleModifier(new UnitStatModifier(UnitStat.HEALTH, stat.Value - 1, true)));
                    result.Add(new BattleModifierWrapper(behemothResistanceModifier));
                }
                else
                    result.Add(new BattleModifierWrapper(modifier));
            }

            return result;
        }

        /// <summary>
        /// Copies the given usages into a new list, so later removals by Process do not change the
        /// caller's list.
        /// </summary>
        public void SetPlayerAbilityUsages(IList<AbilityUsage> playerAbilityUsages)
        {
            AbilityUsages = new List<AbilityUsage>(playerAbilityUsages);
        }

        /// <summary>
        /// True in Prepare, Fight, ChangeZone and WaitEnd; Process does nothing in None or End.
        /// </summary>
        public bool BattleInProgress()
        {
            return State != BattleState.None && State != BattleState.End;
        }

        /// <summary>
        /// One simulation frame. Order: advance time, move everyone, tick lifetimes, run the fight
        /// step (only in Fight), apply pending additions and removals, drop dead snails, update
        /// targets if needed, then check resurrectors, mind control, fight start and battle end.
        /// Changing this order changes which frame an event lands in.
        /// </summary>
        public void Process()
        {
            if (!BattleInProgress())
                return;

            // Time advances first, so everything in this frame sees the new time; the first frame
            // after BeginBattle runs at 0.05.
            BattleTime += _framePeriod;
            // Movement runs for both sides, heroes and ignored units before any fight logic, so
            // attacks in this frame use the positions after this frame's movement.
            foreach (var unit in _attackerUnitsList)
                unit.ProcessMove(BattleTime);
            foreach (var unit in _defenderUnitsList)
                unit.ProcessMove(BattleTime);
            foreach (var hero in _heroes)
                hero.Value.ProcessMove(BattleTime);
            foreach (var unit in _ignoredUnits)
                unit.ProcessMove(BattleTime);

            // life should tick for all currently active units, regardless of their battle state
            // but not for those created in the current battle tick
            // (so we don't need to check in the unit processing code: all the code there may assume that the unit is alive)
            foreach (var unit in _allUnits)
                unit.ProcessLifetime(_framePeriod);

            // Snails have a lifetime tick like units but are not in _allUnits, so they need their
            // own loop.
            foreach (var snailBase in _snailsList)
                snailBase.ProcessLifetime(_framePeriod);

            if (State == BattleState.Fight)
            {
                //Creating new projectiles and then add them into account
                _projectiles.AddRange(_projectilesToAdd);
                // The buffered projectiles were copied into _projectiles just above, so clearing
                // the buffer does not lose them.
                _projectilesToAdd.Clear();
                foreach (var projectile in _projectiles)
                    projectile.Process(BattleTime);

                //All projectiles are destroyed after a hit
                for (int i = 0; i < _projectiles.Count; i++)
                {
                    // RemoveAt shifts later items down one place, so --i makes the loop check the
                    // element that moved into slot i.
                    if (_projectiles[i].Hit)
                    {
                        _projectiles.RemoveAt(i);
                        --i;
                    }
                }

                // The player object fights first, then the refund object, then the attacker hero's
                // queued abilities, and only then the units.
                if (PlayerBattleObject != null)
                {
                    PlayerBattleObject.ProcessFight(BattleTime);
                    if (AbilityUsages != null)
                    {
                        // Consumed usages are removed after the loop, because the list cannot
                        // change while foreach runs over it.
                        var usedList = new List<AbilityUsage>();
                        // A usage fires when UseTime - BattleTime is below the tolerance, so a
                        // usage whose time has already passed, however long ago, fires at once. It
                        // is consumed even when UseAbility fails, so a refused usage is not
                        // retried.
                        foreach (var usage in AbilityUsages)
                        {
                            //If usage player's ability
                            if (usage.ObjectId == PlayerBattleObject.Id
                                //If less time has passed - the ability may be negligible 
                                && usage.UseTime - BattleTime < MathUtils.TimeTolerance)
                            {
                                if (PlayerBattleObject.UseAbility(usage.ObjectAbilityId))
                                {
                                    if (OnUseObjectAbility != null)
                                        OnUseObjectAbility(PlayerBattleObject.Id, usage.ObjectAbilityId, BattleTime);
                                }
                                else
                                {
                                    if (OnCantUseObjectAbility != null)
                                        OnCantUseObjectAbility(PlayerBattleObject.Id, usage.ObjectAbilityId);
                                }

                                usedList.Add(usage);
                            }
                        }

                        foreach (var usage in usedList)
                            AbilityUsages.Remove(usage);
                    }
                }

                if (DefenderPlayerBattleObject != null)
                {
                    DefenderPlayerBattleObject.ProcessFight(BattleTime);

                    // Refund usages match only when their time is within the tolerance on either
                    // side of BattleTime, unlike the player queue above, which also fires late
                    // usages; the loop runs over a copy so items can be removed inside it.
                    if (_refundPlayerAbilityUsages != null && _refundPlayerAbilityUsages.Count > 0)
                    {
                        foreach (var usage in new List<AbilityUsage>(_refundPlayerAbilityUsages))
                            if (Math.Abs(usage.UseTime - BattleTime) < MathUtils.TimeTolerance)
                            {
                                DefenderPlayerBattleObject.UseAbility(usage.ObjectAbilityId);
                                _refundPlayerAbilityUsages.Remove(usage);
                            }
                    }
                }

                // Only the attacker hero takes queued usages; the defender hero gets no queued
                // usages here. Consumption works as for the player object: each due usage is
                // removed whether or not ActivateAbility succeeds.
                if (AbilityUsages != null)
                    if (_heroes.ContainsKey(Side.SIDE_ATTACKER))
                    {
                        BattleHero hero = _heroes[Side.SIDE_ATTACKER];
                        var actList = new List<AbilityUsage>();
                        foreach (var usage in AbilityUsages)
                        {
                            //If usage hero's ability
                            if (usage.ObjectId == hero.Id
                                //If less time has passed - the ability may be negligible 
                                && usage.UseTime - BattleTime < MathUtils.TimeTolerance)
                            {
                                if (hero.ActivateAbility(usage.ObjectAbilityId))
                                {
                                    if (OnUseObjectAbility != null)
                                        OnUseObjectAbility(hero.Id, usage.ObjectAbilityId, BattleTime);
                                }
                                else
                                {
                                    if (OnCantUseObjectAbility != null)
                                        OnCantUseObjectAbility(hero.Id, usage.ObjectAbilityId);
                                }
                                actList.Add(usage);
                            }
                        }

                        foreach (var usage in actList)
                            AbilityUsages.Remove(usage);
                    }


                // Within a frame attackers act before defenders, then defence objects, snails and
                // the heroes, so an attacker can kill a defender before that defender acts in the
                // same frame.
                foreach (var unit in _attackerUnitsList)
                    unit.ProcessFight(BattleTime);

                foreach (var unit in _defenderUnitsList)
                    unit.ProcessFight(BattleTime);

                foreach (var unit in _defenceObjectsList)
                    unit.ProcessFight(BattleTime);

                foreach (var snailBase in _snailsList)
                    snailBase.Process(BattleTime);

                if (_heroes.ContainsKey(Side.SIDE_ATTACKER))
                    _heroes[Side.SIDE_ATTACKER].ProcessFight(BattleTime);
                if (_heroes.ContainsKey(Side.SIDE_DEFENDER))
                    _heroes[Side.SIDE_DEFENDER].ProcessFight(BattleTime);
            }

            //Units are added to the battle at the end of the frame.
            //This ensures that the appearance of this unit is after its animation, spawn effects,
            //all spell animations on this frame and work out attacks on it 
            //during this frame remain behind him.
            _updateTargets = _unitsToAdd.Count > 0 || _updateTargets;

            // Units added this frame force a target update, because existing units may need to
            // retarget onto them. Each pending unit gets the current time, goes into the list of
            // its DefaultSide and into _allUnits.
            foreach (var unit in _unitsToAdd)
            {
                unit.SetCurTime(BattleTime);

                var list = unit.DefaultSide == Side.SIDE_ATTACKER
                    ? _attackerUnitsList
                    : _defenderUnitsList;
                    list.Add(unit);
                _allUnits.Add(unit.Id, unit);
            }
            _unitsToAdd.Clear();

            // Removals run after the additions, so a unit that was summoned and queued for removal
            // in the same frame is added first and then taken out.
            foreach (var unit in _unitsToRemove)
                RemoveUnit(unit);
            _unitsToRemove.Clear();

            // Walks backwards so RemoveAt does not skip the snail that follows a removed one.
            for (var i = _snailsList.Count - 1; i >= 0; i--)
            {
                var curSnailBase = _snailsList[i];
                if (!curSnailBase.IsDead())
                    continue;

                BattleTurns.UnitDestroy(curSnailBase.Id);
                _snailsList.RemoveAt(i);
            }

            // Runs after the additions and removals so targets are chosen among the units that are
            // actually in the battle.
            if (_updateTargets)
                UpdateUnitsTarget();

            // Resurrectors are checked before the mind-control check and the fight-start and
            // battle-end checks, so those see the resurrector state of this frame.
            TryDropResurrectors();

            TryDiscardInvertSide();

            TryBeginFight();

            TryFinishBattle();
        }

        /// <summary>
        /// Works only in Prepare or ChangeZone. From one second before _cameraReadyTime onward the
        /// mode gets OnFightReady each frame; after MoveToZone at time 10 the camera-ready time is
        /// 14, so the calls begin near 13. The fight starts once BattleTime reaches FightStartTime
        /// set by OnUnitMoveDone.
        /// </summary>
        private void TryBeginFight()
        {
            if (State != BattleState.Prepare && State != BattleState.ChangeZone)
                return;

            if (_cameraReadyTime - 1 - BattleTime < MathUtils.TimeTolerance)
                _battleMode.OnFightReady();

            if (FightStartTime - BattleTime < MathUtils.TimeTolerance)
                BeginFight();
        }

        /// <summary>
        /// No finish check in Prepare; in every other state the battle mode decides, and DEFEAT is
        /// the result unless the mode overwrites it through the ref argument.
        /// </summary>
        private void TryFinishBattle()
        {
            if (State == BattleState.Prepare)
                return;

            var battleResult = BattleResultType.DEFEAT;
            if (_battleMode.TryFinishBattle(ref battleResult))
                FinishBattle(battleResult);
        }
        
        /// <summary>
        /// Checks both side lists; each list holds units by DefaultSide, so mind-controlled units
        /// are found in the list of their original side.
        /// </summary>
        private void TryDiscardInvertSide()
        {
            TryDiscardInvertSide(_attackerUnitsList);
            TryDiscardInvertSide(_defenderUnitsList);
        }
        
        /// <summary>
        /// Ends mind control when nothing else is left on a side: when a list has units whose
        /// current Side differs from DefaultSide and all its other units are dying or dead,
        /// INVERT_UNIT_SIDE effects on those units are stopped. Example: three attacker units, two
        /// dead and one controlled by the defender, means the third unit's effect stops.
        /// </summary>
        private void TryDiscardInvertSide(List<BattleUnit> units) {
            if (units.All(u => u.Side == u.DefaultSide))
                return;

            var mindControlledUnits = units.Where(u => u.Side != u.DefaultSide).ToList();
            
            if (!units.All(u => u.IsDying() || u.IsDead() || mindControlledUnits.Contains(u)))
                return;
            
            foreach (var mindControlledUnit in mindControlledUnits)
            {
                var tmpUnit = mindControlledUnit;
                tmpUnit.InvokeForEachEffectAbilityOfType(Ability.Types.Type.INVERT_UNIT_SIDE, effect => tmpUnit.StopEffectAbility(effect));
            }
        }

        /// <summary>
        /// Runs a whole battle synchronously; the loop only ends when the battle mode reports that
        /// the battle is finished and FinishBattle sets State to End.
        /// </summary>
        public void AutoCalculateFight()
        {
            BeginBattle();
            while (State != BattleState.End)
                Process();
        }

        /// <summary>
        /// Takes the unit out of both side lists and the id index but keeps it in _removedUnits, so
        /// GetResultHealth still reports it when it is an initial unit; _ignoredUnits is not
        /// touched.
        /// </summary>
        public void RemoveUnit(BattleUnit unit)
        {
            _attackerUnitsList.Remove(unit);
            _defenderUnitsList.Remove(unit);
            _allUnits.Remove(unit.Id);
            _removedUnits[unit.Id] = unit;
        }

        /// <summary>
        /// Only sets a flag; the retarget itself happens at the end of the current Process frame.
        /// </summary>
        public void UpdateTargetsRequired()
        {
            _updateTargets = true;
        }

        /// <summary>
        /// Pre-increment, so the first instance id handed out is 1 and ids keep rising for the
        /// whole battle.
        /// </summary>
        public int GetAbilityInstanceId()
        {
            return ++_abilityInstanceId;
        }

        //Turn computation after movement is complete
        public void OnUnitMoveDone(int id, Vector2d curPos, bool teleport)
        {
            this.BattleTurns.MoveDone(id, curPos, teleport);

            if (State == BattleState.Prepare || State == BattleState.ChangeZone)
            {
                if (_unitsReady)
                    return;

                _unitsReady = _allUnits.All(unit => !unit.IsMoving()) 
                    && _heroes.All(kvp => !kvp.Value.IsMoving());
                if (_unitsReady)
                    FightStartTime = Math.Max(BattleTime + _battleMode.GetFightStartDelay(GetZoneNum()), _cameraReadyTime);
            }
            else if (State == BattleState.Fight)
            {
                UpdateTargetsRequired();
            }
        }

        /// <summary>
        /// The projectile goes to the buffer, while its turn is recorded at once, so the turn order
        /// follows the moment of creation.
        /// </summary>
        public void AddProjectile(IBattleProjectile proj)
        {
            _projectilesToAdd.Add(proj);
            this.BattleTurns.AddProjectile(proj.SourceObject, proj.EmitterObject, proj.TargetUnit, proj.AbilityData);
        }

        /// <summary>
        /// Records the cast and then fires ON_ABILITY_START triggers with value 0, so abilities
        /// reacting to a cast start see it in the same frame.
        /// </summary>
        public void AbilityUse(BattleObject source, BattleTarget target, BattleAbilityData abilityData)
        {
            this.BattleTurns.AbilityUse(source, target, abilityData);
            CheckActivateAbilities(ActivateType.ON_ABILITY_START, abilityData,
                source, target.TargetObject, 0, null, AbilityCastContext.Default);
        }

        /// <summary>
        /// DISABLE and TELEPORT results change who can attack whom or where a unit stands, so a
        /// retarget is requested before the result turn is written.
        /// </summary>
        public void ApplyAbilityResult(int id, int targetId, BattleAbilityData abilityData)
        {
            if (abilityData.Ability.Type == Ability.Types.Type.DISABLE ||
                abilityData.Ability.Type == Ability.Types.Type.TELEPORT)
                UpdateTargetsRequired();

            this.BattleTurns.ApplyAbilityResult(id, targetId, abilityData);
        }

        //Death is used by both the game process and the hit object 
        public void UnitDie(BattleUnit deadUnit)
        {
            UpdateTargetsRequired();
            this.BattleTurns.UnitDie(deadUnit);

            CheckAbilityDrop(deadUnit);
            UnitCountChanged(deadUnit);

            if (deadUnit.Initial || deadUnit.Healable || _unitsToRemove.Contains(deadUnit))
                return;
            _unitsToRemove.Add(deadUnit);
        }

        /// <summary>
        /// Broadcasts a trigger to active units and then to heroes; pending units, ignored units,
        /// snails, defence objects and player objects are not asked.
        /// </summary>
        public void CheckActivateAbilities(ActivateType activateType, BattleAbilityData dependedAbilityData,
            BattleObject source, BattleObject target, int dependedValue,
            List<int> dependedAbilityTargets, AbilityCastContext context)
        {
            foreach (var unit in _allUnits)
                unit.CheckActivateAbilities(activateType, dependedAbilityData, 
                    source, target, dependedValue, dependedAbilityTargets, context);

            foreach (var hero in _heroes)
                hero.Value.CheckActivateAbilities(activateType, dependedAbilityData, 
                    source, target, dependedValue, dependedAbilityTargets, context);
        }

        /// <summary>
        /// Gives the ability to the player object (when there is one) and records the drop against
        /// the dead unit's id.
        /// </summary>
        private void DropAbility(int unitId, int objectAbilityId)
        {
            AddPlayerAbility(objectAbilityId);
            this.BattleTurns.DropAbility(unitId, objectAbilityId);
        }

        /// <summary>
        /// One normalized roll is shared by all drop settings: each setting whose boss or mob
        /// chance is at least the roll stays a candidate, so with a roll of 0.3 and chances 0.5 and
        /// 0.2 only the first remains. Candidates the player already holds up to CapacityLimit are
        /// removed, then one is picked with a second draw. The first roll is drawn for each enemy
        /// death once the checks above pass, even if nothing drops.
        /// </summary>
        private void CheckAbilityDrop(BattleUnit unit)
        {
            //Drop only if player has PlayerBattleObject and settings don't equal null or empty
            if (PlayerBattleObject == null ||
                PlayerBattleObject.AbilitiesDropSettings == null ||
                PlayerBattleObject.AbilitiesDropSettings.Count == 0 ||
                unit.Side == PlayerBattleObject.Side)
                return;

            var isBoss = false;
            var mobSettings = DataProvider.GetMobSettings(unit.SourceDataId);
            if (mobSettings != null)
                isBoss = mobSettings.IsBoss();

            var dropRate = SyncedRandom.RangeNormalized();
            var possibleDrops = new List<Sh.ServerInteraction.BattleObject.Types.AbilityDropSettings>();
            foreach (var dropSetting in PlayerBattleObject.AbilitiesDropSettings)
            {
                var currentDropRate = isBoss ? dropSetting.BossDropChance : dropSetting.MobDropChance;
                if (dropRate <= currentDropRate)
                    possibleDrops.Add(dropSetting);
            }

            for (var i = 0; i < possibleDrops.Count; i++)
            {
                // A candidate is dropped when the player already holds CapacityLimit or more
                // copies; with a limit of 2 and 2 held it is removed, and --i keeps the index on
                // the next candidate after RemoveAt.
                var curAbilitiesCnt = PlayerBattleObject.GetAbilitiesCount(possibleDrops[i].ObjectAbilityId);
                if (possibleDrops[i].CapacityLimit <= curAbilitiesCnt)
                {
                    possibleDrops.RemoveAt(i);
                    --i;
                }
            }

            if (possibleDrops.Count == 0)
                return;

            var drop = possibleDrops[SyncedRandom.Range(0, possibleDrops.Count)];
            DropAbility(unit.Id, drop.ObjectAbilityId);
        }

        private void AddPlayerAbility(int objectAbilityId)
        {
            if (PlayerBattleObject == null)
                return;

            PlayerBattleObject.AddAbility(objectAbilityId);
        }

        /// <summary>
        /// Maps unit id to (source data id, health scaled to base) for initial units of the given
        /// DefaultSide, looking at removed units, ignored units and the live side list; an id found
        /// in more than one source keeps the entry written last.
        /// </summary>
        private Dictionary<int, KeyValuePair<int, int>> GetResultHealth(Side side)
        {
            var resultHealth = new Dictionary<int, KeyValuePair<int, int>>();
            var units = (side == Side.SIDE_ATTACKER) ? _attackerUnitsList : _defenderUnitsList;

            var actualUnits = _removedUnits.Values.Where(u => u.DefaultSide == side).Concat(_ignoredUnits.Where(u => u.DefaultSide == side)).Concat(units);
            var initialActualUnits = actualUnits.Where(u => u.Initial);

            foreach (var unit in initialActualUnits)
            {
                resultHealth[unit.Id] = new KeyValuePair<int, int>(unit.SourceDataId, unit.GetScaledToBaseHealth());
            }

            return resultHealth;
        }

        /// <summary>
        /// Records, for each active unit that is neither dying nor dead, the current wave number of
        /// its current Side; GetBattleResult returns the list.
        /// </summary>
        private void ActualizeWaveChanges() 
        {
            _waveChanges = new List <ObjectWaveChange>();

            foreach (var unit in _allUnits)
            {
                if (unit.IsDying () || unit.IsDead ())
                {
                    continue;
                }

                _waveChanges.Add (new ObjectWaveChange(unit.Id, this.GetCurrentWaveNum(unit.Side)));
            }
        }

        /// <summary>
        /// Freezes the battle before reporting: movement, death animations, running and pending
        /// abilities, then snails are killed and wave changes captured. State becomes End before
        /// the result turn is written, and clearing OnUseObjectAbility stops further success
        /// notifications.
        /// </summary>
        private void FinishBattle(BattleResultType battleResult)
        {
            StopAllMovements();
            PlayDeathAnimations();
            StopAllAbilities();
            AbortPendingAbilities();
            foreach (var unit in _snailsList)
                unit.SuddenDeath(false);
            ActualizeWaveChanges();

            this.State = BattleState.End;

            var attackerResultHealth = GetResultHealth(Side.SIDE_ATTACKER);
            var defenderResultHealth = GetResultHealth(Side.SIDE_DEFENDER);
            
            this.BattleTurns.FinishBattle(battleResult, attackerResultHealth, defenderResultHealth);

            OnUseObjectAbility = null;
        }

        /// <summary>
        /// Writes a UnitDie turn for each active unit that is still dying, so its death appears in
        /// the turns before the result or before a new wave spawns.
        /// </summary>
        private void PlayDeathAnimations()                      
        {         
            foreach (var unit in _allUnits) 
            {              
                if (!unit.IsDying())
                {
                    continue;
                }

                this.BattleTurns.UnitDie (unit);
            }
        }

        private void StopAllAbilities()
        {
            foreach (var unit in _allUnits)
                unit.StopAllAbilities();
        }

        private void AbortPendingAbilities()
        {
            foreach (var unit in _allUnits)
                unit.AbortPendingAbilities();
        }

        /// <summary>
        /// Finds a free spot near nearPoint. nearPoint itself is returned if free, without the
        /// field check; otherwise rings grow outward from half the radius in half-radius steps up
        /// to maxDistance, sampling angles around startAngleDeg within plus or minus half of
        /// searchAngle. The first free point inside the field wins; null means nothing was found.
        /// </summary>
        private Vector2d? CircularSearch(int? nearUnitId, Vector2d nearPoint, double nearPointRadius, double maxDistance, double searchAngle, double startAngleDeg = 0)
        {
            if (CanStayInZone(nearUnitId, nearPoint, nearPointRadius, 1))
                return nearPoint;

            var searchHalf = searchAngle / 2;
            // Half the radius is both the first ring distance and the spacing between rings and
            // between samples on a ring; a radius of 1 gives rings at 0.5, 1.0, 1.5 and so on.
            var nearHalf = nearPointRadius / 2;//more narrow
            var curDistance = nearHalf;

            while (curDistance <= maxDistance)
            {
                // Arc length of the searched sector on this ring, split into steps of about
                // nearHalf. Example: distance 0.5, searchAngle 360 gives an arc of about 3.14,
                // ceil(3.14 / 0.5) = 7 steps and deltaAngle of about 51.4 degrees.
                var dist = 2 * Math.PI * curDistance / (360 / searchAngle);
                var countDist = (int)Math.Ceiling(dist / nearHalf);
                var deltaAngle = searchAngle / countDist;
                var curAngle = 0.0;

                while (Math.Abs(curAngle) <= searchHalf)
                {
                    // Degrees to radians; Deg2Rad is about pi/180.
                    var angleRad = (startAngleDeg + curAngle) * MathUtils.Deg2Rad;
                    // Coordinates are rounded to four decimals, so the same search gives the same
                    // points on every run.
                    var posX = Math.Round(nearPoint.x + curDistance * Math.Cos(angleRad), 4);
                    var posY = Math.Round(nearPoint.y + curDistance * Math.Sin(angleRad), 4);
                    var pos = new Vector2d(posX, posY);

                    if (_field.Contains(pos) && CanStayInZone(nearUnitId, pos, nearPointRadius, 1))
                        return pos;

                    // Sequence of angles is 0, +d, -d, +2d, -2d and so on: a positive angle is
                    // mirrored, a negative one is mirrored and widened by d, and the loop ends
                    // when the angle passes half of searchAngle.
                    if (Math.Abs(curAngle) <= float.Epsilon)
                        curAngle += deltaAngle;
                    else if (Math.Sign(curAngle) > 0)
                        curAngle = -curAngle;
                    else
                    {
                        curAngle = -curAngle;
                        curAngle += deltaAngle;
                    }
                }
                curDistance += nearHalf;
            }

            return null;
        }

        /// <summary>
        /// Finds the free point within maxDistance of targetPoint that is closest to nearPoint.
        /// nearPoint is returned if it already lies in range, inside the field and is free.
        /// Otherwise rings around the target are scanned from maxDistance inward, each centred on
        /// the direction towards nearPoint; the best point found so far is kept and returned, or
        /// null.
        /// </summary>
        private Vector2d? DirectionalSearch(int? nearUnitId, Vector2d nearPoint, double nearPointRadius, 
            Vector2d targetPoint, double maxDistance, double searchAngle)
        {
            if ((targetPoint - nearPoint).sqrMagnitude <= maxDistance * maxDistance
                && _field.Contains(nearPoint)
                && CanStayInZone(nearUnitId, nearPoint, nearPointRadius, 1))
                return nearPoint;

            Vector2d? bestPoint = null;

            // Points from the target towards the searching unit, so the scan starts on the
            // target's side that faces the unit.
            var dir = (nearPoint - targetPoint).normalized;
            // The angle is treated as unsigned, up to 180 degrees, and the sign of the cross
            // product puts directions below the x axis into the upper half; a direction of (0, -1)
            // gives 90, then 270.
            var baseAngle = Vector2d.Angle(Vector2d.right, dir);
            if (Vector3d.Cross(Vector2d.right, dir).z < 0)
                baseAngle = 360 - baseAngle;

            var bestSqrDistance = double.PositiveInfinity;
            var searchHalf = searchAngle / 2;
            var nearHalf = nearPointRadius / 2;
            var baseCurAngleRad = baseAngle * MathUtils.Deg2Rad;
            var baseCurAngleCos = Math.Cos(baseCurAngleRad);
            var baseCurAngleSin = Math.Sin(baseCurAngleRad);

            // Scanning starts on the outermost ring, which is usually nearest to a unit standing
            // outside the range.
            var curDistance = maxDistance;

            while (curDistance >= float.Epsilon)
            {
                var baseX = Math.Round(targetPoint.x + curDistance * baseCurAngleCos, 4);
                var baseY = Math.Round(targetPoint.y + curDistance * baseCurAngleSin, 4);
                var basePos = new Vector2d(baseX, baseY);

                // basePos is the point of this ring nearest to nearPoint, and inner rings only lie
                // farther away; once even basePos is farther than the best point found, no inner
                // ring can do better and the search stops.
                if ((basePos - nearPoint).sqrMagnitude > bestSqrDistance)
                    return bestPoint;

                var dist = 2 * Math.PI * curDistance / (360 / searchAngle);
                var countDist = (int)Math.Ceiling(dist / nearHalf);
                var deltaAngle = searchAngle / countDist;
                var curAngle = 0.0;

                while (Math.Abs(curAngle) <= searchHalf)
                {
                    var curAngleRad = (baseAngle + curAngle) * MathUtils.Deg2Rad;
                    var curAngleCos = Math.Cos(curAngleRad);
                    var curAngleSin = Math.Sin(curAngleRad);
                    var curX = Math.Round(targetPoint.x + curDistance * curAngleCos, 4);
                    var curY = Math.Round(targetPoint.y + curDistance * curAngleSin, 4);
                    var curP = new Vector2d(curX, curY);

                    var newSqrDistance = (curP - nearPoint).sqrMagnitude;
                    if (newSqrDistance < bestSqrDistance && _field.Contains(curP) && CanStayInZone(nearUnitId, curP, nearPointRadius, 1))
                    {
                        bestSqrDistance = newSqrDistance;
                        // Inner rings only search within the angle of the point just found, and
                        // the break moves on to the next ring, since the first free point on a
                        // ring is the closest one on it.
                        searchHalf = Math.Abs(curAngle);
                        bestPoint = curP;
                        break;
                    }

                    if (Math.Abs(curAngle) <= float.Epsilon)
                        curAngle += deltaAngle;
                    else if (Math.Sign(curAngle) > 0)
                        curAngle = -curAngle;
                    else
                    {
                        curAngle = -curAngle;
                        curAngle += deltaAngle;
                    }
                }
                // Rings shrink by half the radius; a range of 3 with radius 1 scans 3, 2.5, 2 and
                // so on until the distance drops below float.Epsilon.
                curDistance -= nearHalf;
            }

            return bestPoint;
        }

        public enum ForceType
        {
            Enemies,
            Teammates
        }

        /// <summary>
        /// Uses the object's current Side, so a mind-controlled unit counts as the enemy of its
        /// former teammates.
        /// </summary>
        public List<BattleUnit> GetObjectForces(BattleObject curObject, ForceType type, bool includeNotAdded = false)
        {
            return GetObjectForces(curObject.Side, type, includeNotAdded);
        }

        /// <summary>
        /// Filters active units by current Side; Teammates includes units of the same side, Enemies
        /// every other side. With includeNotAdded the units waiting to join are checked the same
        /// way and appended after the active ones.
        /// </summary>
        public List<BattleUnit> GetObjectForces(Side side, ForceType type, bool includeNotAdded)
        {
            var result = new List<BattleUnit>();
            
            foreach (var unit in _allUnits)
            {
                if ((type == ForceType.Teammates && unit.Side == side) ||
                    (type == ForceType.Enemies && unit.Side != side))
                    result.Add(unit);
            }

            if (includeNotAdded)
            {
                foreach (var unit in _unitsToAdd)
                {
                    if ((type == ForceType.Teammates && unit.Side == side) ||
                        (type == ForceType.Enemies && unit.Side != side))
                        result.Add(unit);
                }
            }

            return result;
        }

        /// <summary>
        /// Range is the attack range plus the target radius, and the search covers a 180-degree
        /// sector facing the attacker, so the unit moves as little as possible; when nothing fits,
        /// a warning is logged and the unit keeps its current position.
        /// </summary>
        public Vector2d GetAttackPos(int attackerId, double attackerRadius, double attackRange, Vector2d attackerPos, Vector2d targetPos, double targetRadius)
        {
            //Find the nearest position, that enable to enforce ability
            //We determine one that allows the unit to make minimal movements
            var point = DirectionalSearch(attackerId, attackerPos, attackerRadius, targetPos, attackRange + targetRadius, 180);
            if (point == null)
            {
                PortableLog.Warning("Can't find pos : " + attackerId + " attackerPos " + attackerPos + " targetPos : " + targetPos);
                return attackerPos;
            }

            return (Vector2d)point;
        }

        /// <summary>
        /// Starts a battle on a calculator built by InitBattleCalculator: time and side powers are
        /// reset, the player objects are created, both sides' current waves are spawned and the
        /// battle mode is notified. The spawned units walk to their start positions, and
        /// OnUnitMoveDone later sets the fight start time.
        /// </summary>
        public void BeginBattle()
        {
            BattleTime = 0;
            State = BattleState.Prepare;

            _attackersPower = 0;
            _defendersPower = 0;

            var playerObjectData = _initialObjects.GetPlayerObjectData();
            CreatePlayerObjects(playerObjectData.Abilities, playerObjectData.AbilitiesDrop);

            SpawnTroops(new List<Side>{ Side.SIDE_ATTACKER, Side.SIDE_DEFENDER });

            _battleMode.OnBattleBegin();
        }
        
        /// <summary>
        /// State is set before the triggers, so FIGHT_BEGIN abilities and the retarget see the
        /// Fight state. UNIT_COUNT_CHANGED fires once per side, with the first not-dead unit of
        /// that side as source; a side with no living unit gets no trigger.
        /// </summary>
        private void BeginFight()
        {
            State = BattleState.Fight;

            this.BattleTurns.BeginFight();
            CheckActivateAbilities(ActivateType.FIGHT_BEGIN, null, null, null, 0, null, AbilityCastContext.Default);

            var unit = _attackerUnitsList.FirstOrDefault(u => !u.IsDead());
            if (unit != null)
                UnitCountChanged(unit);
            unit = _defenderUnitsList.FirstOrDefault(u => !u.IsDead());
            if (unit != null)
                UnitCountChanged(unit);

            UpdateUnitsTarget();
        }

        /// <summary>
        /// Counts the source's teammates that are not dead and passes that count as the trigger
        /// value; five teammates with two dead give 3.
        /// </summary>
        public void UnitCountChanged(BattleObject source)
        {
            var friendlyUnits = source.TeammateUnits(true);
            var number = friendlyUnits.Count(u => !u.IsDead());
            CheckActivateAbilities(ActivateType.UNIT_COUNT_CHANGED, null, source, source, number, 
                null, AbilityCastContext.Default);
        }

        /// <summary>
        /// Collects active and pending units whose circle overlaps the given one. The squared
        /// centre distance, times tolerance, is compared with the squared sum of radii after
        /// rounding to four decimals, so touching counts: distance 2 with radii 1 and 1 gives 4 - 4
        /// = 0, inside. A tolerance above 1 makes units seem farther away. Dead units are not
        /// filtered out.
        /// </summary>
        public List<BattleUnit> GetUnitsInCircle(Vector2d center, double radius, double tolerance = 1)
        {
            var result = new List<BattleUnit>();
            foreach (var unit in _allUnits)
            {
                var sqrDistance =  (center - unit.CurPos).sqrMagnitude * tolerance;
                var radiusSqr = (radius + unit.Radius) * (radius + unit.Radius);
                if (Math.Round(sqrDistance - radiusSqr, 4) < float.Epsilon)
                    result.Add(unit);
            }
            
            foreach (var unit in _unitsToAdd)
            {
                var sqrDistance =  (center - unit.CurPos).sqrMagnitude * tolerance;
                var radiusSqr = (radius + unit.Radius) * (radius + unit.Radius);
                if (Math.Round(sqrDistance - radiusSqr, 4) < float.Epsilon)
                    result.Add(unit);
            }

            return result;
        }

        /// <summary>
        /// Returns active and pending units whose circle touches an axis-aligned rectangle centred
        /// on center.
        /// </summary>
        public List<BattleUnit> GetUnitsInRect(Vector2d center, double width, double height)
        {
            var result = new List<BattleUnit>();
            var allUnits = new List<BattleUnit>(_allUnits);
            allUnits.AddRange(_unitsToAdd);
            var rect = new Rectd(center.x - width / 2, center.y - height / 2, width, height);
            foreach (var unit in allUnits)
            {
                if (Intersects(unit.CurPos, unit.Radius, rect))
                {
                    result.Add(unit);
                }
            }
            return result;
        }

        /// <summary>
        /// Circle-rectangle test on distances folded into one quadrant: too far from the expanded
        /// box means no hit, a centre within the rectangle's band on either axis means a hit, and
        /// otherwise the nearest corner decides. Example: a 2 by 2 rectangle and a circle 1.5 away
        /// on both axes with radius 0.8 give a corner distance of about 0.71, a hit.
        /// </summary>
        private bool Intersects(Vector2d circlePos, double circleRadius, Rectd rect)
        {
            var circleDistance = new Vector2d(Math.Abs(circlePos.x - rect.center.x), Math.Abs(circlePos.y - rect.center.y));

            if (circleDistance.x > (rect.width / 2 + circleRadius)) 
                return false;
            if (circleDistance.y > (rect.height / 2 + circleRadius))
                return false;

            if (circleDistance.x <= (rect.width / 2))
                return true;
            if (circleDistance.y <= (rect.height / 2))
                return true;

            double cornerDistanceSq = Math.Pow(circleDistance.x - rect.width / 2, 2) + Math.Pow(circleDistance.y - rect.height / 2, 2);

            return (cornerDistanceSq <= Math.Pow(circleRadius, 2));
        }

        /// <summary>
        /// A spot is free unless an overlapping unit is alive, not dying, not moving and not the
        /// unit with the given id; moving units are ignored, so a spot a unit is leaving counts as
        /// free.
        /// </summary>
        public bool CanStayInZone(int? unitId, Vector2d point, double radius, double tolerance)
        {
            var nearForces = GetUnitsInCircle(point, radius, tolerance);
            foreach (var item in nearForces)
            {
                if (!item.IsAlive())
                    continue;
                if (item.IsDying() || item.IsMoving())
                    continue;
                if (unitId != null && item.Id == unitId.Value)
                    continue;

                return false;
            }
            return true;
        }

        /// <summary>
        /// Searches the full 360 degrees around targetPos starting at startAngleDeg; on failure it
        /// logs a warning, outputs the zero vector and returns false.
        /// </summary>
        public bool TryGetFreePosAround(int? unitId, Vector2d targetPos, double objectRadius, double findRadius,
            double startAngleDeg, out Vector2d freePos)
        {
            var findPos = CircularSearch(unitId, targetPos, objectRadius, findRadius, 360, startAngleDeg);
            if (findPos == null)
            {
                PortableLog.Warning("Can't find pos around " + targetPos);
                freePos = Vector2d.zero;
                return false;
            }

            freePos = (Vector2d)findPos;
            return true;
        }

        /// <summary>
        /// Summons only mobs listed in the initial state for this summoner, ability and mob id,
        /// otherwise null. A snail goes straight into _snailsList at a fixed zone position with 0
        /// health in its turn; any other mob gets a free spot within SummonRadius of targetPos and
        /// joins _unitsToAdd, entering the battle at the end of the frame.
        /// </summary>
        public IBattleUnit SummonMob(int summonerId, BattleObject summonerObject, Vector2d targetPos,
            BattleAbilityData summonAbilityData, SummonInfo summonInfo)
        {
            var summonData = GetSummonData(summonerId, summonAbilityData, summonInfo.MobId);
            if(summonData == null){
                PortableLog.Error("Can't find summonData");  
                return null;
            }

            var lifetimeController = summonInfo.HasMobLifetime ?
                (ILifetimeController) new LimitedLifetimeController(summonInfo.MobLifetime) :
                new InfiniteLifetimeController();

            var ability = summonAbilityData.Ability.GetExtension(SummonAbility.Ext);
            var isSnail = summonData.Object.Unit.HasCreatureBehavior &&
                      summonData.Object.Unit.CreatureBehavior.Type == CreatureBehavior.Types.Type.SNAIL;

            if (isSnail)
            {
                // Summon ids start at 1001 and rise with each summon, including the one a failed
                // placement below consumes.
                var snailUnit = CreateSnailUnit(summonData.Object, ++_summonId, summonerObject.Side, lifetimeController);
                _snailsList.Add(snailUnit);
                
                var startPos = new Vector2d(summonData.Object.Unit.CreatureBehavior.StartPosX,
                                            summonData.Object.Unit.CreatureBehavior.StartPosY);

                // The passed targetPos is ignored for snails. The defender position is (18, 0)
                // minus the start position, so a start position of (3, 2) in zone 1 gives (20, 0)
                // + (15, -2) = (35, -2).
                targetPos = GetLocationOffset(GetZoneNum());
                targetPos += summonerObject.Side == Side.SIDE_DEFENDER ? new Vector2d(18, 0) - startPos : startPos;
                
                this.BattleTurns.SummonMob(summonData, summonerObject, snailUnit, targetPos, 0, 0);

                snailUnit.SetPos(targetPos);
                return snailUnit;
            }

            var unit = CreateUnit(summonData.Object, ++_summonId, summonerObject.Side,
                false, summonInfo.Healable, lifetimeController);
            
            Vector2d freePos;
            if (TryGetFreePosAround(null, targetPos, unit.Radius, ability.SummonRadius,
                0, out freePos))
            {
                // The unit joins the pending list before its turn and count trigger, so queries
                // with includeNotAdded and GetUnitById already find it.
                _unitsToAdd.Add(unit);

                var health = (int) unit.GetCurStat(UnitStat.HEALTH);
                var maxHealth = unit.MaxHealth;
                this.BattleTurns.SummonMob (summonData, summonerObject, unit, freePos, health, maxHealth);
                UnitCountChanged(unit);
                unit.SetPos(freePos);
                return unit;
            }

            PortableLog.Warning("Can't find pos to summon mob");
            return null;
        }

        public IEnumerable<BattleAbilityData> GetPlayerAbilities()
        {
            // Null when no player object exists yet, that is, before BeginBattle.
            return PlayerBattleObject == null ? null : PlayerBattleObject.AbilitiesData; 
        }

        public Vector2d GetPlayerAbilityCooldown(int abilityId)
        {
            return PlayerBattleObject == null ? Vector2d.zero : PlayerBattleObject.GetAbilityCooldown(abilityId);
        }

        public Vector2d GetHeroAbilityCooldown(int abilityId)
        {
            return _heroes.ContainsKey(Side.SIDE_ATTACKER) ? _heroes[Side.SIDE_ATTACKER].GetAbilityCooldown(abilityId) : Vector2d.zero;
        }

        /// <summary>
        /// Queues the usage at the current time; the next Process frame has a later BattleTime, so
        /// the usage is due and fires in its fight step.
        /// </summary>
        public void UsePlayerAbility(int abilityId)
        {
            AbilityUsages.Add(new AbilityUsage(PlayerId, abilityId, (float) BattleTime));
        }

        public void UseHeroAbility(int abilityId)
        {
            if (_heroes.ContainsKey(Side.SIDE_ATTACKER))
                AbilityUsages.Add(new AbilityUsage(_heroes[Side.SIDE_ATTACKER].Id, abilityId, (float) BattleTime));
        }

        /// <summary>
        /// Created in Init; usages here are replayed by DefenderPlayerBattleObject in Process and
        /// removed once used.
        /// </summary>
        List<AbilityUsage> _refundPlayerAbilityUsages;
        public void RefundPlayerAbility(int abilityId)
        {
            _refundPlayerAbilityUsages.Add(new AbilityUsage(PlayerId, abilityId, (float) BattleTime));
        }

        #region Private

        /// <summary>
        /// Returns the first summon entry whose summoner id, summoner ability id and unit source id
        /// all match, or null.
        /// </summary>
        private BattleInitialState.Types.Summon GetSummonData(int summonerId, BattleAbilityData summonAbilityData,
            int sourceId)
        {
            foreach (var summon in _summonsList)
            {
                if (summon.SummonerId == summonerId
                    && summon.SummonerAbilityId == summonAbilityData.ObjectAbilityId
                    && summon.Object.Unit.SourceId == sourceId)
                    return summon;
            }
            return null;
        }

        private int _abilityInstanceId;
        /// <summary>
        /// Clears the request flag first, even outside the Fight state, so a request made before
        /// the fight is dropped; BeginFight runs its own retarget. Only living units that are not
        /// disabled or teleporting pick new targets.
        /// </summary>
        private void UpdateUnitsTarget()
        {
            _updateTargets = false;
            if (this.State != BattleState.Fight)
                return;

            foreach (var unit in _allUnits)
                if (unit.IsAlive() && !unit.IsDisabled() && !unit.IsTeleport())
                    unit.ProcessToAttackTarget(true);
        }

        /// <summary>
        /// Current zone index, read by CopyLocationRules, GetHeroBeginBattlePos and the zone
        /// strategies.
        /// </summary>
        private int _zoneNum;
        /// <summary>
        /// Latched by OnUnitMoveDone once all units stopped in Prepare or ChangeZone;
        /// ChangeZoneBattleBegin resets it.
        /// </summary>
        private bool _unitsReady;
        /// <summary>
        /// Set by MoveToZone to BattleTime plus 4; it stays 0 until then, so the first fight start
        /// is not held back by it.
        /// </summary>
        private double _cameraReadyTime;
        private const double _cameraMovePeriod = 4;

        private BattleSettings.IUnitLocationRules _attackerLocationRules;
        private BattleSettings.IUnitLocationRules _defenderLocationRules;

        /// <summary>
        /// Builds the formation rules and the field for the given zone, both shifted by the zone
        /// offset; SpawnTroops calls it before creating units, which read the rules for their start
        /// positions.
        /// </summary>
        public void CopyLocationRules(int zoneNum)
        {
            var location = GetLocationOffset(zoneNum);
            _attackerLocationRules = BattleSettings.GetAttackerLocationRules(location);
            _defenderLocationRules = BattleSettings.GetDefenderLocationRules(location);
            _field = new Rectd(location.x, -5, BattleSettings.FieldWidth, BattleSettings.FieldHeight);
        }

        /// <summary>
        /// Zones are laid out along x, 20 units apart; zone 2 starts at (40, 0).
        /// </summary>
        public Vector2d GetLocationOffset(int zoneNum)
        {
            return new Vector2d(zoneNum * 20, 0);
        }

        /// <summary>
        /// Asks whether the initial objects contain objects for the wave after this side's current
        /// one.
        /// </summary>
        public bool HasNextWave(Side side)
        {
            return _initialObjects.HasWaveObjects(side, GetCurrentWaveNum(side) + 1);
        }

        /// <summary>
        /// Advances the wave counter in the objects collection and records the change as a turn,
        /// side by side.
        /// </summary>
        public void IncreaseWaveNum(IList<Side> sides)
        {
            foreach (var side in sides)
            {
                _initialObjects.IncreaseWaveNum(side);
                this.BattleTurns.IncreaseWaveNum(side);
            }
        }

        public int GetCurrentWaveNum(Side side)
        {
            return _initialObjects.GetWaveNum(side);
        }

        /// <summary>
        /// Sets up the current wave for the given sides: movement is stopped, the location rules
        /// and field are rebuilt for the current zone, each side's unique ability usages are
        /// forgotten and its wave objects are created. Dying units then get their death turns.
        /// </summary>
        public void SpawnTroops(List<Side> sides)
        {
            //Movements stop to prevent arbitrary movements to the new positions
            StopAllMovements();

            //Copying the rules after stopped movements - because of this moving
            //teleport-ability are not interrupted
            var zoneNum = GetZoneNum();
            // Zone number must be set through SetZoneNum before this call, because the rules and
            // the field are built from it.
            CopyLocationRules(zoneNum);

            //create new enemies
            foreach (var side in sides)
            {
                // A side with new troops may use any unique ability group again.
                if (_uniqueAbilitiesUsages.ContainsKey(side))
                    _uniqueAbilitiesUsages.Remove(side);

                CreateInitialUnits(side, GetCurrentWaveNum(side));
            }

            PlayDeathAnimations();
        }

        public int GetZoneNum()
        {
            return _zoneNum;
        }

        /// <summary>
        /// Only stores the index; the rules and field change on the next SpawnTroops or
        /// CopyLocationRules call.
        /// </summary>
        public void SetZoneNum(int newZoneNum)
        {
            _zoneNum = newZoneNum;
        }

        private void StopAllMovements()
        {
            foreach (var unit in _allUnits)
                unit.StopMovement();
            foreach (var hero in _heroes.Values)
                hero.StopMovement();
        }

        /// <summary>
        /// Kills snails that are still alive and every living non-initial unit, so only initial
        /// units survive a zone change; dead and dying units are skipped.
        /// </summary>
        public void ForceKillSummons()
        {
            for (var i = _snailsList.Count - 1; i >= 0; i--)
            {
                var curSnailBase = _snailsList[i];
                if (!curSnailBase.IsDead())
                    curSnailBase.SuddenDeath(false);
            }

            foreach (var unit in _allUnits)
            {
                if (unit.IsDead() || unit.IsDying() || unit.Initial)
                    continue;
                unit.SuddenDeath(null, null, true);
            }
        }

        /// <summary>
        /// Clears the battle for a zone change: summons die, player-object abilities stop,
        /// projectiles are dropped, and heroes of the sides that will respawn get OnSquadDeath and
        /// are removed; CreateInitialUnits later creates the next wave's hero.
        /// </summary>
        public void PrepareZoneToChange(List<Side> spawnTroopSides)
        {
            ForceKillSummons();

            //Stop active ability on the zoneChange
            if (PlayerBattleObject != null)
                PlayerBattleObject.StopAbilitiesOnZoneChange();
            if (DefenderPlayerBattleObject != null)
                DefenderPlayerBattleObject.StopAbilitiesOnZoneChange();

            //Remove all projectiles
            _projectiles.Clear();
            _projectilesToAdd.Clear();

            foreach (var side in spawnTroopSides)
            {
                if (!_heroes.ContainsKey(side))
                    continue;

                _heroes[side].OnSquadDeath();
                _heroes.Remove(side);
            }
        }

        /// <summary>
        /// WaitEnd still counts as in progress, so Process keeps running frames and asking the
        /// battle mode whether to finish.
        /// </summary>
        public void WaitForEndBattle()
        {
            State = BattleState.WaitEnd;
        }

        /// <summary>
        /// Resets the ready latch and the fight start time, so OnUnitMoveDone computes a new start
        /// once units stop in the new zone; the zone change is recorded as a turn for the given
        /// side.
        /// </summary>
        public void ChangeZoneBattleBegin( Side side )
        {
            _unitsReady = false;
            FightStartTime = double.PositiveInfinity;

            State = BattleState.ChangeZone;
            this.BattleTurns.ChangeZone(GetZoneNum(), side);
        }

        public enum MoveToZoneStrategy
        {
            Default,
            KeepPosition,
            ReverseKeepPosition,
            ReverseRightBorder,
        }

        /// <summary>
        /// Maps each enum value to a strategy; ReverseKeepPosition is KeepPosition with the reverse
        /// flag set.
        /// </summary>
        private IMoveToZoneStrategy CreateMoveToZoneStrategy(MoveToZoneStrategy moveStrategy)
        {
            switch (moveStrategy)
            {
                case MoveToZoneStrategy.Default:
                    return new DefaultMoveStrategy(this);
                case MoveToZoneStrategy.KeepPosition:
                    return new KeepPositionMoveStrategy(this, false);
                case MoveToZoneStrategy.ReverseKeepPosition:
                    return new KeepPositionMoveStrategy(this, true);
                case MoveToZoneStrategy.ReverseRightBorder:
                    return new ReverseRightBorderMoveStrategy(this);
                default:
                    throw new NotImplementedException("Implement selector for " + moveStrategy);
            }
        }

        /// <summary>
        /// Moves the survivors of one side into the current zone. Only living initial units whose
        /// DefaultSide matches are moved, over a snapshot of _allUnits, while every hero is moved
        /// regardless of side. Both player objects go to the zone's x plus 9, so zone 1 gives x 29,
        /// and the camera is given 4 seconds.
        /// </summary>
        public void MoveToZone(Side unitSide, MoveToZoneStrategy moveStrategyType = MoveToZoneStrategy.Default)
        {
            var moveStrategy = CreateMoveToZoneStrategy(moveStrategyType);

            foreach (var unit in new List<BattleUnit>(_allUnits))
            {
                if (unit.IsDead() || unit.IsDying())
                    continue;
                if (unit.Initial && unit.DefaultSide == unitSide)
                    MoveUnitOnZoneChange(unit, moveStrategy.GetUnitPosition(unit));
            }

            foreach (var hero in _heroes.Values)
                hero.MoveTo(moveStrategy.GetHeroPosition(hero));

            var newPlayersPosition = new Vector2d(GetLocationOffset(GetZoneNum()).x + 9, 0);
            PlayerBattleObject.SetPos(newPlayersPosition);
            DefenderPlayerBattleObject.SetPos(newPlayersPosition);

            _cameraReadyTime = BattleTime + _cameraMovePeriod;
        }

        //Reset unit and move it
        public void MoveUnitOnZoneChange(BattleUnit unit, Vector2d targetPos)
        {
            // Zone-change abilities stop before the move starts, so they don't carry over into the
            // new zone.
            unit.StopAbilitiesOnZoneChange();
            unit.MoveTo(targetPos);
        }

        /// <summary>
        /// Returns the live list, not a copy; changing it changes the battle.
        /// </summary>
        public List<BattleUnit> GetAttackerUnits()
        {
            return _attackerUnitsList;
        }

        public BattleHero GetAttackerHero()
        {
            return GetHero(Side.SIDE_ATTACKER);
        }

        public BattleHero GetDefenderHero()
        {
            return GetHero(Side.SIDE_DEFENDER);
        }

        private BattleHero GetHero(Side side)
        {
            return _heroes.ContainsKey(side) ? _heroes[side] : null;
        }

        public List<BattleUnit> GetDefenderUnits()
        {
            return _defenderUnitsList;
        }

        public bool IsAnyUnitMoving()
        {
            return _allUnits.Any(u => u.IsMoving()) || _heroes.Values.Any(h => h.IsMoving()) || _ignoredUnits.Any(h => h.IsMoving());
        }

        int _attackersPower = 0;
        int _defendersPower = 0;

        /// <summary>
        /// Both player objects get the same abilities and drop settings; only the defender copy is
        /// marked as refund.
        /// </summary>
        private void CreatePlayerObjects(IList<Sh.ServerInteraction.BattleObject.Types.ObjectAbility> abilities,
            IList<Sh.ServerInteraction.BattleObject.Types.AbilityDropSettings> abilityDropSettings)
        {
            PlayerBattleObject = CreatePlayerObject(PlayerId, 0, abilities, abilityDropSettings, Side.SIDE_ATTACKER);
            DefenderPlayerBattleObject = CreatePlayerObject(RefundPlayerId, 0, abilities, abilityDropSettings, Side.SIDE_DEFENDER);
            DefenderPlayerBattleObject.SetRefund();
        }

        /// <summary>
        /// Heroes are created first, so units created afterwards find the side's hero in _heroes
        /// and get its ability and stat scaling. Each hero and unit starts offset by StartOffset
        /// (negated for attackers) and walks to its formation spot; these walks are the moves
        /// OnUnitMoveDone waits for. Power totals grow with each object, and defence objects are
        /// created last.
        /// </summary>
        private void CreateInitialUnits(Side side, int waveNum)
        {
            if (!_initialObjects.HasWaveObjects(side, waveNum))
                return;

            var sideObjects = _initialObjects.GetWaveObjects(side);
            foreach (var objectData in sideObjects.Where(objectData => objectData.HasHero))
            {
                var battleHero = CreateHero(objectData);
                // A second hero object of the same side in one wave replaces the first in _heroes.
                _heroes[side] = battleHero;

                var heroBeginBattlePos = GetHeroBeginBattlePos(battleHero.Side);
                var startOffset = (battleHero.Side == Side.SIDE_ATTACKER) ?
                    -BattleSettings.StartOffset : BattleSettings.StartOffset;
                var heroPosition = heroBeginBattlePos + startOffset;
                this.BattleTurns.UnitCreate(battleHero, objectData, heroPosition, 0, 0);
                battleHero.SetPos(heroPosition);
                battleHero.MoveTo(heroBeginBattlePos);

                if (objectData.Side == Side.SIDE_ATTACKER)
                    _attackersPower += battleHero.GetPower();
                else
                    _defendersPower += battleHero.GetPower();
            }

            foreach (var objectData in sideObjects.Where(objectData => objectData.HasUnit))
            {
                var unitData = objectData.Unit;
                var unit = CreateUnit(objectData, objectData.Id, objectData.Side, true, true, new InfiniteLifetimeController());

                var isAttackerSide = objectData.Side == Side.SIDE_ATTACKER;
                if (isAttackerSide)
                    _attackersPower += new Sh.Units.Power.BattleObjectPowerCalculator(objectData.Unit, DataProvider).Calculate();
                else
                    _defendersPower += new Sh.Units.Power.BattleObjectPowerCalculator(objectData.Unit, DataProvider).Calculate();

                var playerUnits = isAttackerSide ? _attackerUnitsList : _defenderUnitsList;
                playerUnits.Add(unit);

                _allUnits.Add(unit.Id, unit);

                var isBoss = unitData.HasCreatureBehavior && unitData.CreatureBehavior.Type == CreatureBehavior.Types.Type.BOSS;
                // A boss uses its own start position shifted by the zone's x offset; other units
                // take the formation spot for their weapon role.
                var unitPos = !isBoss ? 
                    GetUnitBeginBattlePos(objectData.Side, unit.Role) : 
                    new Vector2d(unitData.CreatureBehavior.StartPosX + GetLocationOffset(GetZoneNum()).x,
                                 unitData.CreatureBehavior.StartPosY);
                var startPosOffset = (objectData.Side == Side.SIDE_ATTACKER) ?
                    -BattleSettings.StartOffset : BattleSettings.StartOffset;
                var position = unitPos + startPosOffset;
                this.BattleTurns.UnitCreate(unit, objectData, position, (int)unit.GetCurStat(UnitStat.HEALTH), unit.MaxHealth);
                unit.SetPos(position);
                unit.MoveTo(unitPos);
            }

            foreach (var objectData in sideObjects.Where(objectData => objectData.HasDefence))
            {
                var defenceObject = CreateDefenceObject(objectData, objectData.Id, objectData.Side);
                _defenceObjectsList.Add(defenceObject);
            }
        }

        /// <summary>
        /// Builds a defence object with its abilities and the current battle modifiers; it is given
        /// a position only when its type data has one.
        /// </summary>
        private BattleDefenceObject CreateDefenceObject(Sh.ServerInteraction.BattleObject objectData, int battleId, Side side)
        {
            var defObject = new BattleDefenceObject(this);
            var defenceData = objectData.Defence;
	        var abilityBuild = new ObjectAbilityBuilder(battleId, 
		        side,
		        objectData.AbilitiesList, 
		        BattleModifiers, 
		        DataProvider.AbilityData);
            defObject.Init(battleId, defenceData.Id, objectData.SummonerId, side, 
	            abilityBuild.Build(), 
	            objectData.WaveNum, new InfiniteLifetimeController());
	        
	        var defence = DataProvider.Defence.GetTypeForSubtype(objectData.Defence.Id);
            if (defence!=null && defence.HasPosition)
                defObject.SetPos(new Vector2d(defence.Position.X, defence.Position.Y));
            return defObject;
        }

        /// <summary>
        /// Places the object at (9, 0), the zone-0 spot that MoveToZone later shifts by the zone
        /// offset.
        /// </summary>
        private BattlePlayerObject CreatePlayerObject(int battleId, int summonerId, IList<Sh.ServerInteraction.BattleObject.Types.ObjectAbility> abilities,
            IList<Sh.ServerInteraction.BattleObject.Types.AbilityDropSettings> abilityDropSettings, Side side)
        {
            var playerObject = new BattlePlayerObject(this);

            var currentWaveNum = GetCurrentWaveNum(side);
            var abilityBuild = new ObjectAbilityBuilder(battleId, side, abilities, BattleModifiers, DataProvider.AbilityData);
            playerObject.Init(battleId, 0, summonerId, side, 
	            abilityBuild.Build(), currentWaveNum, new InfiniteLifetimeController());
            playerObject.SetAbilitiesDropSettings(abilityDropSettings);

            playerObject.SetPos(new Vector2d(9, 0));

            return playerObject;
        }

        private BattleHero CreateHero(Sh.ServerInteraction.BattleObject objectData)
        {
            var hero = new BattleHero(this);
            hero.Init(objectData, new InfiniteLifetimeController(), BattleType.IsAutoHeroAbility(objectData.Side));
            return hero;
        }

        public static WeaponRole GetWeaponRole(Sh.ServerInteraction.BattleUnit unitData, IBattleDataProvider dataProvider)
        {
            WeaponRole role = Sh.Settings.WeaponRole.UNKNOWN_ROLE;

            var weaponEntry = GetCurrentWeapon(unitData, dataProvider.AbilityData);
            // Without a default attack weapon the role stays UNKNOWN_ROLE.
            if (weaponEntry != null)
                role = dataProvider.EquipmentData.GetEquipmentTier(weaponEntry.TierId).WeaponRole;
            return role;
        }

        /// <summary>
        /// Builds a unit and its stat pipeline: base stats from the unit data, optionally with a
        /// max-health override; base health is recorded before any scaling. Initial units then get
        /// hero scaling and extra damage modifiers for each attack type, and every unit gets the
        /// global modifier scaling last. Summons are created with initial false, so they skip the
        /// hero and damage steps.
        /// </summary>
        private BattleUnit CreateUnit(Sh.ServerInteraction.BattleObject objectData, int battleId, Side side, 
            bool initial, bool healable, ILifetimeController lifetimeController)
        {
            var unit = new BattleUnit(this);
            var unitData = objectData.Unit;
            var weaponRole = GetWeaponRole(unitData, DataProvider);
            // A unit can move unless its creature behavior forbids it; units without a behavior
            // can always move.
            var creatureMovable = !unitData.HasCreatureBehavior || unitData.CreatureBehavior.CanMove;

            unit.SetCurTime(this.BattleTime);

            BattleHero hero = _heroes.ContainsKey(side) ? _heroes[side] : null;
            var abilityBuilder =
                new ObjectAbilityBuilder(battleId, side, objectData.AbilitiesList, BattleModifiers,
                    DataProvider.AbilityData);
            // Only initial units of a side with a hero get hero abilities.
            if (hero != null && initial)
                abilityBuilder.SetHero(hero, weaponRole, _summonsList);

            unit.Init(battleId, unitData.SourceId, objectData.SummonerId, side, abilityBuilder.Build(), 
                GetCurrentWaveNum(side), weaponRole, creatureMovable, initial, healable, lifetimeController);
            
            IUnitStatsProvider statsProvider = UnitStats.CreateFromBattleUnit(unitData, DataProvider.StatData, DataProvider.GemstonesData);
            if (unitData.HasMaxHealth)
                statsProvider = new MaxHealthModifiedUnitStatProvider(statsProvider, unitData.MaxHealth, DataProvider.StatData);

            // Base health is taken before the hero and global scaling below.
            unit.SetBaseHealth(statsProvider.GetBaseWithModifiers(UnitStat.HEALTH).ExactInt());

            IList<VariableDamage> damageModifiersList = unitData.DamageModifiersList;
            if (initial)
            {
                if (hero != null)
                    statsProvider = new ScaledUnitStats(statsProvider, DataProvider.StatData, new BattleHeroStatModifierProvider(unit, hero));

                var attackTypesList =
                    unit.AttackAbility.AbilityEntry
                        .GetExtension(DefaultAttackAbilityEntry.Ext)
                        .DamageList
                        .Select(d => d.Type);

                foreach (var attackType in attackTypesList)
                {
                    var attackModifiers = BattleModifiers.GetUnitDamageModifiers(attackType, side, weaponRole);
                    if (attackModifiers.Count > 0)
                    {
                        // A new list is built so the list in the unit data is not changed.
                        var newList = new List<VariableDamage>(damageModifiersList);
                        newList.AddRange(attackModifiers);
                        damageModifiersList = newList;
                    }
                }
            }

            statsProvider = new ScaledUnitStats(statsProvider, DataProvider.StatData, new GlobalUnitStatModifiersProvider(unit, BattleModifiers));

            unit.InitStats(statsProvider, unitData.BattleStatsList.Select(b => b.Type).ToList(), damageModifiersList);
            return unit;
        }

        /// <summary>
        /// Snails get their raw battle stats and abilities, without the stat providers, hero
        /// scaling or damage modifiers that CreateUnit applies.
        /// </summary>
        private SnailUnit CreateSnailUnit(Sh.ServerInteraction.BattleObject objectData, int battleId, Side side, ILifetimeController lifetimeController)
        {
            var unit = new SnailUnit(this);
            unit.SetCurTime(this.BattleTime);
            var unitData = objectData.Unit;
            
            var stats = new List<UnitStatValue>(unitData.BattleStatsList);
            var abilityBuild = new ObjectAbilityBuilder(battleId, side, objectData.AbilitiesList, 
                BattleModifiers, DataProvider.AbilityData);
            
            unit.Init(battleId, unitData.SourceId, objectData.SummonerId, side, abilityBuild.Build(), GetCurrentWaveNum(side), stats, lifetimeController);
            return unit;
        }

        public static EquipmentEntry GetCurrentWeapon(Sh.ServerInteraction.BattleUnit unitData, IDataHelperAbility dataHelperAbility)
        {
            EquipmentEntry weaponEntry = null;
            // Within each list the last equipment with a DEFAULT_ATTACK ability wins, because break leaves
            // only the parameter loop. A match in the slots overrides one from the default items.
            foreach (var equipment in unitData.DefaultItemsList)
            {
                foreach (var parameter in equipment.ParametersList)
                {
                    if (parameter.Type != ParameterEntry.Types.Type.ABILITY_PARAMETER)
                        continue;
                    var abilityData = parameter.GetExtension(AbilityParameterEntry.Ext);
                    var ability = dataHelperAbility.GetAbilityByEntry(abilityData.AbilityEntry);
                    if (ability.Type != Ability.Types.Type.DEFAULT_ATTACK)
                        continue;
                    weaponEntry = equipment;
                    break;
                }
            }

            foreach (var slot in unitData.SlotsList)
            {
                var equipmentEntry = slot.Equipment;
                foreach (var parameter in equipmentEntry.ParametersList)
                {
                    if (parameter.Type != ParameterEntry.Types.Type.ABILITY_PARAMETER)
                        continue;
                    var abilityData = parameter.GetExtension(AbilityParameterEntry.Ext);
                    var ability = dataHelperAbility.GetAbilityByEntry(abilityData.AbilityEntry);
                    if (ability.Type != Ability.Types.Type.DEFAULT_ATTACK)
                        continue;
                    weaponEntry = equipmentEntry;
                    break;
                }
            }
            return weaponEntry;
        }

        /// <summary>
        /// Reads the rules built by CopyLocationRules, so it needs a SpawnTroops or
        /// CopyLocationRules call first.
        /// </summary>
        public Vector2d GetUnitBeginBattlePos(Side side, WeaponRole role)
        {
            var rules = side == Side.SIDE_ATTACKER ? _attackerLocationRules : _defenderLocationRules;
            return rules.GetPosition(role);
        }

        /// <summary>
        /// The defender position mirrors the attacker's across x = 18 and both are shifted by the
        /// zone offset; a start x of 3 gives 3 for attackers and 15 for defenders in zone 0, and 23
        /// and 35 in zone 1.
        /// </summary>
        public Vector2d GetHeroBeginBattlePos(Side side)
        {
            var localHeroPos = side == Side.SIDE_ATTACKER ?
                BattleSettings.HeroStartPosition :
                new Vector2d(18.0 - BattleSettings.HeroStartPosition.x, BattleSettings.HeroStartPosition.y);
            var heroPos = GetLocationOffset(GetZoneNum()) + localHeroPos;
            return heroPos;
        }
        #endregion

        /// <summary>
        /// Public entry point: the initial state first goes through
        /// BattleHelper.PrepareInitialState, then Init runs, and optional pre-recorded usages
        /// become the ability queue.
        /// </summary>
        public static BattleCalculator InitBattleCalculator(BattleInitialState battleState,
            IBattleDataProvider dataProvider, IList<AbilityUsage> playerAbilityUsages = null)
        {
            var battleCalculator = new BattleCalculator();
            battleCalculator.Init(BattleHelper.PrepareInitialState(battleState, dataProvider), dataProvider);
            if (playerAbilityUsages != null)
                battleCalculator.SetPlayerAbilityUsages(playerAbilityUsages);
            return battleCalculator;
        }

        /// <summary>
        /// Expects the last turn to be the result written by FinishBattle; if it has no result
        /// extension, an error is logged and DEFEAT with an empty health list is returned.
        /// Statistics are computed from the initial state, the summons and all turns.
        /// </summary>
        public ClientBattleResult GetBattleResult()
        {
            var turnList = this.BattleTurns.GetList();
            var result = this.BattleTurns.GetLastTurn().Action.GetExtension(BattleResultAction.Ext);

            IList<ClientBattleResult.Types.UnitHealth> healthList;
            BattleResultType resultType;

            if (result == null)
            {
                PortableLog.Error("No battle result turn found");
                resultType = BattleResultType.DEFEAT;
                healthList = new List<ClientBattleResult.Types.UnitHealth>();
            }
            else
            {
                resultType = result.Result;
                healthList = result.UnitsHealthList;
            }

            var statistic = BattleStatistics.Calculate (_initialState, _summonsList, DataProvider, turnList);

            return new ClientBattleResult(resultType, turnList, _attackersPower, _defendersPower, statistic,
                healthList, _waveChanges);
        }

        /// <summary>
        /// Returns the live pending list, not a copy.
        /// </summary>
        public List<BattleUnit> GetUnitsToAddList()
        {
            return _unitsToAdd;
        }

        public IEnumerable<BattleUnit> GetActiveBattleUnitList()
        {
            return _allUnits;
        }

        public int GetAttackersPower()
        {
            return _attackersPower;
        }

        public int GetDefendersPower()
        {
	        return _defendersPower;
        }

        /// <summary>
        /// Registers abilities with a unique group id per side of the caster; registering the same
        /// ability data twice keeps one entry.
        /// </summary>
        public void RegisterUniqueAbilityUsage(BattleObject curObject, BattleAbilityData abilityData)
        {
            if (!abilityData.Ability.HasUniqueGroupId)
                return;

            if (!_uniqueAbilitiesUsages.ContainsKey(curObject.Side))
                _uniqueAbilitiesUsages.Add(curObject.Side, new List<BattleAbilityData>());

            if (!_uniqueAbilitiesUsages[curObject.Side].Contains(abilityData))
                _uniqueAbilitiesUsages[curObject.Side].Add(abilityData);
        }

        /// <summary>
        /// Walks the side's registered list in order: the same ability data found first allows the
        /// use, and another ability of the same group found first blocks it. Example: with A
        /// registered from group 5, B from group 5 is refused while A itself is allowed; a side
        /// with nothing registered may use anything.
        /// </summary>
        public bool CanUseUniqueAbility(BattleObject curObject, BattleAbilityData abilityData)
        {
            if (!_uniqueAbilitiesUsages.ContainsKey(curObject.Side))
                return true;

            var oppositeAbilityList = _uniqueAbilitiesUsages[curObject.Side];
            foreach (var oppositeAbility in oppositeAbilityList)
            {
                if (oppositeAbility == abilityData)
                    return true;

                if (oppositeAbility.Ability.UniqueGroupId == abilityData.Ability.UniqueGroupId)
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Drops a unit's resurrector once the resurrector reports it is no longer valid; only
        /// active units are checked.
        /// </summary>
        public void TryDropResurrectors()
        {
            foreach (var battleUnit in _allUnits)
            {
                if (battleUnit.Resurrector == null)
                    continue;
                if (!battleUnit.Resurrector.ShouldInvalidateResurrector())
                    continue;

                battleUnit.Resurrector = null;
            }
        }

        /// <summary>
        /// Main ability of the attacker hero, or null without one.
        /// </summary>
        public BattleAbilityData GetHeroAbility()
        {
            if (_heroes.ContainsKey (Side.SIDE_ATTACKER))
                return _heroes[Side.SIDE_ATTACKER].GetMainAbility();

            return null;
        }

        /// <summary>
        /// Moves a unit between the active collections and the ignored list; the Contains checks
        /// make repeated calls harmless. Restoring puts the unit back into the list of its
        /// DefaultSide and into _allUnits.
        /// </summary>
        public void SetUnitIgnored(BattleUnit unit, bool ignore)
        {
            if (ignore)
            {
                if (!_ignoredUnits.Contains(unit))
                {
                    _attackerUnitsList.Remove (unit);
                    _defenderUnitsList.Remove (unit);
                    _allUnits.Remove(unit.Id);
                    _ignoredUnits.Add (unit);
                }
            }
            else
            {
                if (_ignoredUnits.Contains(unit))
                {
                    switch (unit.DefaultSide)
                    {
                        case Side.SIDE_ATTACKER:
                            _attackerUnitsList.Add (unit);
                            break;
                        case Side.SIDE_DEFENDER:
                            _defenderUnitsList.Add (unit);
                            break;
                    }
                    _allUnits.Add(unit.Id, unit);
                    _ignoredUnits.Remove (unit);
                }
            }
        }

        /// <summary>
        /// Searches active units first, then pending ones; removed and ignored units give null.
        /// </summary>
        public BattleUnit GetUnitById(int id)
        {
            if (_allUnits.ContainsKey(id))
                return _allUnits[id];
            return _unitsToAdd.FirstOrDefault(u => u.Id == id);
        }

        /// <summary>
        /// The counter returns a signed multiplier whose sign picks the debuffed side, zero or more
        /// for the attacker; a turn is recorded only when the battle modifiers actually changed.
        /// </summary>
        public void HandleWin(Side roundWinnerSide)
        {
            var debuffMultiplier = _consecutiveWinsCounter.HandleWin(roundWinnerSide);
            var isDebuffChanged = BattleModifiers.TryUpdateConsecutiveWins(debuffMultiplier);

            if (!isDebuffChanged)
                return;

            var debuffSide = debuffMultiplier >= 0 ? Side.SIDE_ATTACKER : Side.SIDE_DEFENDER;

            BattleTurns.SetGlobalDebuff(debuffSide, Math.Abs(BattleModifiers.GetConsecutiveWinDebuffMultiplier(debuffSide, false)));
        }

        /// <summary>
        /// None until BeginBattle, Prepare while troops walk in, Fight during combat, ChangeZone
        /// while moving to a new zone, WaitEnd set from outside by WaitForEndBattle, End after
        /// FinishBattle.
        /// </summary>
        public enum BattleState
        {
            None,
            Prepare,
            Fight,
            ChangeZone,
            End,
            WaitEnd
        }

        /// <summary>
        /// Compares actual with compareTo; actual 3, compareTo 5 and LESS give true, and an unknown
        /// compare type throws.
        /// </summary>
        public static bool IsComparisonValid(int actual, int compareTo, CompareType compareType)
        {
            switch (compareType)
            {
                case CompareType.EQUAL:
                    return actual.CompareTo(compareTo) == 0;
                case CompareType.LESS:
                    return actual.CompareTo(compareTo) < 0;
                case CompareType.LESS_OR_EQUAL:
                    return actual.CompareTo(compareTo) <= 0;
                case CompareType.MORE:
                    return actual.CompareTo(compareTo) > 0;
                case CompareType.MORE_OR_EQUAL:
                    return actual.CompareTo(compareTo) >= 0;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Sends units and heroes to their regular formation spots in the current zone.
        /// </summary>
        private class DefaultMoveStrategy : IMoveToZoneStrategy
        {
            private readonly BattleCalculator _battleCalculator;

            public DefaultMoveStrategy(BattleCalculator battleCalculator)
            {
                _battleCalculator = battleCalculator;
            }

            public Vector2d GetUnitPosition(BattleUnit unit)
            {
                return _battleCalculator.GetUnitBeginBattlePos(unit.DefaultSide, unit.Role);
            }

            public Vector2d GetHeroPosition(BattleHero hero)
            {
                return _battleCalculator.GetHeroBeginBattlePos(hero.DefaultSide);
            }
        }

        private class KeepPositionMoveStrategy : IMoveToZoneStrategy
        {
            private readonly BattleCalculator _battleCalculator;
            private readonly bool _reverse;

            public KeepPositionMoveStrategy(BattleCalculator battleCalculator, bool reverse)
            {
                _battleCalculator = battleCalculator;
                _reverse = reverse;
            }

            /// <summary>
            /// Shifts the unit by 20, the width of one zone in GetLocationOffset, keeping its place
            /// in the formation; reverse shifts it left instead. Heroes still go to their start
            /// spot.
            /// </summary>
            public Vector2d GetUnitPosition(BattleUnit unit)
            {
                const double offset = 20;
                return new Vector2d(unit.CurPos.x + (_reverse ? -offset : offset), unit.CurPos.y);
            }

            public Vector2d GetHeroPosition(BattleHero hero)
            {
                return _battleCalculator.GetHeroBeginBattlePos(hero.DefaultSide);
            }
        }

        private class ReverseRightBorderMoveStrategy : IMoveToZoneStrategy
        {
            private readonly BattleCalculator _battleCalculator;

            public ReverseRightBorderMoveStrategy(BattleCalculator battleCalculator)
            {
                _battleCalculator = battleCalculator;
            }

            public Vector2d GetUnitPosition(BattleUnit unit)
            {
                // Lines units up at the zone's x plus 15, keeping their y; zone 2 gives x 55.
                return new Vector2d(_battleCalculator.GetLocationOffset(_battleCalculator.GetZoneNum()).x + 18 - 3, unit.CurPos.y);
            }

            public Vector2d GetHeroPosition(BattleHero hero)
            {
                return new Vector2d(_battleCalculator.GetLocationOffset(_battleCalculator.GetZoneNum()).x + 18 - 3, hero.CurPos.y);
            }
        }

        /// <summary>
        /// Chooses where units and heroes go when MoveToZone runs.
        /// </summary>
        private interface IMoveToZoneStrategy
        {
            Vector2d GetUnitPosition(BattleUnit unit);
            Vector2d GetHeroPosition(BattleHero hero);
        }
    }
}
