/*
 * Records a battle as an ordered list of turns. Each public method builds one action of a given
 * kind, attaches its typed payload as an extension, stamps it with the current battle time from
 * the injected provider, and appends it through AddTurn. Subscribers to OnTurnAdded see each turn
 * as soon as it is appended. Turns not bound to a unit use the id -1. FinishBattle appends the
 * result turn and then drops all subscribers, so turns recorded after it are still stored but no
 * longer announced.
 */
using System;
using System.Collections.Generic;
using Sh;
using Sh.ServerInteraction;
using Sh.Settings;

namespace BattleEmulation
{

	public class BattleTurns
	{
		/// <summary>
		/// Turns kept in call order; nothing in this class removes or reorders them.
		/// </summary>
		private readonly List<ObjectTurn> _turns = new List<ObjectTurn> ();
		private readonly IBattleTimeProvider _timeProvider;

		/// <summary>
		/// Raised after every append with the new turn; FinishBattle sets it back to null.
		/// </summary>
		public event Action<ObjectTurn> OnTurnAdded;

		public BattleTurns(IBattleTimeProvider timeProvider)
		{
			_timeProvider = timeProvider;
		}

		public int Count
		{
			get { return _turns.Count; }
		}

		/// <summary>
		/// Returns the live list, not a copy, so a caller that edits it changes the recorded
		/// battle.
		/// </summary>
		public IList<ObjectTurn> GetList()
		{
			return _turns;
		}

		/// <summary>
		/// With no turns recorded this indexes -1 and throws ArgumentOutOfRangeException.
		/// </summary>
		public ObjectTurn GetLastTurn ()
		{
			return _turns [_turns.Count - 1];
		}

		/// <summary>
		/// Every public method ends here, so the order of calls is exactly the order of turns, and
		/// the event fires only after the turn is already in the list.
		/// </summary>
		private void AddTurn(ObjectTurn evt)
		{
			_turns.Add (evt);

			if (OnTurnAdded != null)
				OnTurnAdded (evt);
		}

		/// <summary>
		/// Read fresh on each use, so a turn carries the battle time of the moment it was recorded,
		/// narrowed from double to float.
		/// </summary>
		private float Time
		{
			get { return (float)_timeProvider.BattleTime; }
		}

		public void MoveBegin(int unitId, Vector2d curPos, Vector2d dir, double speed, bool teleport)
		{
			// Position, direction and speed are narrowed from double to float for the payload.
			var moveBeginAction = new MoveBeginAction((float) curPos.x, (float) curPos.y, (float) dir.x, (float) dir.y, (float) speed, teleport);
			var action = new BaseAction(BaseAction.Types.Type.MOVE_BEGIN);
			action.SetExtension(MoveBeginAction.Ext, moveBeginAction);
			var evt = new ObjectTurn(unitId, action, Time);
			AddTurn (evt);
		}

		public void MoveDone(int unitId, Vector2d curPos, bool teleport)
		{
			var moveDoneAction = new MoveDoneAction((float) curPos.x, (float) curPos.y, teleport);
			var action = new BaseAction(BaseAction.Types.Type.MOVE_DONE);
			action.SetExtension(MoveDoneAction.Ext, moveDoneAction);
			var evt = new ObjectTurn(unitId, action, Time);
			AddTurn (evt);
		}

		/// <summary>
		/// The turn belongs to the source object, while the target, the emitter and the ability
		/// owner go into the payload; the damage and heal slots stay null.
		/// </summary>
		public void AddProjectile(BattleObject sourceObject, BattleObject emitterObject, BattleUnit targetUnit, BattleAbilityData abilityData)
		{
			var abilityResult = new AbilityResultAction(targetUnit.Id, abilityData.ObjectAbilityId, AbilityResultAction.Types.Result.PROJECTILE, null, null, abilityData.AbilityInstanceId, emitterObject.Id, abilityData.ObjectAbilityOwner.Id);

			var action = new BaseAction(BaseAction.Types.Type.ABILITY_RESULT);
			action.SetExtension(AbilityResultAction.Ext, abilityResult);

			AddTurn(new ObjectTurn(sourceObject.Id, action, Time));
		}

		/// <summary>
		/// A world-level turn with the id -1, since a zone change is not tied to one unit.
		/// </summary>
		public void ChangeZone(int zoneNum, Side side)
		{
			var changeZoneAction = new ChangeZoneAction (zoneNum, side);
			var action = new BaseAction (BaseAction.Types.Type.CHANGE_ZONE);
			action.SetExtension(ChangeZoneAction.Ext, changeZoneAction);
			AddTurn(new ObjectTurn (-1, action, Time));
		}

