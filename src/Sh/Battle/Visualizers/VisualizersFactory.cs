/*
 * Turns the recorded actions of a battle into visualizer objects that play them back in the scene.
 * A VisualizersFactory is built once per battle from the BattleController, the battle objects and
 * the summons. CreateForAction maps each action type to a visualizer, finding owners, targets and
 * abilities through the controller. Several action types change controller or UI state right away,
 * during CreateForAction, and return an empty visualizer, so those changes happen when the
 * visualizer is created rather than when it runs. WaitActionVisualizer holds playback while a
 * tutorial scenario waits, and LogVisualizer formats text lines describing ability, result and
 * buff actions.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Sh.Battle;
using BattleEmulation;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.Utils.Log;
using BattleObject = Sh.ServerInteraction.BattleObject;

namespace Sh.Battle.Visualizers
{
    /// <summary>
    /// Keeps the per-battle data that every created visualizer needs: the controller, the prepared
    /// object data, the summons and one shared modifier controller.
    /// </summary>
    public class VisualizersFactory
    {
        /// <summary>
        /// Source of every object, unit, UI and effects-parent lookup made while building
        /// visualizers.
        /// </summary>
        private readonly BattleController _battleController;

        /// <summary>
        /// Holds each battle object after BattleHelper.PrepareBattleUnit has run on it; only
        /// UNIT_CREATE visualizers receive this list.
        /// </summary>
        private readonly IList<BattleObject> _battleObjectsData;
        /// <summary>
        /// Passed unchanged to every UnitCreateVisualizer.
        /// </summary>
        private readonly IList<BattleInitialState.Types.Summon> _summonsData;

        /// <summary>
        /// The same instance goes to every UnitCreateVisualizer, so all created units are built
        /// against one modifier set.
        /// </summary>
        private readonly BattleModifierController _battleModifiers;

        /// <summary>
        /// Chooses where wave counters advance: false means CHANGE_ZONE derives the increment
        /// itself, true means only INCREASE_WAVE actions change them.
        /// </summary>
        private readonly bool _useNewChangeZoneLogic;

        public VisualizersFactory(BattleController battleController, IList<BattleObject> battleObjectsData, IList<BattleInitialState.Types.Summon> summonsData)
        {
            _battleController = battleController;
            // The controller's battle data and initial state must already be loaded when the
            // factory is constructed.
            _useNewChangeZoneLogic = _battleController.GetData().InitialState.UseNewChangeWaveVisualizer;
            // ToList forces PrepareBattleUnit to run once per object here, instead of again on
            // every enumeration of a lazy query.
            _battleObjectsData = battleObjectsData.Select(bo => BattleHelper.PrepareBattleUnit(bo, DataHelper.BattleDataProvider)).ToList();
            _summonsData = summonsData;

            // Seeded with the battle's starting modifiers after conversion from the initial-state
            // message.
            _battleModifiers = new BattleModifierController(DataHelper.BattleDataProvider);
            var battleStateModifiers = battleController.GetData().InitialState.ModifiersList;
            _battleModifiers.AppendModifiers(BattleCalculator.ConvertModifiers(battleStateModifiers));
        }

        /// <summary>
        /// Passes this factory along with the turn, so the turn visualizer has access to the same
        /// shared battle data.
        /// </summary>
        public TurnVisualizer CreateForTurn(ObjectTurn turn)
        {
            return new TurnVisualizer(turn, this);
        }

        /// <summary>
        /// turn.ObjectId is the acting object. Unknown types are logged and return the warning
        /// variant of the empty visualizer.
        /// </summary>
        public IBattleVisualizer CreateForAction(BaseAction action, ObjectTurn turn)
        {
            switch (action.Type)
            {
                case BaseAction.Types.Type.UNIT_CREATE:
                    {
                        var unitCreateExtension = action.GetExtension(UnitCreateAction.Ext);
                        return new UnitCreateVisualizer(_battleController, _battleObjectsData, _summonsData, unitCreateExtension, turn.ObjectId, _battleModifiers);
                    }

                case BaseAction.Types.Type.MOVE_BEGIN:
                    {
                        // If the acting object cannot move, the error is logged and a silent empty
                        // visualizer is returned, so the move is skipped instead of throwing.
                        var movable = _battleController.GetObjectById(turn.ObjectId) as IMovable;
                        if (movable == null)
                        {
                            Logger.Error("Object is not IMovable");
                            return EmptyVisualizer.SilentInstance;
                        }
                        var moveBeginAction = action.GetExtension(MoveBeginAction.Ext);
                        // Begin and done arrive as separate actions, so each MoveVisualizer gets
                        // exactly one of the two extensions and null for the other.
                        return new MoveVisualizer(movable, moveBeginAction, null);
                    }

                case BaseAction.Types.Type.MOVE_DONE:
                    {
                        var movable = _battleController.GetObjectById(turn.ObjectId) as IMovable;
                        if (movable == null)
                        {
                            Logger.Error("Object is not IMovable");
                            return EmptyVisualizer.SilentInstance;
                        }
                        var moveDoneAction = action.GetExtension(MoveDoneAction.Ext);
                        return new MoveVisualizer(movable, null, moveDoneAction);
                    }

                case BaseAction.Types.Type.NO_ACTION:
                    {
                        // Unlike most skipped actions, NO_ACTION returns the warning instance
                        // rather than the silent one.
                        return EmptyVisualizer.WithWarningInstance;
                    }

                case BaseAction.Types.Type.WAIT_ACTION:
                    {
                        return new WaitActionVisualizer(_battleController);
                    }

                case BaseAction.Types.Type.USE_ABILITY:
                    {
                        var useAbilityAction = action.GetExtension(UseAbilityAction.Ext);
                        var owner = _battleController.GetObjectById(turn.ObjectId);

                        // The ability is looked up on AbilityOwnerId when that is set, otherwise
                        // on the acting object; the visualizer still receives the acting object as
                        // owner.
                        var abilityOwner = useAbilityAction.HasAbilityOwnerId
                            ? _battleController.GetObjectById(useAbilityAction.AbilityOwnerId)
                            : owner;

                        var unitAbility = abilityOwner.GetAbility(useAbilityAction.AbilityId);
                        IVisualizerTarget target;
                        // With a target id, the object is cast to IVisualizerTarget and becomes
                        // null if it is not one. Otherwise a PointTarget is made at the logical
                        // position converted to physical coordinates, under the effects parent.
                        if (useAbilityAction.HasTargetId)
                        {
                            target = _battleController.GetObjectById(useAbilityAction.TargetId) as IVisualizerTarget;
                        }
                        else
                        {
                            Vector2 targetPhysPos = CoordinatesConverter.LogicToPhysical(useAbilityAction.TargetPos.X, useAbilityAction.TargetPos.Y);
                            target = new PointTarget(targetPhysPos, _battleController.GetEffectsParent());
                        }

                        return new UseAbilityVisualizer(unitAbility, owner, target, _battleController);
                    }

                case BaseAction.Types.Type.ABILITY_RESULT_BEGIN:
                    {
                        // Collects the vibration and sound visualizers added below and is returned
                        // as this action's visualizer.
                        var visualizer = new SpawnVisualizer();

                        var owner = _battleController.GetObjectById(turn.ObjectId);
                        var abilityResultBeginAction = action.GetExtension(AbilityResultBeginAction.Ext);
                        var abilityOwner = abilityResultBeginAction.HasAbilityOwnerId ? _battleController.GetObjectById(abilityResultBeginAction.AbilityOwnerId) : owner;
                        var unitAbility = abilityOwner.GetAbility(abilityResultBeginAction.AbilityId);

                        owner.OnAbilityResultBegin(unitAbility, _battleController, visualizer);

                        // The artifact effect and result prefab are shown immediately, while the
                        // visualizer is being built, not when it later runs.
                        if (unitAbility != null)
                        {
                            if (unitAbility.ArtifactIconId != null)
                            {
                                Sh.Battle.View.BattleFxHelper.ShowArtifactEffect(owner as BattleUnit, unitAbility.ArtifactIconId, unitAbility.ArtifactRarity);
                            }
                            if (unitAbility.Ability.AbilityResultPrefab != null)
                            {
                                IVisualizerTarget target = null;
                                if (abilityResultBeginAction.HasTargetId)
                                {
                                    // The cast is to BattleUnit, so a target object that is not a
                                    // unit leaves target null. When the action has neither a
                                    // target id nor a position, target also stays null and no
                                    // prefab is shown.
                                    target = _battleController.GetObjectById(abilityResultBeginAction.TargetId) as BattleUnit;
                                }
                                else if (abilityResultBeginAction.HasTargetPos)
                                {
                                    Vector2 targetPhysPos = CoordinatesConverter.LogicToPhysical(abilityResultBeginAction.TargetPos.X, abilityResultBeginAction.TargetPos.Y);
                                    target = new PointTarget(targetPhysPos, _battleController.GetEffectsParent());
                                }
                                if (target != null)
                                {
                                    Sh.Battle.View.BattleFxHelper.ShowEffectOnTarget(target, unitAbility.Ability.AbilityResultPrefab, false, false);
                                }
                            }
                        }

                        // Without an ability, soundPath is empty and vibroPath null, so neither
                        // child visualizer is added.
                        var soundPath = unitAbility != null ? unitAbility.GetRandomLandSound() : string.Empty;
                        var vibroPath = unitAbility != null ? unitAbility.GetVibroPattern() : null;
                        if (vibroPath != null)
                        {
                            // Vibration is added before sound, in case the SpawnVisualizer depends
                            // on insertion order.
                            visualizer.Add(new VibroVisualizer(vibroPath.Value));
                        }
                        if (!string.IsNullOrEmpty(soundPath))
                        {
                            visualizer.Add(new PlaySoundVisualizer(soundPath));
                        }

                        return visualizer;
                    }

                case BaseAction.Types.Type.ABILITY_RESULT:
                    {
                        var owner = _battleController.GetObjectById(turn.ObjectId);
                        var abilityResultAction = action.GetExtension(AbilityResultAction.Ext);
                        var abilityOwner = abilityResultAction.HasAbilityOwnerId ? _battleController.GetObjectById(abilityResultAction.AbilityOwnerId) : owner;
                        var unitAbility = abilityOwner.GetAbility(abilityResultAction.AbilityId);
                        // The emitter is optional and stays null when the action does not name
                        // one.
                        IVisualizedBattleObject emitter = null;
                        if (abilityResultAction.HasEmitterId)
                        {
                            emitter = _battleController.GetObjectById(abilityResultAction.EmitterId);
                        }
                        // A target that is not an IVisualizerTarget yields a silent empty
                        // visualizer and no result is shown.
                        var target = _battleController.GetObjectById(abilityResultAction.TargetId) as IVisualizerTarget;
                        if (target != null)
                        {
                            return new AbilityResultVisualizer(unitAbility, target, owner, emitter, abilityResultAction);
                        }
                        return EmptyVisualizer.SilentInstance;
                    }

                case BaseAction.Types.Type.UNIT_DEATH:
                    {
                        // Each object supplies its own death visualizer.
                        return _battleController.GetObjectById(turn.ObjectId).CreateDeathVisualizer();
                    }

                case BaseAction.Types.Type.BUFF:
                    {
                        var abilityAction = action.GetExtension(BuffAbilityAction.Ext);
                        var unit = _battleController.GetObjectById(abilityAction.TargetId);
                        // Buffs on objects that are not BattleUnit produce no visual.
                        if (unit is BattleUnit)
                        {
                            return new BuffVisualizer(unit as BattleUnit, abilityAction);
                        }
                        return EmptyVisualizer.SilentInstance;
                    }

                case BaseAction.Types.Type.CHANGE_ZONE:
                    {
                        var changeZoneExt = action.GetExtension(ChangeZoneAction.Ext);

                        // Old wave logic compares the new zone with ZoneNum as read before
                        // ChangeZone is called. A same zone advances both sides. With current zone
                        // 2, zone 3 advances the attacker and zone 1 advances the defender.
                        if (!_useNewChangeZoneLogic)
                        {
                            var curZoneNum = _battleController.ZoneNum;
                            if (changeZoneExt.ZoneNum == curZoneNum)
                            {
                                _battleController.UI.IncreaseWave(Side.SIDE_ATTACKER);
                                _battleController.UI.IncreaseWave(Side.SIDE_DEFENDER);
                            }
                            else
                            {
                                _battleController.UI.IncreaseWave(changeZoneExt.ZoneNum > curZoneNum ? Side.SIDE_ATTACKER : Side.SIDE_DEFENDER);
                            }
                        }
                        
                        _battleController.ChangeZone(changeZoneExt.ZoneNum);
                        // SIDE_NONE switches the zone with no transition sequence and keeps
                        // dead units in the UI.
                        if (changeZoneExt.Side != Side.SIDE_NONE)
                        {
                            // Dead units are cleared only for a real transition, and the
                            // ChangeZoneVisualizer receives the turn's time.
                            _battleController.UI.ClearDeadUnits();
                            return new ChangeZoneVisualizer(changeZoneExt.ZoneNum, turn.Time);
                        }
                        return EmptyVisualizer.SilentInstance;
                    }

                case BaseAction.Types.Type.DROP_ABILITY:
                    {
                        var dropAbilityExt = action.GetExtension(DropAbilityAction.Ext);
                        var showAvatariUnit = _battleController.GetObjectById(dropAbilityExt.UnitId) as BattleUnit;
                        var abilityId = dropAbilityExt.ObjectAbilityId;
                        // The dropped ability is looked up on object id 0, not on the unit named
                        // in the action.
                        var bo = _battleController.GetObjectById(0);
                        var objAbility = bo.GetAbility(abilityId);
                        // Portal-sourced abilities take their icon from the portal spell table;
                        // every other source uses the regular spell table.
                        string icon = objAbility.SourceType == BattleObject.Types.AbilitySourceType.PORTAL
                            ? DataHelper.Spells.GetPortalSpellByAbilityId(objAbility.Ability.Id).Icon
                            : DataHelper.Spells.GetSpellByAbilityId(objAbility.Ability.Id).Icon;
                        return new DropAbilityVisualizer(abilityId, showAvatariUnit, icon, _battleController.UI);
                    }

                case BaseAction.Types.Type.ABILITY_RESULT_END:
                    {
                        var abilityResultEndAction = action.GetExtension(AbilityResultEndAction.Ext);
                        var target = _battleController.GetObjectById(abilityResultEndAction.TargetId) as IVisualizerTarget;
                        if (target != null)
                        {
                            // Unlike the other ability cases, there is no fallback to the acting
                            // object here, so unitAbility stays null when no AbilityOwnerId is
                            // given.
                            var abilityOwner = abilityResultEndAction.HasAbilityOwnerId ? _battleController.GetObjectById(abilityResultEndAction.AbilityOwnerId) : null;
                            BattleUnitAbility unitAbility = null;
                            if (abilityOwner != null)
                            {
                                unitAbility = abilityOwner.GetAbility(abilityResultEndAction.AbilityId);
                            }
                            return new AbilityEndVisualizer(unitAbility, target, abilityResultEndAction);
                        }
                        return EmptyVisualizer.SilentInstance;
                    }

                case BaseAction.Types.Type.UNIT_DESTROY:
                    {
                        var unitId = turn.ObjectId;
                        // Looked up with GetUnitById rather than GetObjectById, as are the
                        // max-health and custom-effect cases below.
                        var unit = _battleController.GetUnitById(unitId);
                        return new UnitDestroyVisualizer(unit);
                    }

                case BaseAction.Types.Type.SET_GLOBAL_DEBUFF:
                    {
                        var globalDebuffExt = action.GetExtension(SetGlobalDebuffAction.Ext);
                        // The debuff is applied to the UI at creation time, with nothing left to
                        // animate afterwards.
                        _battleController.UI.SetGlobalDebuff(globalDebuffExt.DebuffedSide, globalDebuffExt.Multiplier);
                        return EmptyVisualizer.SilentInstance;
                    }

                case BaseAction.Types.Type.UNIT_MAX_HEALTH:
                {
                    var unitMaxHealthExt = action.GetExtension(UnitMaxHealthChangedAction.Ext);
                    var unit = _battleController.GetUnitById(turn.ObjectId);
                    // Carries the new maximum health value from the action to the unit's
                    // visualizer.
                    return new UnitMaxHealthChangedVisualizer(unit, unitMaxHealthExt.MaxHealth);
                }
                
                case BaseAction.Types.Type.SHOW_CUSTOM_EFFECT:
                {
                    var showEfeectAction = action.GetExtension(ShowCustomEffectAction.Ext);
                    var unit = _battleController.GetUnitById(turn.ObjectId);
                    // The effect kind comes from the action's Type field, not from the unit.
                    return new ShowCustomEffectVisualizer(unit, showEfeectAction.Type);
                }

                case BaseAction.Types.Type.START_TIMER:
                {
                    var timerAction = action.GetExtension(StartTimerAction.Ext);
                    // The timer starts when the action is turned into a visualizer, using the
                    // action's end time.
                    _battleController.StartTimer(timerAction.EndTime);
                    return EmptyVisualizer.SilentInstance;
                }

                case BaseAction.Types.Type.SETUP_WAVES:
                {
                    var waveAction = action.GetExtension(SetupWavesAction.Ext);
                    // Sets both sides' total wave counts and their current wave numbers in one
                    // call before any wave increments.
                    _battleController.UI.InitWaves(waveAction.AttackerWaveCount, waveAction.DefenderWaveCount,
                        waveAction.AttackerWaveNum, waveAction.DefenderWaveNum);
                    return EmptyVisualizer.SilentInstance;
                }

                case BaseAction.Types.Type.BATTLE_RESULT:
                {
                    // The battle result has no playback of its own.
                    return EmptyVisualizer.SilentInstance;
                }

                case BaseAction.Types.Type.INCREASE_WAVE:
                    {
                        // Under old logic this action is ignored, because CHANGE_ZONE already
                        // advanced the counters; under new logic it is the only source of
                        // increments.
                        if (_useNewChangeZoneLogic)
                        {
                            var increaseWaveAct = action.GetExtension(IncreaseWaveNumAction.Ext);
                            _battleController.UI.IncreaseWave(increaseWaveAct.Side);
                        }
                        return EmptyVisualizer.SilentInstance;
                    }
                default:
                    {
                        Logger.Error("unknown action type : " + action.Type);
                        return EmptyVisualizer.WithWarningInstance;
                    }
            }
        }

        /// <summary>
        /// Starts from a generic line of time, object id and action type, and replaces it with a
        /// detailed line for ability use and ability results. For buffs it writes extra lines per
        /// modifier, then the generic line.
        /// </summary>
        private void LogVisualizer(BaseAction action, ObjectTurn turn)
        {
            var logMessage = string.Format("{0}: Object {1} action {2}", turn.Time, turn.ObjectId, action.Type);

            switch (action.Type)
            {
                case BaseAction.Types.Type.USE_ABILITY:
                {
                    var useAbilityAction = action.GetExtension(UseAbilityAction.Ext);
                    var abilityOwner = useAbilityAction.HasAbilityOwnerId
                        ? _battleController.GetObjectById(useAbilityAction.AbilityOwnerId)
                        : _battleController.GetObjectById(turn.ObjectId);

                    var unitAbility = abilityOwner.GetAbility(useAbilityAction.AbilityId);
                    // The target is written as the object id when present, otherwise as the target
                    // position's text.
                    logMessage = string.Format("{0}: Object {1} use ability id {2} with type {3} on target {4}", turn.Time, turn.ObjectId, unitAbility.Ability.Id, unitAbility.Ability.Type, useAbilityAction.HasTargetId ? useAbilityAction.TargetId.ToString() : useAbilityAction.TargetPos.ToString());
                    break;
                }

                case BaseAction.Types.Type.ABILITY_RESULT:
                {
                    var abilityResultAlternativeAction = action.GetExtension(AbilityResultAction.Ext);

                    var targetObj = _battleController.GetObjectById(abilityResultAlternativeAction.TargetId);
                    var targetUnit = targetObj as BattleUnit;
                    // Health is read when the line is built. A target that is not a unit gets
                    // int.MaxValue, so its logged HP is that value shifted by the heal or damage.
                    var targetInitialHealth = targetUnit != null ? targetUnit.Health : int.MaxValue;

                    var abilityOwner = abilityResultAlternativeAction.HasAbilityOwnerId
                        ? _battleController.GetObjectById(abilityResultAlternativeAction.AbilityOwnerId)
                        : _battleController.GetObjectById(turn.ObjectId);

                    var unitAbility = abilityOwner.GetAbility(abilityResultAlternativeAction.AbilityId);
                    var resultLog = "";
                    if (abilityResultAlternativeAction.Result == AbilityResultAction.Types.Result.HEAL)
                    {
                        // Only positive heals get a "+" sign, and a negative value prints its own
                        // minus. A unit at 100 healed by 20 logs "+20HP. Target HP : 120".
                        resultLog = string.Concat(abilityResultAlternativeAction.HealValue > 0 ? "+" : string.Empty, abilityResultAlternativeAction.HealValue, "HP. Target HP : ",
                            targetInitialHealth + abilityResultAlternativeAction.HealValue);
                    }
                    else
                    {
                        // All damage entries are summed and any critical entry marks the whole
                        // result. With damages 30 and 15, one of them critical, on a 100 HP unit,
                        // the line reads "-45HP(crit). Target HP : 55".
                        var summaryDamage = 0;
                        var hasCritical = false;
                        foreach (var damage in abilityResultAlternativeAction.DamagesList)
                        {
                            summaryDamage += damage.Value;
                            if (damage.Critical && !hasCritical)
                            {
                                hasCritical = true;
                            }
                        }

                        resultLog = string.Concat(summaryDamage > 0 ? "-" : string.Empty, summaryDamage, "HP");
                        if (hasCritical)
                        {
                            resultLog += "(crit)";
                        }

                        resultLog = resultLog + ". Target HP : " + (targetInitialHealth - summaryDamage);
                    }

                    logMessage = string.Format("{0}: Object {1} apply ability id {2} with type {3} on target {4} with result {5}: {6}", turn.Time, turn.ObjectId, unitAbility.Ability.Id, unitAbility.Ability.Type, abilityResultAlternativeAction.TargetId, abilityResultAlternativeAction.Result, resultLog);
                    break;
                }

                case BaseAction.Types.Type.BUFF:
                {
                    var abilityAction = action.GetExtension(BuffAbilityAction.Ext);
                    // One line per modifier, logged before the generic line written after the
                    // switch.
                    foreach (var modifier in abilityAction.ModifiersList)
                    {
                        var buffLog = string.Format("{0}: Object {1} set buff for stat {2}:{3} on unit {4}", turn.Time, turn.ObjectId, modifier.Stat, modifier.Value, abilityAction.TargetId);
                        Logger.Log(buffLog);
                    }
                    break;
                }
            }

            // For BUFF this is still the generic line, written after all the per-modifier lines.
            Logger.Log(logMessage);
        }
    }

    /// <summary>
    /// Without a tutorial scenario manager it completes on entry; otherwise it blocks playback
    /// until the manager raises its continue event.
    /// </summary>
    internal class WaitActionVisualizer : IBattleVisualizer
    {
        private readonly BattleController _battleController;

        internal WaitActionVisualizer(BattleController battleController)
        {
            _battleController = battleController;
        }

        /// <summary>
        /// Completion depends only on this flag, which becomes false on entry without a tutorial or
        /// when Continue runs.
        /// </summary>
        public bool IsWaiting { get; private set; }

        public bool IsComplete()
        {
            return !IsWaiting;
        }

        public void OnEnter()
        {
            // Set before the manager check so the visualizer counts as waiting from the moment it
            // is entered.
            IsWaiting = true;

            if (TutorialScenarioManager.HasInstance)
            {
                TutorialScenarioManager.Instance.WaitBattleScenario();
                // This subscription stays until OnExit removes it, so OnExit must be called once
                // the wait ends.
                TutorialScenarioManager.Instance.OnContinueBattleScenario += Continue;
            }
            else
            {
                // Without a tutorial manager there is nothing to wait for, and IsComplete returns
                // true at once.
                IsWaiting = false;
            }
        }

        public void OnExit()
        {
            if (TutorialScenarioManager.HasInstance)
            {
                // The handler is removed only if the manager still exists at exit.
                TutorialScenarioManager.Instance.OnContinueBattleScenario -= Continue;
            }
        }

        /// <summary>
        /// Does no work per frame; completion is driven entirely by the continue event.
        /// </summary>
        public void Update(float dt)
        {
        }

        /// <summary>
        /// Ends the wait and makes the battle UI visible again when a controller was given.
        /// </summary>
        private void Continue()
        {
            IsWaiting = false;
            if (_battleController != null)
            {
                _battleController.UI.SetVisible(true);
            }
        }
    }
}
