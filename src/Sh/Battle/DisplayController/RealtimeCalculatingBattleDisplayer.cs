/*
 * Shows a battle while BattleCalculator computes it: each turn the calculator raises is kept and
 * handed to the base displayer, and the BATTLE_RESULT turn is remembered for the client result.
 * FixedUpdate steps the calculator, and the battle is complete once it is no longer in progress.
 * For crusade battles it creates a CrusadeBattleFinalizer that receives this displayer, which then
 * queues synthetic turns to walk the attackers back and spawns next-wave or chest views at
 * defender start positions; other battles get WithClientResult.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BattleEmulation;
using Sh.Battle.Visualizers;
using Sh.Heroes;
using Sh.ServerInteraction;
using Sh.Settings;
using UnityEngine;
using ClientBattleResult = Sh.ServerInteraction.ClientBattleResult;
using BattleObject = Sh.ServerInteraction.BattleObject;

namespace Sh.Battle.DisplayController
{
	public class RealtimeCalculatingBattleDisplayer : BattleDisplayer
	{
		private readonly BattleCalculator _battleCalculator;
		private readonly List<ObjectTurn> _turnsObject;

		private BattleResultAction _battleResultTurn;
		private Sh.ServerInteraction.BattleResult _battleResult;

		/// <summary>
		/// Subscribing before BeginBattle captures every turn raised from the start of the battle.
		/// </summary>
		public RealtimeCalculatingBattleDisplayer(VisualizersFactory visualizersFactory, BattleTimer timer, BattleCalculator battleCalculator) : base(visualizersFactory, timer)
		{
			_turnsObject = new List<ObjectTurn>();

			_battleCalculator = battleCalculator;
			_battleCalculator.BattleTurns.OnTurnAdded += OnBattleTurn;
			_battleCalculator.BeginBattle();
		}

		protected override void InnerFixedUpdate(float dt)
		{
			_battleCalculator.Process();
		}

		protected override bool InnerIsComplete()
		{
			return !_battleCalculator.BattleInProgress();
		}

		/// <summary>
		/// Reads _battleResultTurn, which is only set after a BATTLE_RESULT turn has arrived
		/// through OnBattleTurn.
		/// </summary>
		protected override BattleFinalizer InnerCreateBattleFinalizer()
		{
			var clientBattleResult = new ClientBattleResult(
				_battleResultTurn.Result,
				_turnsObject,
				_battleCalculator.GetAttackersPower(),
				_battleCalculator.GetDefendersPower(),
				_battleCalculator.GetBattleResult().Stats,
				_battleResultTurn.UnitsHealthList,
				null);

			if (_battleCalculator.BattleType.IsCrusade)
			{
				return new BattleFinalizer.CrusadeBattleFinalizer(clientBattleResult, this);
			}

			return new BattleFinalizer.WithClientResult(clientBattleResult);
		}

		private void OnBattleTurn(ObjectTurn turn)
		{
			if (turn.Action.Type == BaseAction.Types.Type.BATTLE_RESULT)
			{
				_battleResultTurn = turn.Action.GetExtension(BattleResultAction.Ext);
			}
			_turnsObject.Add(turn);
			AddTurn(turn);
		}

		/// <summary>
		/// Queues a zone change to zone 1, resets the calculator's zone and location rules, walks
		/// living initial attackers and the attacker hero back to their start positions, and queues
		/// a death turn for the defender hero, all timed from the current timer value.
		/// </summary>
		public void FakeMoveToNextCrusadeFight()
		{
			const int newZoneNum = 1;

			var curTime = _timer.GetTimeFromStart();

			var move = new BaseAction(BaseAction.Types.Type.CHANGE_ZONE);
			move.SetExtension(ChangeZoneAction.Ext, new ChangeZoneAction(newZoneNum, Side.SIDE_ATTACKER));
			AddTurn(new ObjectTurn(0, move, curTime));

			_battleCalculator.SetZoneNum(newZoneNum);
			_battleCalculator.CopyLocationRules(newZoneNum);

			// Only units that are alive and flagged Initial walk back.
			var attackerUnits = _battleCalculator.GetAttackerUnits().Where(u => u.IsAlive() && u.Initial).ToList();
			foreach (var unit in attackerUnits)
			{
				var beginPos = _battleCalculator.GetUnitBeginBattlePos(unit.Side, unit.Role);
				FakeMoveTo(unit, unit.Id, beginPos, curTime);
			}

			var attackerHero = _battleCalculator.GetAttackerHero();
			if (attackerHero != null)
			{
				FakeMoveTo(attackerHero, attackerHero.Id, _battleCalculator.GetHeroBeginBattlePos(attackerHero.Side), curTime);
			}

			var defenderHero = _battleCalculator.GetDefenderHero();
			if (defenderHero != null)
			{
				var dead = new BaseAction(BaseAction.Types.Type.UNIT_DEATH);
				AddTurn(new ObjectTurn(defenderHero.Id, dead, curTime));
			}
		}

		/// <summary>
		/// Queues a MOVE_BEGIN now and a MOVE_DONE at the arrival time. Example: distance 6 at
		/// MoveSpeed 2 gives a MOVE_DONE 3 seconds after curTime.
		/// </summary>
		private void FakeMoveTo(IMovableObject movable, int id, Vector2d targetPos, float curTime)
		{
			var dir = (targetPos - movable.CurPos).normalized;

			// Components are rounded to four decimals, and those within double.Epsilon of zero
			// become exactly 0.
			dir = new Vector2d(
				Math.Abs(dir.x) > double.Epsilon ? Math.Round(dir.x, 4) : 0,
				Math.Abs(dir.y) > double.Epsilon ? Math.Round(dir.y, 4) : 0);

			var dist = (targetPos - movable.CurPos).magnitude;

			var time = dist / movable.MoveSpeed;

			var move = new BaseAction(BaseAction.Types.Type.MOVE_BEGIN);
			move.SetExtension(MoveBeginAction.Ext, new MoveBeginAction((float)movable.CurPos.x, (float)movable.CurPos.y,
				(float)dir.x, (float)dir.y, (float)movable.MoveSpeed, null));
			AddTurn(new ObjectTurn(id, move, curTime));

			move = new BaseAction(BaseAction.Types.Type.MOVE_DONE);
			move.SetExtension(MoveDoneAction.Ext, new MoveDoneAction((float)targetPos.x, (float)targetPos.y, false));
			AddTurn(new ObjectTurn(id, move, curTime + (float)time));
		}

		public GameObject SpawnCrusadeChest(GameObject prefab)
		{
			// The chest is placed at the melee defender start position.
			var defenderPos = _battleCalculator.GetUnitBeginBattlePos(Side.SIDE_DEFENDER, WeaponRole.MELEE_ROLE);
			return UnityEngine.Object.Instantiate(
				prefab,
				CoordinatesConverter.LogicToPhysical((float)defenderPos.x, (float)defenderPos.y),
				Quaternion.identity);
		}

		public IList<GameObject> SpawnNextWaveUnits(IList<Sh.ServerInteraction.BattleUnit> units)
		{
			var result = new List<GameObject>();
			foreach (var unit in units)
			{
				var unitView = Visualizers.UnitCreateVisualizer.CreateUnit(
					unit.SourceId,
					unit,
					new List<BattleObject.Types.ObjectAbility>(),
					Side.SIDE_DEFENDER,
					true,
					true,
					false,
					false,
					null);

				// Each unit is placed at the defender start position for the weapon role of its
				// current weapon's tier.
				var currentWeapon = BattleCalculator.GetCurrentWeapon(unit, DataHelper.AbilityData);
				var tier = DataHelper.EquipmentData.GetEquipmentTier(currentWeapon.TierId);
				var pos = _battleCalculator.GetUnitBeginBattlePos(Side.SIDE_DEFENDER, tier.WeaponRole);
				unitView.transform.position = CoordinatesConverter.LogicToPhysical((float)pos.x, (float)pos.y);
				result.Add(unitView.gameObject);
			}
			return result;
		}

		/// <summary>
		/// Returns null when there is no hero, which Cleanup's null check already handles.
		/// </summary>
		public GameObject SpawnNextWaveHero(IHeroData hero)
		{
			if (hero == null)
				return null;

			// The hero view is built with id 0, its name only, and empty constellation, relic,
			// modifier and ability lists.
			var heroView = Visualizers.UnitCreateVisualizer.CreateHero(
				0,
				new Sh.ServerInteraction.BattleHero(
					new HeroView(hero.GetName(), new List<ConstellationEntry>(), new List<RelicSlotEntry>()),
					new List<BattleModifier>()),
				new List<BattleObject.Types.ObjectAbility>(),
				Side.SIDE_DEFENDER,
				true,
				null);

			var pos = _battleCalculator.GetHeroBeginBattlePos(Side.SIDE_DEFENDER);
			heroView.transform.position = CoordinatesConverter.LogicToPhysical((float)pos.x, (float)pos.y);
			return heroView.gameObject;
		}
	}
}