		/// <summary>
		/// The target is chosen in order: object if set, else position if not zero, else the
		/// default Pair. A target position exactly at the origin is therefore treated as no
		/// position.
		/// </summary>
		public void AbilityUse(BattleObject source, BattleTarget target, BattleAbilityData abilityData)
		{
			UseAbilityAction useAbilityAction;

			if (target.TargetObject != null)
			{
				useAbilityAction = new UseAbilityAction(abilityData.ObjectAbilityId, target.TargetObject.Id, null, abilityData.ObjectAbilityOwner.Id);
			}
			else if (target.TargetPos != Vector2d.zero)
			{
				// Math.Round rounds halves to even, so (2.5, -1.4) becomes (2, -1) and 3.5 becomes
				// 4.
				Pair targetPos = new Pair((int) Math.Round(target.TargetPos.x), (int) Math.Round(target.TargetPos.y));
				useAbilityAction = new UseAbilityAction(abilityData.ObjectAbilityId, null, targetPos, abilityData.ObjectAbilityOwner.Id);
			}
			else
			{
				// With neither an object nor a position, the default Pair instance is sent rather
				// than null, unlike ApplyAbilityResultBegin below.
				useAbilityAction = new UseAbilityAction(abilityData.ObjectAbilityId, null, Pair.DefaultInstance, abilityData.ObjectAbilityOwner.Id);
			}
			var action = new BaseAction (BaseAction.Types.Type.USE_ABILITY);
			action.SetExtension(UseAbilityAction.Ext, useAbilityAction);


			AddTurn(new ObjectTurn(source.Id, action, Time));
		}

		/// <summary>
		/// Uses the same target order as AbilityUse, but when there is neither an object nor a
		/// position, both the target id and the position stay null.
		/// </summary>
		public void ApplyAbilityResultBegin(int unitId, BattleTarget target, BattleAbilityData abilityData)
		{
			int? targetId = null;
			Pair targetPos = null;

			if (target.TargetObject != null)
			{
				targetId = target.TargetObject.Id;
			}
			else if (target.TargetPos != Vector2d.zero)
			{
				targetPos = new Pair((int)Math.Round(target.TargetPos.x), (int)Math.Round(target.TargetPos.y));
			}

			var applyAction = new AbilityResultBeginAction(abilityData.ObjectAbilityId, targetId, targetPos, abilityData.ObjectAbilityOwner.Id);

			var action = new BaseAction (BaseAction.Types.Type.ABILITY_RESULT_BEGIN);
			action.SetExtension(AbilityResultBeginAction.Ext, applyAction);

			AddTurn(new ObjectTurn (unitId, action, Time));
		}

		/// <summary>
		/// An APPLY_ON_TARGET result with no damage, heal or emitter; the turn is keyed by id and
		/// the payload names targetId.
		/// </summary>
		public void ApplyAbilityResult(int id, int targetId, BattleAbilityData abilityData)
		{
			var applyAction = new AbilityResultAction(targetId, abilityData.ObjectAbilityId, AbilityResultAction.Types.Result.APPLY_ON_TARGET, null, null, abilityData.AbilityInstanceId, null, abilityData.ObjectAbilityOwner.Id);
			var action = new BaseAction (BaseAction.Types.Type.ABILITY_RESULT);
			action.SetExtension(AbilityResultAction.Ext, applyAction);
			AddTurn(new ObjectTurn (id, action, Time));
		}

		public void AbilityResultEnd(int id, int targetId, BattleAbilityData abilityData)
		{
			var action = new BaseAction (BaseAction.Types.Type.ABILITY_RESULT_END) ;
			var endAction = new AbilityResultEndAction (targetId, abilityData.ObjectAbilityId, abilityData.AbilityInstanceId, abilityData.ObjectAbilityOwner.Id);  
			action.SetExtension (AbilityResultEndAction.Ext, endAction);
			AddTurn (new ObjectTurn (id, action, Time));
		}

		/// <summary>
		/// Each stat modifier is narrowed to float. An empty modifiers dictionary sends null rather
		/// than an empty list.
		/// </summary>
		public void ApplyBuffEffect(int unitId, int targetId, BattleAbilityData abilityData, Dictionary<UnitStat, double> modifiers)
		{
			var buffModifiers = new List<BuffModifier>();

			foreach (var mod in modifiers)
			{
				buffModifiers.Add(new BuffModifier(mod.Key, (float)mod.Value));
			}

			var buffAction = new BuffAbilityAction (targetId, abilityData.ObjectAbilityId, buffModifiers.Count == 0 ? null : buffModifiers, abilityData.ObjectAbilityOwner.Id);
			var action = new BaseAction (BaseAction.Types.Type.BUFF);
			action.SetExtension (BuffAbilityAction.Ext, buffAction);
			AddTurn(new ObjectTurn (unitId, action, Time));
		}

