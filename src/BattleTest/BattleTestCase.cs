/*
 * Runs one scripted battle test. A subclass declares units for two sides, and the base class sends
 * them to the server through BattleTestHelper. It rebuilds the returned battle locally in a
 * BattleCalculator and follows it turn by turn. Every added turn goes to Execute, which sets the
 * timeout and the extra data on the first turn, then calls the subclass's ExecuteTest while the
 * fight runs. Inside ExecuteTest the subclass inspects only the latest turn through the query and
 * Assert helpers, which share a -1 wildcard convention and end the test through Finish. Finish
 * records the verdict, detaches from the turn event and fires the completion callback at most
 * once.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using BattleEmulation;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.Utils.Log;
using UnityEngine;
using static Sh.ServerInteraction.StartCustomBattleRequest.Types;
using BattleObject = BattleEmulation.BattleObject;
using BattleUnit = BattleEmulation.BattleUnit;

namespace BattleTest
{
    /// <summary>
    /// Base class to test battle logic
    /// </summary>
    public abstract class BattleTestCase
    {
        #region Public or Protected Fields

        /// <summary>
        /// The ids the first and second unit added get, as the cases that write them out use 1 and
        /// 2.
        /// </summary>
        protected const int FIRST_UNIT = 1;
        protected const int SECOND_UNIT = 2;
        
        /// <summary>
        /// Attacker's units. Only 6 units for each wave are available!
        /// </summary>
        protected List<CustomBattleUnit> AttackerUnits;
        
        /// <summary>
        /// Defencer's units. Only 6 units for each wave are available!
        /// </summary>
        protected List<CustomBattleUnit> DefenderUnits;
        
        /// <summary>
        /// BattleType
        /// </summary>
        private BattleType _battleType;
        
        /// <summary>
        /// Battle modifiers
        /// </summary>
        private IList<int> _battleModifiers;
        
        /// <summary>
        /// Currently started battle's objects
        /// </summary>
        private readonly List<BattleObject> _battleObjects = new List<BattleObject>();

        /// <summary>
        /// OnTimeOut action will be called or not
        /// </summary>
        protected bool IsPassedOnTimeOut = false;

        /// <summary>
        /// Timeout in seconds after battle started when OnTimeOut() will be called
        /// </summary>
        protected double TestTimeOut = 25;
        
        /// <summary>
        /// Description if test timed out
        /// </summary>
        protected string TimeOutDescription = "Test timed out on execution";

        /// <summary>
        /// Is test is passed or not
        /// </summary>
        public bool IsPassed { get; protected set; }
        
        /// <summary>
        /// Executed test description
        /// </summary>
        public string TestDescription { get; protected set; }
        
        /// <summary>
        /// Description of why test failed
        /// </summary>
        public string FailReason { get; protected set; }

        /// <summary>
        /// Set on the first handled turn, so the timeout shift and SetAdditionalData run only once.
        /// Nothing in this class resets it, so one instance serves a single run.
        /// </summary>
        private bool _isTestDataSet;

        #endregion
        
        #region Private or Internal Fields

        /// <summary>
        /// Currently executing battle calculator
        /// </summary>
        private BattleCalculator _battleCalculator;
        
        /// <summary>
        /// Defence list. We use that list to find BattleObject during test execution
        /// </summary>
        private FieldInfo _defencesListField;
        
        /// <summary>
        /// Snails list. We use that list to find BattleObject during test execution
        /// </summary>
        private FieldInfo _snailsListField;
        
        /// <summary>
        /// Last battle turn added.
        /// </summary>
        protected ObjectTurn CurrentTurn;
        
        /// <summary>
        /// Tolerance for floating point value asserts
        /// </summary>
        private const double _floatingPointTolerance = 0.001;

        #endregion

        #region Unity Flow Methods

        /// <summary>
        /// Completion callback added in Init. Finish invokes it and then nulls it, and Execute
        /// reads the null to tell that the test has already ended.
        /// </summary>
        private Action _onCaseCompleted;
        
        #endregion
        
        #region Protected Methods And Overrides

        /// <summary>
        /// Method for setting up battle units with AddMob(side, mobId, mobLevel, waveNum = 0) or AddUnit(side, stat, itmes, abilities, waveNum = 0)
        /// </summary>
        protected abstract void SetBattleUnits();
        
        /// <summary>
        /// Describe the test here
        /// </summary>
        protected abstract void SetTestDescription();

        /// <summary>
        /// Executes the test and checks if results are as expected
        /// </summary>
        protected abstract void ExecuteTest();

        /// <summary>
        /// Method is called to set test data BEFORE the first battle turn is handled.
        /// Good place to SetBattleType() / SetBattelModifiers()
        /// </summary>
        protected virtual void SetAdditionalData()
        {
            
        }

        /// <summary>
        /// Called when battle reached timeout
        /// </summary>
        protected virtual void OnTimeOut()
        {
            
        }

        #endregion
        
        #region Public Methods
        
        /// <summary>
        /// Runs the setup in a fixed order: description, fresh side lists, SetBattleUnits to fill
        /// them, then the callback. If the unit check fails, Finish fires the callback at once and
        /// no battle is requested. Otherwise the request carries whatever _battleType and
        /// _battleModifiers hold at this moment, which are the enum default and null if they were
        /// never set. StartBattle runs when the response arrives.
        /// </summary>
        public void Init(Action action)
        {
            // The description is set first, so it exists even when the unit check fails straight
            // away.
            SetTestDescription();
            
            // Initializing battle units
            AttackerUnits = new List<CustomBattleUnit>();
            // New lists on every call drop units from any earlier run. AddMob and AddUnit need
            // these lists to exist, which is why SetBattleUnits is called after them.
            DefenderUnits = new List<CustomBattleUnit>();
            SetBattleUnits();

            // Will be called when test will be completed
            _onCaseCompleted += action;

            // A failed check has already called Finish, so the caller's callback has run with
            // IsPassed false before Init returns.
            if (!CheckUnitSetup())
            {
                return;
            }

            // Starting battle
            var battleSettings = new BattleTestSettings(AttackerUnits, DefenderUnits, _battleType, _battleModifiers);
            // StartBattle is the response handler. No calculator exists until it runs, so every
            // helper that reads _battleCalculator needs this response first.
            BattleTestHelper.StartBattle(battleSettings, StartBattle);
        }

        /// <summary>
        /// Saves the raw response, rebuilds the battle from response.Battle with the shared
        /// BattleDataProvider, subscribes Execute, then starts automatic calculation. Subscribing
        /// before AutoCalculateFight means the handler is attached before the calculator adds
        /// turns.
        /// </summary>
        private void StartBattle(AttackResultResponse response)
        {
            // Writes to the same battle.bytes path under Application.persistentDataPath on every
            // run, so the file holds only the latest response.
            File.WriteAllBytes(Application.persistentDataPath + "/battle.bytes", response.ToByteArray());
            
            // Recreate battle locally and listening for turn
            var battleInitialState = response.Battle;
            _battleCalculator = BattleCalculator.InitBattleCalculator(battleInitialState, Sh.DataHelper.BattleDataProvider, null);
            _battleCalculator.BattleTurns.OnTurnAdded += Execute;
            _battleCalculator.AutoCalculateFight();
        }
        
        /// <summary>
        /// Rejects a setup that has more than 6 units in any single wave on either side, or that
        /// leaves a side empty. Each failure finishes the test with its own reason and returns
        /// false.
        /// </summary>
        private bool CheckUnitSetup()
        {
            if (IsUnitsCountExceedLimit(AttackerUnits) || IsUnitsCountExceedLimit(DefenderUnits))
            {
                Finish(false, "Attacker or Defender side has more than 6 units");
                return false;
            }

            if (AttackerUnits.Count == 0 || DefenderUnits.Count == 0)
            {
                Finish(false, "Not enough units for run. Use SetBattleUnits() to set up combatants.");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Counts units per WaveNum and stops at the first wave that would reach a seventh unit.
        /// Example: six units in wave 0 plus six in wave 1 pass, while a seventh unit with WaveNum
        /// 0 returns true. An empty list returns false.
        /// </summary>
        private bool IsUnitsCountExceedLimit(List<CustomBattleUnit> units)
        {
            var wavesAndUnitsCount = new Dictionary<int, int>();
            foreach (var unit in units)
            {
                if (wavesAndUnitsCount.ContainsKey(unit.WaveNum))
                {
                    if (wavesAndUnitsCount[unit.WaveNum] + 1 > 6)
                    {
                        return true;
                    }
                    wavesAndUnitsCount[unit.WaveNum] += 1;
                }
                else
                {
                    // The first unit seen for a wave starts that wave's count at 1.
                    wavesAndUnitsCount.Add(unit.WaveNum, 1);
                }
            }

            return false;
        }

        /// <summary>
        /// Handles every battle turn added by the battle calculator
        /// </summary>
        /// <param name="objectTurn">Added battle turn</param>
        public void Execute(ObjectTurn objectTurn)
        {
            // Stored before anything else, so ExecuteTest and the helpers can read the turn being
            // handled.
            CurrentTurn = objectTurn;

            // A turn that arrives without a calculator ends the test as failed.
            if (_battleCalculator == null)
            {
                Finish(false, "BattleCalculator is null!");
                return;
            }

            // First handled turn only: TestTimeOut is relative until here and becomes an absolute
            // battle time. Example: a first turn at 3.5 with the default 25 gives a deadline of
            // 28.5. SetAdditionalData then runs before any ExecuteTest call.
            if (!_isTestDataSet)
            {
                TestTimeOut = GetBattleTime() + TestTimeOut;
                SetAdditionalData();
                _isTestDataSet = true;
            }

            // At or past the deadline the subclass gets OnTimeOut first. If OnTimeOut already
            // passed the test, the turn is dropped. Otherwise IsPassedOnTimeOut decides between a
            // pass and a fail with TimeOutDescription. Every branch returns, so ExecuteTest never
            // runs on such a turn.
            if (GetBattleTime() >= TestTimeOut)
            {
                OnTimeOut();
                if (IsPassed)
                {
                    return;
                }

                if (IsPassedOnTimeOut)
                {
                    Finish(true);
                    return;
                }

                Finish(false, TimeOutDescription);
                return;
            }

            // ExecuteTest runs only while the calculator is in the Fight or End state, or when the
            // latest turn is a CHANGE_ZONE action. Turns in any other state pass without checks.
            if (_battleCalculator.State == BattleCalculator.BattleState.Fight ||
                _battleCalculator.State == BattleCalculator.BattleState.End ||
                CheckCurrentBattleActionType(BaseAction.Types.Type.CHANGE_ZONE))
            {
                ExecuteTest();
            }

            // A BATTLE_RESULT turn while the callback is still set means no check has finished the
            // test. With IsPassedOnTimeOut set this counts as a pass. Otherwise the test fails
            // with a fixed message.
            if (CurrentTurn.Action.Type == BaseAction.Types.Type.BATTLE_RESULT && _onCaseCompleted != null)
            {
                if (IsPassedOnTimeOut)
                {
                    Finish(true);
                    return;
                }

                Finish(false, "Бой закончился, проверки не отработали по какой-то причине.");
            }
        }

        /// <summary>
        /// End test with success or fail
        /// </summary>
        /// <param name="isPassed">Pass or fail</param>
        /// <param name="failReason">Fail reason</param>
        protected void Finish(bool isPassed, string failReason)
        {
            // A null or empty reason is replaced with a placeholder, so a failure always carries
            // some text.
            if (string.IsNullOrEmpty(failReason))
            {
                failReason += "No failReason specified! Tests should specify failReason!";
            }
            
            // Appends rather than replaces, so reasons from several Finish calls on one instance
            // are joined together in FailReason.
            FailReason += failReason;
            Finish(isPassed);
        }

        /// <summary>
        /// End test with success or fail. FOR INTERNAL USE ONLY
        /// </summary>
        /// <param name="isPassed">Pass or fail</param>
        protected void Finish(bool isPassed)
        {
            // IsPassed is written on every call, even after the test has ended, so a later Finish
            // overrides the earlier verdict.
            IsPassed = isPassed;

            if (_battleCalculator != null)
            {
                // Detaching stops further turns from reaching Execute once the verdict is in.
                _battleCalculator.BattleTurns.OnTurnAdded -= Execute;
            }

            // The callback fires at most once per Init because it is cleared right after. Any
            // further Finish call only logs a warning.
            if (_onCaseCompleted != null)
            {
                _onCaseCompleted();
                _onCaseCompleted = null;
            }
            else
            {
                Logger.Warning("Called Finish multiple times");
            }
        }
        
        /// <summary>
        /// Creates mob and add it to specified side
        /// </summary>
        /// <param name="side">Side to which mob attached</param>
        /// <param name="mobId">MobRes id</param>
        /// <param name="mobLevel">MobRes level</param>
        /// <param name="waveNum">BattleUnit's wave number where mob will be started</param>
        protected void AddMob(Side side, int mobId, int mobLevel, int waveNum = 0)
        {
            // Units are split into two lists: the side tested here gets its own list, and
            // DefenderUnits takes every other Side value. waveNum counts against the limit of 6
            // per wave checked in Init.
            if (side == Side.SIDE_ATTACKER)
            {
                AttackerUnits.Add(BattleTestHelper.CreateMob(mobId, mobLevel, waveNum));
            }
            else
            {
                DefenderUnits.Add(BattleTestHelper.CreateMob(mobId, mobLevel, waveNum));
            }
        }
        
        /// <summary>
        /// Creates unit from predefined description and add it to specified side
        /// </summary>
        /// <param name="side">Side to which unit attached</param>
        /// <param name="stat">Unit stat to fill</param>
        /// <param name="itmes">Unit items to fill, only <color="white">int[5]</color>, <color="white">int[7]</color> are supported</param>
        /// <param name="abilities">Unit abilities to fill, only <color="white">int[]</color> is supported</param>
        /// <param name="waveNum">BattleUnit's wave number where unit will be started</param>
        protected void AddUnit(Side side, string stat = "", string itmes = null, string abilities = null, int waveNum = 0)
        {
            // Same side split as AddMob. The stat, item and ability strings go unchanged to
            // BattleTestHelper.CreateUnit.
            if (side == Side.SIDE_ATTACKER)
            {
                AttackerUnits.Add(BattleTestHelper.CreateUnit(stat, itmes, abilities, waveNum));
            }
            else
            {
                DefenderUnits.Add(BattleTestHelper.CreateUnit(stat, itmes, abilities, waveNum));
            }
        }
        
        /// <summary>
        /// Sets state battle type 
        /// </summary>
        protected void SetBattleType(BattleType battleType)
        {
            // Only stored here. The value reaches the server when Init builds BattleTestSettings.
            _battleType = battleType;
        }
        
        /// <summary>
        /// Sets state battle modifiers
        /// </summary>
        protected void SetBattelModifiers(IList<int> battleModifiers)
        {
            // The list reference is kept as given and handed to BattleTestSettings in Init.
            _battleModifiers = battleModifiers;
        }

        /// <summary>
        /// Collect all battle objects and return list of them
        /// </summary>
        /// <returns>All active battle objects</returns>
        protected List<BattleObject> GetAllBattleObjects()
        {
            // Refills one shared list on every call. A list returned earlier changes when this
            // runs again, so callers must not keep it across calls.
            _battleObjects.Clear();
            // The calculator's private defence and snail lists are reached by reflection by field
            // name. Each FieldInfo is looked up once and then cached. GetField returns null when
            // no field has that name.
            if (_defencesListField == null)
            {
                _defencesListField = _battleCalculator.GetType().GetField("_defenceObjectsList", BindingFlags.Instance | BindingFlags.NonPublic);
            }
            
            if (_snailsListField == null)
            {
                _snailsListField = _battleCalculator.GetType().GetField("_snailsList", BindingFlags.Instance | BindingFlags.NonPublic);
            }

            var defenceBattleObjects = (List<BattleDefenceObject>) _defencesListField.GetValue(_battleCalculator);
            var snailBattleObjects = (List<SnailUnit>) _snailsListField.GetValue(_battleCalculator);
            
            // Order of the result: defence objects, snails, both player objects, then active
            // units. Find in CheckAbility returns the first match in this order.
            _battleObjects.AddRange(defenceBattleObjects.Cast<BattleObject>().ToList());
            _battleObjects.AddRange(snailBattleObjects.Cast<BattleObject>().ToList());
            _battleObjects.Add(_battleCalculator.PlayerBattleObject);
            _battleObjects.Add(_battleCalculator.DefenderPlayerBattleObject);
            _battleObjects.AddRange(_battleCalculator.GetActiveBattleUnitList().Cast<BattleObject>().ToList());
            
            return _battleObjects;
        }
        
        /// <summary>
        /// Is unit present on battlefield
        /// </summary>
        /// <param name="unitId">Unit's id</param>
        /// <returns>Is unit present on battlefield or not</returns>
        protected bool UnitExist(int unitId)
        {
            // No validation runs here, so an unknown id simply gives false without ending the
            // test.
            return GetActiveUnit(unitId) != null;
        }
        
        /// <summary>
        /// Is unit present on battlefield or not
        /// </summary>
        /// <param name="unitId">Unit's id</param>
        /// <returns>Is unit present on battlefield or not</returns>
        protected bool UnitAliveAndActive(int unitId)
        {
            // Looks the unit up twice. The null check short-circuits, so IsAlive is called only on
            // a found unit.
            return GetActiveUnit(unitId) != null && GetActiveUnit(unitId).IsAlive();
        }

        /// <summary>
        /// Returns current battle time
        /// </summary>
        /// 
        /// <returns>Current battle time</returns>
        protected double GetBattleTime()
        {
            // This is the clock that TestTimeOut is compared against and that failed asserts
            // print.
            return _battleCalculator.BattleTime;
        }
        
        /// <summary>
        /// Get unit on battlefield who has not activated itself
        /// </summary>
        /// <param name="unitId">Unit's id</param>
        /// <returns>Null if not found, otherwise BattleUnit</returns>
        protected BattleUnit GetUnitToAdd(int unitId)
        {
            // Searches the list from GetUnitsToAddList rather than the active list. Returns the
            // first unit whose Id matches, or null.
            return _battleCalculator.GetUnitsToAddList().Find(u => u.Id == unitId);
        }

        /// <summary>
        /// Returns number of currently alive BattleUnits
        /// </summary>
        /// 
        /// <returns>Number of alive battle units</returns>
        protected int GetActiveUnitCount()
        {
            // Counts whatever GetActiveBattleUnitList returns at the time of the call.
            return _battleCalculator.GetActiveBattleUnitList().Count();
        }

        /// <summary>
        /// Get battle unit by his id
        /// </summary>
        /// <param name="unitId">Unit's id</param>
        /// <returns>Null if not found, otherwise BattleUnit</returns>
        protected BattleUnit GetActiveUnit(int unitId)
        {
            // No validation here, unlike the stat getters, so a missing id does not end the test.
            return _battleCalculator.GetUnitById(unitId);
        }
        
        /// <summary>
        /// Get damage multiplier of unit based on damage buff abilities
        /// </summary>
        /// <param name="unitId">Unit's id</param>
        /// <returns>Default multiplier value is 1</returns>
        protected double GetUnitDamageMultipler(int unitId)
        {
            // An id that is not among the active units fails the test here, yet the lookup still
            // runs. When the unit is missing, the result is positive infinity, which no finite
            // expected value equals.
            ValidateParameters(unitId, -1, -1);
            var unit = GetActiveUnit(unitId);
            return unit != null ? GetBuffDamageMultiplier(unit) : double.PositiveInfinity;
        }

        private double GetBuffDamageMultiplier(BattleUnit unit)
        {
            // Starts at 1 and adds the DamageMultiplier of each BUFF effect. Buffs without one add
            // nothing. Example: buffs of 0.2 and 0.3 give 1.5.
            double multiplier = 1;

            unit.InvokeForEachEffectAbilityOfType(Ability.Types.Type.BUFF, (effectAbility) =>
            {
                var buffEntry = effectAbility.AbilityData.AbilityEntry.GetExtension(BuffAbilityEntry.Ext);
                if (buffEntry.HasDamageMultiplier)
                {
                    multiplier += buffEntry.DamageMultiplier;
                }
            });
            
            return multiplier;
        }

        /// <summary>
        /// Get <color="white">CURRENT</color> unit stat for specific unit or 0 if doesn't exist
        /// </summary>
        /// <param name="unitId">Unit's id to get stat from</param>
        /// <param name="stat">UnitStat that describes stat</param>
        /// <returns>CURRENT unit stat value</returns>
        protected double GetUnitCurStat(int unitId, UnitStat stat)
        {
            // Returns 0 when validation fails, and in that case the test has already been finished
            // as failed.
            return ValidateParameters(unitId, -1, -1) ? GetActiveUnit(unitId).GetCurStat(stat) : 0;
        }

        /// <summary>
        /// Get <color="white">FULL</color> unit stat value for specific unit or 0 if doesn't exist
        /// </summary>
        /// <param name="unitId">Unit's id to get stat from</param>
        /// <param name="stat">UnitStat that describes stat</param>
        /// <returns>FULL unit stat value</returns>
        protected double GetUnitFullStat(int unitId, UnitStat stat)
        {
            // Same rule as GetUnitCurStat, but reads the value through GetFullStat.
            return ValidateParameters(unitId, -1, -1) ? GetActiveUnit(unitId).GetFullStat(stat) : 0;
        }

        /// <summary>
        /// Get float value of Ability Result (Heal or Dmg)
        /// </summary>
        /// <param name="abilityId">Ability id to get value from</param>
        /// <param name="value">Result value</param>
        /// <returns>True if result value is got, false if not</returns>
        protected bool GetAbilityResult(int abilityId, out int value)
        {
            // Passes -1 for caster and target, so any object may have cast it and any target
            // counts.
            return GetUnitAbilityResultOnTarget(-1, abilityId, -1, out value);
        }

        /// <summary>
        /// Get float value of Ability Result (Heal or Dmg) on particular target
        /// </summary>
        /// <param name="abilityId">Ability id to get value from</param>
        /// <param name="targetId">Id of unit that should be target</param>
        /// <param name="value">Result value</param>
        /// <returns>True if result value is got, false if not</returns>
        protected bool GetAbilityResultOnTarget(int abilityId, int targetId, out int value)
        {
            return GetUnitAbilityResultOnTarget(-1, abilityId, targetId, out value);
        }

        /// <summary>
        /// Get float value of Ability Result (Heal or Dmg) on particular target
        /// </summary>
        /// <param name="unitId">Unit id that should cast the ability</param>
        /// <param name="abilityId">Ability id to get value from</param>
        /// <param name="targetId">Id of unit that should be target</param>
        /// <param name="value">Result value</param>
        /// <returns>True if result value is got, false if not</returns>
        protected bool GetUnitAbilityResultOnTarget(int unitId, int abilityId, int targetId, out int value)
        {
            // value is 0 on every false return. Only an ABILITY_RESULT turn that matches the
            // filters gets further.
            value = 0;
            if (!CheckAbility(BaseAction.Types.Type.ABILITY_RESULT, unitId, abilityId, targetId))
            {
                return false;
            }

            ObjectTurn currentObjectTurn = GetLastTurn();
            AbilityResultAction abilityAction = currentObjectTurn.Action.GetExtension(AbilityResultAction.Ext);

            if (abilityAction == null)
            {
                return false;
            }
            
            // A HEAL result returns HealValue directly.
            if (abilityAction.Result == AbilityResultAction.Types.Result.HEAL)
            {
                value = abilityAction.HealValue;
                return true;
            }

            // A HIT result sums every entry in DamagesList. Example: damages of 40 and 15 give 55.
            // Any other result returns false with value 0.
            if (abilityAction.Result == AbilityResultAction.Types.Result.HIT)
            {
                foreach (var dmg in abilityAction.DamagesList)
                {
                    value += dmg.Value;
                }
                
                return true;
            }

            return false;
        }

        /// <summary>
        /// Uses spell from spell list
        /// </summary>
        /// <param name="spellId">Id of spell</param>
        /// <param name="failOnNoSpell">When spell is not set should test be finished</param>
        /// <returns>Was the spell used or not</returns>
        protected bool UseSpell(int spellId, bool failOnNoSpell = true)
        {
            // Tests pass the ability definition id, but UseAbility takes the per-object
            // ObjectAbilityId. The loop translates one into the other for the first matching spell
            // and returns what UseAbility reports.
            foreach (var playerSpell in _battleCalculator.PlayerBattleObject.AbilitiesData)
            {
                if (playerSpell.Ability.Id == spellId)
                {
                    return _battleCalculator.PlayerBattleObject.UseAbility(playerSpell.ObjectAbilityId);
                }
            }
            
            // A missing spell ends the test as failed unless failOnNoSpell is false. Either way
            // the method returns false.
            if (failOnNoSpell)
            {
                Finish(false, $"No spell with {spellId} for player, should be added in portalSpells.json");
            }

            return false;
        }

        /// <summary>
        /// Get all active and pending (on next turn) BattleEffectAbility of unit
        /// </summary>
        /// <param name="unitId">Id of unit to get abilities from</param>
        /// <returns>List of Abilities (active and pending)</returns>
        protected List<BattleEffectAbility> GetAbilitiesOnUnit(int unitId)
        {
            // The lookup runs before validation. When the unit is not active, the test is finished
            // as failed and null is returned, so callers must handle null.
            var unit = GetActiveUnit(unitId);

            return ValidateParameters(unitId, -1, -1)
                ? unit.GetEffectAbilities().Concat(unit.GetPendingEffectAbilities()).ToList()
                : null;
        }

        /// <summary>
        /// Get last battle turn. Null if there is no any turns
        /// </summary>
        /// 
        /// <returns>Last turn, null if not found</returns>
        protected ObjectTurn GetLastTurn()
        {
            // All turn queries read this last turn from the calculator, not the CurrentTurn field.
            return _battleCalculator.BattleTurns.GetLastTurn();
        }

        /// <summary>
        /// Get type of finished battle
        /// </summary>
        /// <param name="resultType">Result of the battle, ALL_DEFEAT if battle is not finished</param>
        /// <returns>True if the last turn is the battle result, false otherwise</returns>
        protected bool GetBattleResult(out BattleResultType resultType)
        {
            // While the last turn is not BATTLE_RESULT, ALL_DEFEAT is only a filler. The false
            // return is what tells the caller the battle has no result yet.
            if (GetLastTurn().Action.Type == BaseAction.Types.Type.BATTLE_RESULT)
            {
                resultType = GetLastTurn().Action.GetExtension(BattleResultAction.Ext).Result;
                return true;
            }

            resultType = BattleResultType.ALL_DEFEAT;
            return false;
        }

        /// <summary>
        /// Check if object [unit] performs certain [action]
        /// </summary>
        /// <param name="objectId">Object ID</param>
        /// <param name="action">Performed action</param>
        /// 
        /// <returns>Was object able to perform the action or not</returns>
        protected bool ObjectPerformsAction(int objectId, BaseAction.Types.Type action)
        {
            // Checks only the most recent turn, so an action done on an earlier turn is not found.
            ObjectTurn lastTurn = GetLastTurn();
            return lastTurn.ObjectId == objectId && lastTurn.Action.Type == action;
        }

        /// <summary>
        /// Check if battle's current turn contains given type of action
        /// </summary>
        /// <param name="actionType">Type of action to check</param>
        /// 
        /// <returns>Result of comparison</returns>
        protected bool CheckCurrentBattleActionType(BaseAction.Types.Type actionType)
        {
            // Execute uses this so that CHANGE_ZONE turns reach ExecuteTest in any calculator
            // state.
            return GetLastTurn().Action.Type == actionType;
        }

        /// <summary>
        /// Check that unit does something in battle - attack, cast or die. 
        /// </summary>
        /// <param name="unitId">Unit id to check</param>
        /// 
        /// <returns>Does given unit cast any ability in current battle turn or not</returns>
        protected bool UnitDoesSomething(int unitId)
        {
            // Any UNIT_DEATH or UNIT_CREATE turn returns true, whichever unit it concerns. Other
            // turns match only on the turn's ObjectId.
            if (GetLastTurn().Action.Type == BaseAction.Types.Type.UNIT_DEATH ||
                GetLastTurn().Action.Type == BaseAction.Types.Type.UNIT_CREATE)
            {
                return true;
            }
            
            return GetLastTurn().ObjectId == unitId;
        }

        /// <summary>
        /// Check if particular ability has been applied by unit
        /// </summary>
        /// <param name="unidId">Id of unit which has applied ability</param>
        /// <param name="abilityId">Id of ability to check</param>
        /// 
        /// <returns>True, if ability was applied, false otherwise</returns>
        protected bool UnitAppliedAbility(int unidId, int abilityId)
        {
            // Target -1 leaves the target unchecked.
            return UnitAppliedAbilityOnUnit(unidId, abilityId, -1);
        }

        /// <summary>
        /// Check if particular ability has been applied on target
        /// </summary>
        /// <param name="abilityId">Id of ability to check</param>
        /// <param name="targetId">Id of target where ability has been used</param>
        /// 
        /// <returns>True, if ability was applied on target, false otherwise</returns>
        protected bool AbilityAppliedOnUnit(int abilityId, int targetId)
        {
            // Caster -1 accepts any object as the caster.
            return UnitAppliedAbilityOnUnit(-1, abilityId, targetId);
        }

        /// <summary>
        /// Check if battle unit has received ability effect
        /// </summary>
        /// <param name="unitId">Id of unit on which ability has been applied</param>
        /// <param name="abilityid">Id of ability to check</param>
        /// 
        /// <returns>True, if ability was received, false otherwise</returns>
        protected bool IsAbilityOnUnit(int unitId, int abilityid)
        {
            // The ability id is first checked against every object in the scenario, so an unknown
            // id fails the test. An inactive unit then fails it inside GetAbilitiesOnUnit and
            // yields false.
            ValidateParameters(-1, abilityid, -1);
            var abilities = GetAbilitiesOnUnit(unitId);
            if (abilities == null)
            {
                return false;
            }
            for (int i = 0; i <= abilities.Count - 1; i++)
            {
                if (abilities[i].AbilityData.Ability.Id == abilityid)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Check if particular ability has been applied on target
        /// </summary>
        /// <param name="unitId">Id of unit which has applied ability</param>
        /// <param name="abilityId">Id of ability to check</param>
        /// <param name="targetId">Id of target where ability has been used</param>
        /// 
        /// <returns>True, if ability was applied on target, false otherwise</returns>
        protected bool UnitAppliedAbilityOnUnit(int unitId, int abilityId, int targetId)
        {
            // Beyond the CheckAbility match, the result must be APPLY_ON_TARGET. A HEAL or HIT
            // result returns false.
            if (!CheckAbility(BaseAction.Types.Type.ABILITY_RESULT, unitId, abilityId, targetId))
            {
                return false;
            }

            ObjectTurn turn = GetLastTurn();
            AbilityResultAction action = turn.Action.GetExtension(AbilityResultAction.Ext);

            return action.Result == AbilityResultAction.Types.Result.APPLY_ON_TARGET;
        }

        /// <summary>
        /// Check if unit has casted particular ability
        /// </summary>
        /// <param name="unitId">Id of unit to check</param>
        /// <param name="abilityId">Ability to check</param>
        /// 
        /// <returns>True if it's casted, false if not</returns>
        protected bool UnitCastedAbility(int unitId, int abilityId)
        {
            // USE_ABILITY marks the cast turn itself, while the ABILITY_RESULT checks below look
            // at the outcome turn.
            return CheckAbility(BaseAction.Types.Type.USE_ABILITY, unitId, abilityId, -1);
        }

        /// <summary>
        /// Returns BattleUnit which is a target for casted ability
        /// </summary>
        /// <param name="unitId">Id of caster</param>
        /// <param name="abilityId">Id of casted ability</param>
        /// <param name="targetId">Id of BattleUnit which is a target for casted ability. -1 if unitId didn't cast ability</param>
        /// 
        /// <returns>Did unit actually cast the ability</returns>
        protected bool GetUnitCastTarget(int unitId, int abilityId, out int targetId)
        {
            // With target -1, CheckAbility writes the cast's TargetId into targetId. targetId is 0
            // when the checks fail before the target is read.
            return CheckAbility(BaseAction.Types.Type.USE_ABILITY, unitId, abilityId, -1, out targetId);
        }
        
        /// <summary>
        /// Check if particular ability has been casted
        /// </summary>
        /// <param name="abilityId">Id of ability to check</param>
        /// 
        /// <returns>True, if ability was applied, false otherwise</returns>
        protected bool AbilityUsed(int abilityId)
        {
            // Any caster counts. Only the ability definition id of a USE_ABILITY turn is compared.
            return CheckAbility(BaseAction.Types.Type.USE_ABILITY, -1, abilityId, -1);
        }

        /// <summary>
        /// Check if particular ability has been used by particular unit
        /// </summary>
        /// <param name="unitId">Id of unit which has used ability</param>
        /// <param name="abilityId">Id of ability to check</param>
        /// 
        /// <returns>True, if ability was used, false otherwise</returns>
        protected bool UnitUsedAbility(int unitId, int abilityId)
        {
            // Matches the ABILITY_RESULT turn, not the cast turn, for this caster and ability.
            return CheckAbility(BaseAction.Types.Type.ABILITY_RESULT, unitId, abilityId, -1);
        }

        /// <summary>
        /// Check if particular ability has been used by particular unit on particular target
        /// </summary>
        /// <param name="unitId">Id of unit which has used ability</param>
        /// <param name="abilityId">Id of ability to check</param>
        /// <param name="targetId">Id of unit to use ability on</param>
        /// 
        /// <returns>True, if ability was used on target, false otherwise</returns>
        protected bool UnitUsedAbilityOnTarget(int unitId, int abilityId, int targetId)
        {
            // Same match as UnitUsedAbility, with the result's TargetId also required to equal
            // targetId.
            return CheckAbility(BaseAction.Types.Type.ABILITY_RESULT, unitId, abilityId, targetId);
        }

        /// <summary>
        /// Check if any abilitty has been used by particular unit on particular target
        /// </summary>
        /// <param name="unitId">Id of unit which has used ability</param>
        /// <param name="targetId">Id of unit to use ability on</param>
        /// 
        /// <returns>True, if ability was used on target, false otherwise</returns>
        protected bool UnitUsedAnyAbilityOnTarget(int unitId, int targetId)
        {
            // Ability -1 lets any ability count, so only caster and target are compared.
            return CheckAbility(BaseAction.Types.Type.ABILITY_RESULT, unitId, -1, targetId);
        }

        /// <summary>
        /// Check if particular ability has been used on unit
        /// </summary>
        /// <param name="abilityId">Id of ability to check</param>
        /// <param name="targetId">Id of unit to use ability on</param>
        /// 
        /// <returns>True, if ability was used on target, false otherwise</returns>
        protected bool AbilityUsedOnUnit(int abilityId, int targetId)
        {
            // Any caster counts. The ability and the result's target must match.
            return CheckAbility(BaseAction.Types.Type.ABILITY_RESULT, -1, abilityId, targetId);
        }

        /// <summary>
        /// Check if any ability has been used on unit
        /// </summary>
        /// <param name="targetId">Id of unit to use ability on</param>
        /// 
        /// <returns>True, if ability was used on target, false otherwise</returns>
        protected bool AnyAbilityUsedOnUnit(int targetId)
        {
            // Only the target of an ABILITY_RESULT turn is compared.
            return CheckAbility(BaseAction.Types.Type.ABILITY_RESULT, -1, -1, targetId);
        }

        /// <summary>
        /// Check which ability was used by unit in current turn
        /// </summary>
        /// <param name="unitId">Id of unit to check</param>
        /// <param name="abilityId">AbilityId which was casted</param>
        /// 
        /// <returns>Was there an actual ability cast</returns>
        protected bool GetCurrentUnitAbility(int unitId, out int abilityId)
        {
            // With ability -1, CheckAbility writes the definition id behind the turn's
            // ObjectAbilityId into abilityId. Its own boolean is ignored, so a return of false
            // here only means no id was found and abilityId stayed 0.
            CheckAbility(BaseAction.Types.Type.ABILITY_RESULT, unitId, -1, -1, out abilityId);
            return !(abilityId == 0);
        }

        /// <summary>
        /// Returns unitId which was a result of ability that was used by specified BattleUnit
        /// </summary>
        /// <param name="unitId">Id of unit that used ability</param>
        /// <param name="abilityId">AbilityId to find target for</param>
        /// <param name="targetId">Id of BattleUnit which was a target for used ability. -1 if no such unit was found</param>
        /// 
        /// <returns>True if target was found, otherwise false</returns>
        protected bool GetUnitAbilityResultTarget(int unitId, int abilityId, out int targetId)
        {
            // Uses ABILITY_RESULT turns as the default action type.
            return GetUnitAbilityResultTarget(BaseAction.Types.Type.ABILITY_RESULT, unitId, abilityId, out targetId);
        }

        /// <summary>
        /// Returns unitId which was a result of ability that was used by specified BattleUnit
        /// </summary>
        /// <param name="actionType">Action type to check with</param>
        /// <param name="unitId">Id of unit that used ability</param>
        /// <param name="abilityId">AbilityId to find target for</param>
        /// <param name="targetId">Id of BattleUnit which was a target for used ability. -1 if no such unit was found</param>
        /// 
        /// <returns>True if target was found, otherwise false</returns>
        protected bool GetUnitAbilityResultTarget(BaseAction.Types.Type actionType, int unitId, int abilityId,
            out int targetId)
        {
            // Target -1 makes CheckAbility report the action's TargetId through targetId.
            return CheckAbility(actionType, unitId, abilityId, -1, out targetId);
        }

        /// <summary>
        /// Checks ability
        /// </summary>
        /// <param name="actionType">Check type of action</param>
        /// <param name="objectId">Id of object to check</param>
        /// <param name="checkAbility">Id of an ability to check</param>
        /// <param name="targetId">Id of target</param>
        /// 
        /// <returns>True if all parameters matched ability, false if there is something wrong</returns>
        private bool CheckAbility(BaseAction.Types.Type actionType, int objectId, int checkAbility, int targetId)
        {
            // Same check with the extra output thrown away.
            return CheckAbility(actionType, objectId, checkAbility, targetId, out _);
        }
        
        /// <summary>
        /// Check function. Automatically detects type of action, ability and rearch in both direction. targetId = -1 means that target will not be compared
        /// </summary>
        /// <param name="actionType">Check type of action</param>
        /// <param name="objectId">Id of object to check</param>
        /// <param name="checkAbility">Ability default is -1</param>
        /// <param name="targetId">Target's Id to look for</param>
        /// <param name="additionalInfo">When checkAbility == -1, will be filled with actual abilityId casted. In otherwise with targetId</param>
        /// 
        /// <returns>Check result</returns>
        private bool CheckAbility(BaseAction.Types.Type actionType, int objectId, int checkAbility, int targetId, out int additionalInfo)
        {
            // additionalInfo stays 0 on every early return.
            additionalInfo = 0;
            
            var turn = GetLastTurn();
            // No match while the calculator does not report BattleInProgress. Validation runs only
            // after that check. A bad id there ends the whole test as failed, not just this check.
            if (!_battleCalculator.BattleInProgress() || !ValidateParameters(objectId, checkAbility, targetId))
            {
                return false;
            }
            
            // objectId -1 matches any acting object.
            if (objectId != -1 && turn.ObjectId != objectId)
            {
                return false;
            }

            if (actionType != turn.Action.Type)
            {
                return false;
            }
            
            BattleObject battleObject;
            // The actor is searched among all battle objects, not only units, so players, defences
            // and snails can also be matched as casters.
            if (objectId != -1)
            {
                battleObject = GetAllBattleObjects().Find(o => o.Id == objectId);
            }
            else
            {
                battleObject = GetAllBattleObjects().Find(o => o.Id == turn.ObjectId);
            }
            
            // Both action kinds carry the per-object AbilityId and a TargetId. Any other turn type
            // never matches.
            switch (turn.Action.Type)
            {
                case BaseAction.Types.Type.USE_ABILITY:
                    var useAbility = turn.Action.GetExtension(UseAbilityAction.Ext);
                    return CheckAbilityAction(
                        battleObject,
                        useAbility.AbilityId, useAbility.TargetId, 
                        checkAbility, targetId, out additionalInfo);
                
                case BaseAction.Types.Type.ABILITY_RESULT:
                    var resultAbility = turn.Action.GetExtension(AbilityResultAction.Ext);
                    return CheckAbilityAction(
                        battleObject, 
                        resultAbility.AbilityId, resultAbility.TargetId, 
                        checkAbility, targetId, out additionalInfo);

                default:
                    return false;
            }
        }
        
        /// <summary>
        /// Actions carry ObjectAbilityId values, while tests pass Ability.Id definition ids, and
        /// this method maps between them through the object's AbilitiesData. Example: if a unit's
        /// ability with Ability.Id 3001 has ObjectAbilityId 12, a check for 3001 matches an action
        /// that carries 12.
        /// </summary>
        private bool CheckAbilityAction(BattleObject battleObject, int currentAbilityId, int currentAbilityTargetId, int checkAbility, int checkTargetId, out int additionalInfo)
        {
            additionalInfo = 0;
            
            var checkAbilityId = -1;
            // Wildcard ability: report which definition id the action used, and match on the
            // target only. additionalInfo stays 0 when no entry in AbilitiesData has the action's
            // ObjectAbilityId.
            if (checkAbility == -1)
            {
                foreach (var abilityData in battleObject.AbilitiesData)
                {
                    if (currentAbilityId == abilityData.ObjectAbilityId)
                    {
                        additionalInfo = abilityData.Ability.Id;
                    }
                }
                
                return checkTargetId == -1 || currentAbilityTargetId == checkTargetId;
            }

            // With no target to compare, the action's target is reported instead. It is written
            // before the ability comparison, so it is set even when the ability does not match.
            if (checkTargetId ==-1)
            {
                additionalInfo = currentAbilityTargetId;
            }
            
            // For units basic attacks will be performed here
            if (battleObject is BattleUnit battleUnit && battleUnit.AttackAbility.ObjectAbilityId == currentAbilityId)
            {
                // This branch returns without comparing checkTargetId.
                return checkAbility == battleUnit.AttackAbility.Ability.Id;
            }

            // Takes the first entry with the requested definition id. checkAbilityId stays -1 when
            // the object has none.
            foreach (var abilityData in battleObject.AbilitiesData)
            {
                if (abilityData.Ability.Id == checkAbility)
                {
                    checkAbilityId = abilityData.ObjectAbilityId;
                    break;
                }
            }
            
            // The target is compared only when one was requested.
            if (checkAbilityId == currentAbilityId)
            {
                // Check target as well
                if (checkTargetId != -1)
                {
                    return currentAbilityTargetId == checkTargetId;
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Check if value is inside of lower and upper bounds incluisive
        /// </summary>
        /// <param name="value">Value to check</param>
        /// <param name="lowerBoudns">Lower bounds</param>
        /// <param name="upperBounds">Upper bounds</param>
        /// 
        /// <returns>True if value inside of lower and upper bounds incluisive, false otherwise</returns>
        protected bool IsInRange(double value, double lowerBoudns, double upperBounds)
        {
            // Both bounds are inclusive: 5 lies in [5, 10], and so does 10.
            return value <= upperBounds && value >= lowerBoudns;
        }
        
        /// <summary>
        /// Check parameters to not mess 
        /// </summary>
        /// <param name="unitId">Id of object</param>
        /// <param name="abilityId">Id of ability</param>
        /// <param name="targetId">Id of target</param>
        /// <returns>Are parameters valid or not</returns>
        private bool ValidateParameters(int unitId, int abilityId, int targetId)
        {
            // Every id other than -1 is checked against the live battle. All problems are gathered
            // into one description separated by ';'. Example: an inactive unit 5 with an unknown
            // ability 7 yields three messages: unit not found, ability not found in the scenario,
            // and ability not found for unit 5. Any failure finishes the test as failed with that
            // text.
            var result = true;
            var description = string.Empty;
            
            // Check unit id
            if (unitId != -1)
            {
                var isUnitsFound = false;
                // Only GetActiveBattleUnitList is searched here, not the units-to-add list.
                foreach (var unit in _battleCalculator.GetActiveBattleUnitList())
                {
                    if (unitId == unit.Id)
                    {
                        isUnitsFound = true;
                        break;
                    }
                }

                if (!isUnitsFound)
                {
                    result = false;
                    description += $"Unit with id {unitId} not found;";
                }
            }
            
            // Check ability id
            if (abilityId != -1)
            {
                // An ability id is known if any battle object lists it in AbilitiesData, or if any
                // active unit uses it as its attack ability.
                bool isAbilityForGivenObject = GetAllBattleObjects().Any(
                    bo => bo.AbilitiesData.Any(
                        ability => ability.Ability.Id == abilityId)) || _battleCalculator.GetActiveBattleUnitList().Any(
                    unit => unit.AttackAbility.Ability.Id == abilityId);

                if (!isAbilityForGivenObject)
                {
                    result = false;
                    description += $"Ability with id {abilityId} not found in current scenario;";
                }
            }

            if (targetId != -1)
            {
                bool isTargetFound = false;
                // This loop scans every active unit without stopping early. The result is the same
                // as a search with a break.
                foreach (var unit in _battleCalculator.GetActiveBattleUnitList())
                {
                    if (targetId == unit.Id)
                    {
                        isTargetFound = true;
                    }
                }

                if (!isTargetFound)
                {
                    result = false;
                    description += $"Target with id {targetId} not found;";
                }
            }

            // When both ids are given, the ability must belong to that same unit, either as its
            // attack ability or in its AbilitiesData.
            if (unitId != -1 && abilityId != -1)
            {
                bool isAbilityFound = false;
                foreach (var unit in _battleCalculator.GetActiveBattleUnitList())
                {
                    if (unitId == unit.Id && isAbilityFound == false)
                    {
                        if (abilityId == unit.AttackAbility.Ability.Id)
                        {
                            isAbilityFound = true;
                            break;
                        }

                        foreach (var ability in unit.AbilitiesData)
                        {
                            if (abilityId == ability.Ability.Id)
                            {
                                isAbilityFound = true;
                                break;
                            }
                        }
                    }
                }

                if (!isAbilityFound)
                {
                    result = false;
                    description += $"Ability with id {abilityId} not found for unit {unitId};";
                }
            }
            
            // If something wrong, interrupt test
            if (!result)
            {
                Finish(false, description);
            }

            return result;
        }
        
        /// <summary>
        /// Assert function
        /// </summary>
        /// <param name="condition">Check condition</param>
        /// <param name="description">Error description in case assert fails</param>
        /// <param name="finishOnSuccess">Finish test when assert succeeds</param>
        /// <returns>Assert result</returns>
        private bool ProcessAssert(bool condition, string description, bool finishOnSuccess)
        {
            // A passing assert ends the test only when finishOnSuccess is set. A failing one
            // always ends it as failed, with the current battle time appended to the description
            // so the failing turn can be found.
            if (condition)
            {
                if (finishOnSuccess)
                {
                    Finish(true);
                }
                return true;
            }
            
            Finish(false, description + " в t: " + GetBattleTime());
            return false;
        }
        
        /// <summary>
        /// Assert if values are equal
        /// </summary>
        /// <param name="expected">Expected value</param>
        /// <param name="actual">Actual value</param>
        /// <param name="description">Assert failed description</param>
        /// <param name="finishOnSuccess">Finish test when assert succeeds</param>
        /// <returns>Assert result</returns>
        protected bool AssertEqual(int expected, int actual, string description = "value", bool finishOnSuccess = false)
        {
            // The text is built before comparing so it shows both values. It is used only on
            // failure.
            description = $"{description} ожидалось {expected} == {actual}";
            return ProcessAssert(expected == actual, description, finishOnSuccess);
        }

        /// <summary>
        /// Assert if values are equal. Use floating point tolerance for compare
        /// </summary>
        /// <param name="expected">Expected value</param>
        /// <param name="actual">Actual value</param>
        /// <param name="description">Assert failed description</param>
        /// <param name="finishOnSuccess">Finish test when assert succeeds</param>
        /// <returns>Assert result</returns>
        protected bool AssertEqual(float expected, float actual, string description = "value", bool finishOnSuccess = false)
        {
            description = $"{description} ожидалось {expected} == {actual}";
            // Counts as equal when the difference is strictly below 0.001: 1.0 and 1.0005 pass,
            // while 1.0 and 1.002 fail.
            return ProcessAssert(Math.Abs(expected - actual) < _floatingPointTolerance, description, finishOnSuccess);
        }

        /// <summary>
        /// Assert if values are equal. Use floating point tolerance for compare
        /// </summary>
        /// <param name="expected">Expected value</param>
        /// <param name="actual">Actual value</param>
        /// <param name="description">Assert failed description</param>
        /// <param name="finishOnSuccess">Finish test when assert succeeds</param>
        /// <returns>Assert result</returns>
        protected bool AssertEqual(double expected, double actual, string description = "value", bool finishOnSuccess = false)
        {
            description = $"{description} ожидалось {expected} == {actual}";
            // Same tolerance rule as the float overload, applied to doubles.
            return ProcessAssert(Math.Abs(expected - actual) < _floatingPointTolerance, description, finishOnSuccess);
        }

        /// <summary>
        /// Assert if values are not equal
        /// </summary>
        /// <param name="expected">Expected value</param>
        /// <param name="actual">Actual value</param>
        /// <param name="description">Assert failed description</param>
        /// <param name="finishOnSuccess">Finish test when assert succeeds</param>
        /// <returns>Assert result</returns>
        protected bool AssertNotEqual(int expected, int actual, string description = "value", bool finishOnSuccess = false)
        {
            description = $"{description} ожидалось {expected} != {actual}";
            // Exact integer comparison, with no tolerance.
            return ProcessAssert(expected != actual, description, finishOnSuccess);
        }

        /// <summary>
        /// Assert if values are not equal. Use floating point tolerance for compare
        /// </summary>
        /// <param name="expected">Expected value</param>
        /// <param name="actual">Actual value</param>
        /// <param name="description">Assert failed description</param>
        /// <param name="finishOnSuccess">Finish test when assert succeeds</param>
        /// <returns>Assert result</returns>
        protected bool AssertNotEqual(float expected, int actual, string description = "value", bool finishOnSuccess = false)
        {
            description = $"{description} ожидалось {expected} != {actual}";
            // Counts as not equal only when the difference exceeds 0.001, so 2.0005 against 2
            // counts as equal and the assert fails.
            return ProcessAssert(Math.Abs(expected - actual) > _floatingPointTolerance, description, finishOnSuccess);
        }
        
        /// <summary>
        /// Assert if values are not equal. Use floating point tolerance for compare
        /// </summary>
        /// <param name="expected">Expected value</param>
        /// <param name="actual">Actual value</param>
        /// <param name="description">Assert failed description</param>
        /// <param name="finishOnSuccess">Finish test when assert succeeds</param>
        /// <returns>Assert result</returns>
        protected bool AssertNotEqual(double expected, double actual, string description = "value", bool finishOnSuccess = false)
        {
            description = $"{description} ожидалось {expected} != {actual}";
            // Same tolerance rule as the float overload of AssertNotEqual.
            return ProcessAssert(Math.Abs(expected - actual) > _floatingPointTolerance, description, finishOnSuccess);
        }
        
        /// <summary>
        /// Assert if first value is more than second
        /// </summary>
        /// <param name="expected">Expected first value</param>
        /// <param name="actual">Expected second value</param>
        /// <param name="description">Assert failed description</param>
        /// <param name="finishOnSuccess">Finish test when assert succeeds</param>
        /// <returns>Assert result</returns>
        protected bool AssertMore(int expected, int actual, string description = "value", bool finishOnSuccess = false)
        {
            description = $"{description} ожидалось {expected} > {actual}";
            // Passes when the first argument is greater: AssertMore(5, 3) passes, AssertMore(3, 3)
            // fails.
            return ProcessAssert(expected > actual, description, finishOnSuccess);
        }

        /// <summary>
        /// Assert if first value is more than second
        /// </summary>
        /// <param name="expected">Expected first value</param>
        /// <param name="actual">Expected second value</param>
        /// <param name="description">Assert failed description</param>
        /// <param name="finishOnSuccess">Finish test when assert succeeds</param>
        /// <returns>Assert result</returns>
        protected bool AssertMore(float expected, float actual, string description = "value", bool finishOnSuccess = false)
        {
            description = $"{description} ожидалось {expected} > {actual}";
            // No tolerance is applied. The values are compared directly.
            return ProcessAssert(expected > actual, description, finishOnSuccess);
        }

        /// <summary>
        /// Assert if first value is more than second
        /// </summary>
        /// <param name="expected">Expected first value</param>
        /// <param name="actual">Expected second value</param>
        /// <param name="description">Assert failed description</param>
        /// <param name="finishOnSuccess">Finish test when assert succeeds</param>
        /// <returns>Assert result</returns>
        protected bool AssertMore(double expected, double actual, string description = "value", bool finishOnSuccess = false)
        {
            description = $"{description} ожидалось {expected} > {actual}";
            // No tolerance is applied. The values are compared directly.
            return ProcessAssert(expected > actual, description, finishOnSuccess);
        }
        
        /// <summary>
        /// Assert if first value is less than second
        /// </summary>
        /// <param name="expected">Expected first value</param>
        /// <param name="actual">Expected second value</param>
        /// <param name="description">Assert failed description</param>
        /// <param name="finishOnSuccess">Finish test when assert succeeds</param>
        /// <returns>Assert result</returns>
        protected bool AssertLess(int expected, int actual, string description = "value", bool finishOnSuccess = false)
        {
            description = $"{description} ожидалось {expected} < {actual}";
            // Passes when the first argument is smaller: AssertLess(2, 3) passes, AssertLess(3, 3)
            // fails.
            return ProcessAssert(expected < actual, description, finishOnSuccess);
        }

        /// <summary>
        /// Assert if first value is less than second
        /// </summary>
        /// <param name="expected">Expected first value</param>
        /// <param name="actual">Expected second value</param>
        /// <param name="description">Assert failed description</param>
        /// <param name="finishOnSuccess">Finish test when assert succeeds</param>
        /// <returns>Assert result</returns>
        protected bool AssertLess(float expected, float actual, string description = "value", bool finishOnSuccess = false)
        {
            description = $"{description} ожидалось {expected} < {actual}";
            // No tolerance is applied. The values are compared directly.
            return ProcessAssert(expected < actual, description, finishOnSuccess);
        }
        
        /// <summary>
        /// Assert if first value is less than second
        /// </summary>
        /// <param name="expected">Expected first value</param>
        /// <param name="actual">Expected second value</param>
        /// <param name="description">Assert failed description</param>
        /// <param name="finishOnSuccess">Finish test when assert succeeds</param>
        /// <returns>Assert result</returns>
        protected bool AssertLess(double expected, double actual, string description = "value", bool finishOnSuccess = false)
        {
            description = $"{description} ожидалось {expected} < {actual}";
            // No tolerance is applied. The values are compared directly.
            return ProcessAssert(expected < actual, description, finishOnSuccess);
        }
        
        /// <summary>
        /// Assert if condition is true
        /// </summary>
        /// <param name="condition">Expected true</param>
        /// <param name="description">Assert failed description</param>
        /// <param name="finishOnSuccess">Finish test when assert succeeds</param>
        /// <returns>Assert result</returns>
        protected bool AssertTrue(bool condition, string description = "value", bool finishOnSuccess = false)
        {
            description = $"{description} ожидалось True, но было False";
            // The caller's text is kept as the prefix of the failure message.
            return ProcessAssert(condition, description, finishOnSuccess);
        }
        
        /// <summary>
        /// Assert if condition is false
        /// </summary>
        /// <param name="condition">Expected false</param>
        /// <param name="description">Assert failed description</param>
        /// <param name="finishOnSuccess">Finish test when assert succeeds</param>
        /// <returns>Assert result</returns>
        protected bool AssertFalse(bool condition, string description = "value", bool finishOnSuccess = false)
        {
            description = $"{description} ожидалось False, но было True";
            // The condition is negated before it reaches ProcessAssert, so false passes.
            return ProcessAssert(!condition, description, finishOnSuccess);
        }
        
        /// <summary>
        /// Assert if actual value exists on the interval
        /// </summary>
        /// <param name="lower">Lover interval bound</param>
        /// <param name="upper">Upper interval bound</param>
        /// <param name="value">Value to check</param>
        /// <param name="description">Assert failed description</param>
        /// <param name="finishOnSuccess">Finish test when assert succeeds</param>
        /// <returns>Assert result</returns>
        protected bool AssertInRange(double lower, double upper, double value, string description = "value", bool finishOnSuccess = false)
        {
            description = $"{description} ожидалось на промежутке [{lower}, {upper}], но значение {value}";
            // Inclusive on both ends, as in IsInRange.
            return ProcessAssert(value >= lower && value <= upper, description, finishOnSuccess);
        }
        
        /// <summary>
        /// Assert if action had exected target
        /// </summary>
        /// <param name="unitId">Unit which cast the ability</param>
        /// <param name="abilityId">Id of the ability</param>
        /// <param name="expectedTargetId">Expected target</param>
        /// <param name="description">Assert failed description</param>
        /// <param name="finishOnSuccess">Finish test when assert succeeds</param>
        /// <returns>Assert result</returns>
        protected bool AssertAbilityTarget(int unitId, int abilityId, int expectedTargetId, string description = "value", bool finishOnSuccess = false)
        {
            // Asserts only on a turn where this unit's ABILITY_RESULT for the ability is found. On
            // any other turn it returns true without asserting or finishing.
            if (GetUnitAbilityResultTarget(unitId, abilityId, out int actualTargetId))
            {
                return AssertEqual(expectedTargetId, actualTargetId, description, finishOnSuccess);
            }

            return true;
        }
        
        /// <summary>
        /// Assert if battle ended with the expected result
        /// </summary>
        /// <param name="expectedRresult">Expected battle result</param>
        /// <param name="finishOnSuccess">Finish test when assert succeeds</param>
        /// <returns>Assert result</returns>
        protected bool AssertBattleResult(BattleResultType expectedRresult, bool finishOnSuccess = false)
        {
            // Returns true without asserting until the BATTLE_RESULT turn, so calling it on every
            // turn acts only on the last one.
            if (GetBattleResult(out var actualRresult))
            {
                var description = $"Ожидался результат боя {expectedRresult}, но реальный {actualRresult}"; 
                return ProcessAssert(expectedRresult == actualRresult, description, finishOnSuccess);
            }

            return true;
        }

        /// <summary>
        /// Holds a trigger ability id and the ability it should lead to, for tests that follow both
        /// across turns. SetTriggered records the trigger and the battle time at which it happened.
        /// AbilityCasted is a plain public field that callers set themselves, and nothing here
        /// resets either flag.
        /// </summary>
        protected class AbilityPair
        {
            public AbilityPair(int triggerId, int abilityId)
            {
                TriggerId = triggerId;
                AbilityId = abilityId;
            }
            
            public int AbilityId { get; private set; }

            public int TriggerId { get; private set; }

            public bool TriggerCasted { get; private set; }
            
            public bool AbilityCasted = false;
            
            public double TriggerCastTime { get; private set; }

            public void SetTriggered(double battleTime)
            {
                TriggerCasted = true;
                TriggerCastTime = battleTime;
            }
        }
        
        #endregion
    }
}