		/// <summary>
		/// The caller chooses the result kind; the single damage value is wrapped in a one-item
		/// list and the heal slot stays null.
		/// </summary>
		public void ApplyDamageEffect(int id, int targetId, BattleAbilityData abilityData, AbilityResultAction.Types.Result result, Damage damage)
		{
			var resultAction = new AbilityResultAction(targetId, abilityData.ObjectAbilityId, result,  new List<Damage> {damage}, null, abilityData.AbilityInstanceId, null, abilityData.ObjectAbilityOwner.Id);
			var action = new BaseAction(BaseAction.Types.Type.ABILITY_RESULT);
			action.SetExtension(AbilityResultAction.Ext, resultAction);
			AddTurn(new ObjectTurn (id, action, Time));
		}

		/// <summary>
		/// Heal fills the heal slot and the damage list stays null, the reverse of
		/// ApplyDamageEffect.
		/// </summary>
		public void ApplyHealEffect(int id, int targetId, BattleAbilityData abilityData, int heal)
		{
			var resultAction = new AbilityResultAction(targetId, abilityData.ObjectAbilityId, AbilityResultAction.Types.Result.HEAL, null, heal, abilityData.AbilityInstanceId, null, abilityData.ObjectAbilityOwner.Id);
			var action = new BaseAction(BaseAction.Types.Type.ABILITY_RESULT);
			action.SetExtension(AbilityResultAction.Ext, resultAction);
			AddTurn(new ObjectTurn (id, action, Time));
		}

		/// <summary>
		/// The turn is keyed by unit.Id, while the payload carries objectData.Id. The immobile flag
		/// is !unit.CanMove, so a unit that cannot move gets true. The summoner id is null.
		/// </summary>
		public void UnitCreate(IBattleUnit unit, Sh.ServerInteraction.BattleObject objectData, Vector2d pos, int health, int maxHealth)
		{
			var makeObjectAction = new UnitCreateAction((float)pos.x, (float)pos.y, objectData.Id, objectData.Side, null, !unit.CanMove, health, maxHealth);
			var action = new BaseAction(BaseAction.Types.Type.UNIT_CREATE);
			action.SetExtension(UnitCreateAction.Ext, makeObjectAction);

			var evt = new ObjectTurn(unit.Id, action, Time);
			AddTurn (evt);
		}

		/// <summary>
		/// Like UnitCreate, but the side and summoner id come from the summoner object and the
		/// object id comes from the summon data. The time is read straight from the provider, which
		/// gives the same value as Time.
		/// </summary>
		public void SummonMob(BattleInitialState.Types.Summon summonData, BattleObject summonerObject, IBattleUnit unit, Vector2d pos, int health, int maxHealth)
		{
			float time = (float)_timeProvider.BattleTime;
			var makeObjectAction = new UnitCreateAction((float)pos.x, (float)pos.y, summonData.Object.Id, summonerObject.Side, summonerObject.Id, !unit.CanMove, health, maxHealth);
			var action = new BaseAction(BaseAction.Types.Type.UNIT_CREATE);
			action.SetExtension(UnitCreateAction.Ext, makeObjectAction);

			var evt = new ObjectTurn(unit.Id, action, time);
			AddTurn (evt);
		}

		/// <summary>
		/// Death carries no payload; removal from the battle is recorded separately by UnitDestroy.
		/// </summary>
		public void UnitDie(IBattleUnit deadUnit)
		{
			var action = new BaseAction(BaseAction.Types.Type.UNIT_DEATH);
			AddTurn(new ObjectTurn(deadUnit.Id, action, Time));
		}

		public void UnitDestroy(int unitId)
		{
			var action = new BaseAction (BaseAction.Types.Type.UNIT_DESTROY);
			AddTurn(new ObjectTurn(unitId, action, Time));
		}

		public void SetGlobalDebuff(Side debuffedSide, double value)
		{
			var setGlobalDebuffAction = new SetGlobalDebuffAction (debuffedSide, (float)value);
			var action = new BaseAction (BaseAction.Types.Type.SET_GLOBAL_DEBUFF);
			action.SetExtension(SetGlobalDebuffAction.Ext, setGlobalDebuffAction);
			AddTurn(new ObjectTurn(-1, action, Time));
		}

		/// <summary>
		/// This turn is keyed with 0, not -1, and the unit id travels only inside the payload.
		/// </summary>
		public void DropAbility(int unitId, int objectAbilityId)
		{
			var dropAbilityAction = new DropAbilityAction (objectAbilityId, unitId);
			var action = new BaseAction (BaseAction.Types.Type.DROP_ABILITY);
			action.SetExtension(DropAbilityAction.Ext, dropAbilityAction);
			AddTurn(new ObjectTurn(0, action, Time));
		}

		/// <summary>
		/// Sends both sides' wave counts and current wave numbers as one world-level turn.
		/// </summary>
		public void SetupWaves(int attackerWaveCount, int defenderWaveCount, int attackerWaveNum, int defenderWaveNum)
		{
			var waveDurationsAction = new SetupWavesAction(attackerWaveCount, defenderWaveCount, attackerWaveNum, defenderWaveNum);
			var action = new BaseAction(BaseAction.Types.Type.SETUP_WAVES);
			action.SetExtension(SetupWavesAction.Ext, waveDurationsAction);

			AddTurn(new ObjectTurn(-1, action, Time));
		}

		/// <summary>
		/// Marks the start of fighting with a WAIT_ACTION turn that has no payload.
		/// </summary>
		public void BeginFight()
		{
			AddTurn(new ObjectTurn(-1, new BaseAction(BaseAction.Types.Type.WAIT_ACTION), Time));
		}

		/// <summary>
		/// Each dictionary maps a unit id to a pair, and only the pair's Value is used as the
		/// reported health. Attackers are listed before defenders; for example, {7: (100, 40)} in
		/// attackerHealths yields unit 7, attacker side, health 40.
		/// </summary>
		public void FinishBattle(Sh.Settings.BattleResultType battleResult, Dictionary<int, KeyValuePair<int, int>> attackerHealths, Dictionary<int, KeyValuePair<int, int>> defenderHealths)
		{
			var clientResult = new List<ClientBattleResult.Types.UnitHealth>();

			foreach (var attackerHealth in attackerHealths)
			{
				clientResult.Add(new ClientBattleResult.Types.UnitHealth(attackerHealth.Key, Side.SIDE_ATTACKER, attackerHealth.Value.Value));
			}

			foreach (var defenderHealth in defenderHealths)
			{
				clientResult.Add(new ClientBattleResult.Types.UnitHealth(defenderHealth.Key, Side.SIDE_DEFENDER, defenderHealth.Value.Value));
			}

			var battleResultAction = new BattleResultAction (battleResult, clientResult);
			var action = new BaseAction (BaseAction.Types.Type.BATTLE_RESULT);
			action.SetExtension (BattleResultAction.Ext, battleResultAction);

			AddTurn(new ObjectTurn(-1, action, Time));

			// Subscribers still receive the result turn, but are dropped right after it. Any later
			// turns go into the list without being announced, and listeners must subscribe again.
			OnTurnAdded = null;
		}

		public void UnitMaxHealthChanged(int unitId, int maxHealth)
		{
			var action = new BaseAction(BaseAction.Types.Type.UNIT_MAX_HEALTH);
			var healthAction = new UnitMaxHealthChangedAction (maxHealth);
			action.SetExtension(UnitMaxHealthChangedAction.Ext, healthAction);
			AddTurn(new ObjectTurn(unitId, action, Time));
		}

		/// <summary>
		/// The turn is keyed by the target's own id, and the same id is repeated in the payload.
		/// </summary>
		public void ShowCustomEffectOnTarget(BattleObject target, CustomEffectType effectType)
		{
			var action = new BaseAction(BaseAction.Types.Type.SHOW_CUSTOM_EFFECT);
			var effectAction = new ShowCustomEffectAction (target.Id, effectType);
			action.SetExtension(ShowCustomEffectAction.Ext, effectAction);
			AddTurn(new ObjectTurn(target.Id, action, Time));
		}

		/// <summary>
		/// Stores the end time of the timer, narrowed to float.
		/// </summary>
		public void StartTimer(double endTime)
		{
			var action = new BaseAction(BaseAction.Types.Type.START_TIMER);
			var startTimerAction = new StartTimerAction((float)endTime);
			action.SetExtension(StartTimerAction.Ext, startTimerAction);
			AddTurn(new ObjectTurn(-1, action, Time));
		}

		/// <summary>
		/// World-level turn advancing the wave counter for one side.
		/// </summary>
		public void IncreaseWaveNum(Side side)
		{
			var action = new BaseAction(BaseAction.Types.Type.INCREASE_WAVE);
			var increaseWaveNumAction = new IncreaseWaveNumAction(side);
			action.SetExtension(IncreaseWaveNumAction.Ext, increaseWaveNumAction);
			AddTurn(new ObjectTurn(-1, action, Time));
		}
	}

}
