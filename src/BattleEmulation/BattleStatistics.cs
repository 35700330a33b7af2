/*
 * Builds a battle statistics summary by replaying a battle's object turns against its initial
 * state. Calculate creates a Calculator. The Calculator indexes the initial objects and summon
 * prototypes, walks the turns once and adds up per-object counters keyed by object id. It then
 * groups those counters into squads by owner and side, computes power for units and heroes, and
 * resolves the abilities used by object 0 into spell usages. Each attacker squad entry receives
 * the spell usages, while only the first defender squad is kept.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Sh.ServerInteraction;
using Sh.Settings;

namespace BattleEmulation
{
	public static class BattleStatistics
	{
		/// <summary>
		/// Each call builds a fresh Calculator, so nothing is shared between calls, and turns is
		/// enumerated once.
		/// </summary>
		public static ClientBattleStatistic Calculate(BattleInitialState initialState, IList<BattleInitialState.Types.Summon> summons, IBattleDataProvider dataProvider, IEnumerable<ObjectTurn> turns)
		{
			return new Calculator(initialState, summons, dataProvider, turns).GetBattleStatistics();
		}

		private class Calculator
		{
			private readonly BattleInitialState _initialState;
			private readonly IList<BattleInitialState.Types.Summon> _summonsList;
			private readonly IBattleDataProvider _dataProvider;
			private readonly IEnumerable<ObjectTurn> _turns;

			private ClientBattleStatistic _result;
			/// <summary>
			/// An object gets an entry only when its UNIT_CREATE turn is processed, so ContainsKey
			/// checks make every later turn for an uncreated object a no-op.
			/// </summary>
			private Dictionary<int, UnitStats> _tmpUnitStats;
			/// <summary>
			/// Ability slot ids from USE_ABILITY turns of object 0, in turn order, with duplicates
			/// kept.
			/// </summary>
			private List<int> _playerAbilityUsages;

			private Dictionary<int, Sh.ServerInteraction.BattleObject> _initialObjectsIndex;
			/// <summary>
			/// Maps a summon's prototype object id to its prototype, looked up by ProtoId when a
			/// summon is created.
			/// </summary>
			private Dictionary<int, Sh.ServerInteraction.BattleObject> _summonsObjectIndex;
			/// <summary>
			/// Maps a created summon's object id to its prototype, which then takes precedence over
			/// the initial objects for ability and unit lookups.
			/// </summary>
			private Dictionary<int, Sh.ServerInteraction.BattleObject> _summonsProto;
			/// <summary>
			/// Wave of the most recently created initial object on each side, which later summons
			/// of that side inherit.
			/// </summary>
			private Dictionary<Side, int> _waveNumbers;

			public Calculator(BattleInitialState initialState, IList<BattleInitialState.Types.Summon> summonsList, IBattleDataProvider dataProvider, IEnumerable<ObjectTurn> turns)
			{
				_initialState = initialState;
				_summonsList = summonsList;
				_dataProvider = dataProvider;
				_turns = turns;
			}

			public ClientBattleStatistic GetBattleStatistics()
			{
				if (_result != null)
				{
					return _result;
				}
				Calculate();

				return _result;
			}

			private void Calculate()
			{
				// Must run before the turns are replayed, because every turn handler reads the
				// indexes and dictionaries built here.
				ResetCalculator();

				foreach (var turn in _turns)
				{
					ProcessTurn(turn);
				}

				var squadStats = CollectSquadStats();

				var skillUsages = GetSpellUsages();

				var attackersStat = squadStats
					.Where(s => s.Side == Side.SIDE_ATTACKER)
					.Select(s => new ClientBattleStatistic.Types.BattleStatisticCharacterEntry(s.Units, skillUsages, s.OwnerId, s.Heroes)).ToList();

				var defenderStat = squadStats
					.Where(s => s.Side == Side.SIDE_DEFENDER)
					.Select(s => new ClientBattleStatistic.Types.BattleStatisticCharacterEntry(s.Units, null, s.OwnerId, s.Heroes))
					.FirstOrDefault();

				// The first attacker entry is also passed on its own and is null when there is no
				// attacker squad.
				_result = new ClientBattleStatistic(attackersStat.FirstOrDefault(), defenderStat, attackersStat);
			}

			private void ProcessTurn(ObjectTurn turn)
			{
				switch (turn.Action.Type)
				{
					case BaseAction.Types.Type.UNIT_CREATE:
						ProcessUnitCreateTurn(turn.Action.GetExtension(UnitCreateAction.Ext), turn.ObjectId);
						break;
					case BaseAction.Types.Type.ABILITY_RESULT:
						ProcessAbilityResultTurn(turn.Action.GetExtension(AbilityResultAction.Ext), turn.ObjectId);
						break;
					case BaseAction.Types.Type.UNIT_DEATH:
						ProcessUnitDeathTurn(turn.ObjectId);
						break;
					case BaseAction.Types.Type.USE_ABILITY:
						// Object id 0 is treated as the player; GetSpellUsages later resolves
						// these ids against initial object 0.
						if (turn.ObjectId == 0)
						{
							_playerAbilityUsages.Add(turn.Action.GetExtension(UseAbilityAction.Ext).AbilityId);
						}
						break;
				}
			}

			/// <summary>
			/// Credits the last hit to the object that most recently landed non-absorbed damage on
			/// the dying unit. For example, if unit 7 dies after being hit last by unit 3, unit 3's
			/// LastHitCount grows by 1. The source is then cleared, so a repeated death turn
			/// credits nobody.
			/// </summary>
			private void ProcessUnitDeathTurn(int objectId)
			{
				if (!_tmpUnitStats.ContainsKey(objectId))
				{
					return;
				}
				var lastHitSource = _tmpUnitStats[objectId].LastHitSource;
				if (lastHitSource != null && _tmpUnitStats.ContainsKey(lastHitSource.Value))
				{
					_tmpUnitStats[lastHitSource.Value].LastHitCount += 1;
				}

				_tmpUnitStats[objectId].LastHitSource = null;
			}

			private void ProcessAbilityResultTurn(AbilityResultAction ext, int objectId)
			{
				if (ext.DamagesList != null)
				{
					foreach (var damage in ext.DamagesList)
					{
						// DamageDealt and DamageReceived are seeded only with the PHYSICAL and
						// MAGICAL keys.
						if (damage.Type == DamageType.UNKNOWN_DAMAGE || damage.Value <= 0)
						{
							continue;
						}

						UnitStats targetStat = null;
						if (_tmpUnitStats.ContainsKey(ext.TargetId))
						{
							targetStat = _tmpUnitStats[ext.TargetId];
							_tmpUnitStats[ext.TargetId].DamageReceived[damage.Type] += damage.Value;

							// Absorbed damage still counts as received but does not make the
							// caster the last-hit source.
							if (ext.Result != AbilityResultAction.Types.Result.ABSORB)
							{
								_tmpUnitStats[ext.TargetId].LastHitSource = objectId;
							}
						}


						if (_tmpUnitStats.ContainsKey(objectId))
						{
							// Damage counts as dealt only against an untracked target or one on
							// the other side, so hits on allies are not credited. Criticals are
							// counted per damage entry, so two critical non-absorbed entries in
							// one result add 2.
							if (targetStat == null || _tmpUnitStats[objectId].Side != targetStat.Side)
							{
								_tmpUnitStats[objectId].DamageDealt[damage.Type] += damage.Value;
								if (damage.Critical && ext.Result != AbilityResultAction.Types.Result.ABSORB)
								{
									_tmpUnitStats[objectId].CriticalCount += 1;
								}
							}
						}
					}
				}

				// Healing is credited to the acting object, not to the target.
				if (ext.HealValue > 0)
				{
					if (_tmpUnitStats.ContainsKey(objectId))
					{
						_tmpUnitStats[objectId].HealthRestored += ext.HealValue;
					}
				}

				if (ext.Result == AbilityResultAction.Types.Result.DODGE)
				{
					if (_tmpUnitStats.ContainsKey(ext.TargetId))
					{
						_tmpUnitStats[ext.TargetId].DodgeCount += 1;
					}
				}

				// ext.AbilityId is matched against the object's ability slot ids, and the slot's
				// Ability.AbilityId is the settings id whose type is checked. Summon prototypes
				// are searched before the initial objects.
				Sh.ServerInteraction.BattleObject.Types.ObjectAbility abilityBase = null;

				if (_summonsProto.ContainsKey(objectId))
				{
					abilityBase = _summonsProto[objectId].AbilitiesList.FirstOrDefault(a => a.Id == ext.AbilityId);
				}
				else if (_initialObjectsIndex.ContainsKey(objectId))
				{
					abilityBase = _initialObjectsIndex[objectId].AbilitiesList.FirstOrDefault(a => a.Id == ext.AbilityId);
				}

				if (abilityBase != null && abilityBase.Ability != null)
				{
					// A revive counts only when the ability type is REVIVE and the result is NONE.
					if (_dataProvider.AbilityData.GetAbilityById(abilityBase.Ability.AbilityId).Type == Sh.Settings.Ability.Types.Type.REVIVE
					&& ext.Result == AbilityResultAction.Types.Result.NONE)
					{
						if (_tmpUnitStats.ContainsKey(objectId))
						{
							_tmpUnitStats[objectId].ReviveCount += 1;
						}
					}
				}
			}

			private void ProcessUnitCreateTurn(UnitCreateAction ext, int objectId)
			{
				var unit = new UnitStats
				{
					Side = ext.Side
				};

				// Creating an initial object records its wave as its side's current wave.
				if (_initialObjectsIndex.ContainsKey(objectId))
				{
					var initialObject = _initialObjectsIndex[objectId];
					var waveNum = initialObject.WaveNum;
					_waveNumbers[initialObject.Side] = waveNum;
					unit.WaveNum = waveNum;
				}

				// A create action with a caster id is a summon. It takes its wave from the side's
				// current wave, which is 0 until an initial object of that side has been created.
				// For example, after a defender from wave 2 is created, a defender summon gets
				// wave 2.
				if (ext.HasCasterId)
				{
					_summonsProto[objectId] = _summonsObjectIndex[ext.ProtoId];
					unit.IsSummon = true;
					unit.WaveNum = _waveNumbers[ext.Side];
				}

				// A repeated UNIT_CREATE for the same id replaces that object's earlier counters.
				_tmpUnitStats[objectId] = unit;
			}

			private void ResetCalculator()
			{
				_waveNumbers = new Dictionary<Side, int>
				{
					{ Sh.Settings.Side.SIDE_ATTACKER, 0 },
					{ Sh.Settings.Side.SIDE_DEFENDER, 0 }
				};
				_initialObjectsIndex = new Dictionary<int, Sh.ServerInteraction.BattleObject>();
				foreach (var battleObject in _initialState.ObjectsList)
				{
					_initialObjectsIndex[battleObject.Id] = battleObject;
				}

				_summonsObjectIndex = new Dictionary<int, Sh.ServerInteraction.BattleObject>();
				foreach (var summon in _summonsList)
				{
					_summonsObjectIndex[summon.Object.Id] = summon.Object;
				}

				_summonsProto = new Dictionary<int, Sh.ServerInteraction.BattleObject>();
				_tmpUnitStats = new Dictionary<int, UnitStats>();
				_playerAbilityUsages = new List<int>();
			}

			private List<SquadStatsCollection> CollectSquadStats()
			{
				var squadStats = new List<SquadStatsCollection>();

				// These are fallback owners for objects without their own OwnerId and stay 0 when
				// no attacker or defender is given.
				var attackerId = 0;
				var defenderId = 0;
				// The attackers list takes precedence over the single deprecated attacker, whose
				// id is used only when the list is empty.
				if (!_initialState.AttackersNullOrEmpty)
				{
					attackerId = _initialState.AttackersList.First().Id;
				}
				else if (_initialState.HasAttackerDEPRECATED)
				{
					attackerId = _initialState.AttackerDEPRECATED.Id;
				}

				if (_initialState.Defender != null)
				{
					defenderId = _initialState.Defender.Id;
				}

				foreach (var kvp in _tmpUnitStats)
				{
					var tmpStat = _tmpUnitStats[kvp.Key];

					Sh.ServerInteraction.BattleObject unitObject = null;
					// Same precedence as the ability lookup: summon prototype first, then initial
					// object. Objects found in neither are skipped.
					if (_summonsProto.ContainsKey(kvp.Key))
					{
						unitObject = _summonsProto[kvp.Key];
					}
					else if (_initialObjectsIndex.ContainsKey(kvp.Key))
					{
						unitObject = _initialObjectsIndex[kvp.Key];
					}

					if (unitObject == null)
					{
						continue;
					}

					var ownerId = unitObject.HasOwnerId
						? unitObject.OwnerId
						: tmpStat.Side == Side.SIDE_ATTACKER ? attackerId : defenderId;

					// Squads are keyed by the owner and side pair, found by a linear search.
					var squad = squadStats.FirstOrDefault(c => c.OwnerId == ownerId && c.Side == tmpStat.Side);
					if (squad == null)
					{
						squad = new SquadStatsCollection
						{
							Side = tmpStat.Side,
							OwnerId = ownerId
						};
						squadStats.Add(squad);
					}
					//добавляем юнитов
					if (unitObject.HasUnit)
					{
						var powerCalculator = new Sh.Units.Power.BattleObjectPowerCalculator(unitObject.Unit, _dataProvider);
						var strength = powerCalculator.Calculate();

						var fighter = 0;
						// The fighter value is read only for the UNIT type, is truncated to int
						// and stays 0 when the stat is missing.
						if (unitObject.Unit.Type == Sh.ServerInteraction.BattleUnit.Types.Type.UNIT)
						{
							var fighterStat = unitObject.Unit.BaseStatsList.FirstOrDefault(s => s.Type == UnitStat.FIGHTER);
							if (fighterStat != null)
							{
								fighter = (int)fighterStat.Value;
							}
						}

						var unitStat = new ClientBattleStatistic.Types.BattleStatisticUnit(
							unitObject.Id,
							strength,
							fighter,
							tmpStat.DamageDealt[DamageType.PHYSICAL],
							tmpStat.DamageDealt[DamageType.MAGICAL],
							tmpStat.DamageReceived[DamageType.PHYSICAL],
							tmpStat.DamageReceived[DamageType.MAGICAL],
							tmpStat.HealthRestored,
							tmpStat.DodgeCount,
							tmpStat.CriticalCount,
							tmpStat.LastHitCount,
							tmpStat.ReviveCount,
							tmpStat.IsSummon,
							tmpStat.WaveNum);
						squad.AddUnit(unitStat);
					}
					//добавляем героев
					else if (unitObject.HasHero)
					{
						var powerCalculator = new BattleHeroPowerCalculator(unitObject.Hero.View, _dataProvider.HeroesData);
						var strength = powerCalculator.CalculatePower();

						var heroStat = new ClientBattleStatistic.Types.BattleStatisticHero(unitObject.Id, strength, tmpStat.WaveNum);
						squad.AddHero(heroStat);
					}
				}

				// Adds empty squads for listed attackers and the defender that own no created
				// objects, so every participant still appears in the result.
				if (!_initialState.AttackersNullOrEmpty)
				{
					foreach (var attacker in _initialState.AttackersList)
					{
						if (squadStats.Any(c => c.OwnerId == attacker.Id && c.Side == Side.SIDE_ATTACKER))
						{
							continue;
						}

						squadStats.Add(new SquadStatsCollection
						{
							OwnerId = attacker.Id,
							Side = Side.SIDE_ATTACKER
						});
					}
				}
				else if (_initialState.HasAttackerDEPRECATED && !squadStats.Any(c => c.OwnerId == _initialState.AttackerDEPRECATED.Id && c.Side == Side.SIDE_ATTACKER))
				{
					squadStats.Add(new SquadStatsCollection
					{
						OwnerId = _initialState.AttackerDEPRECATED.Id,
						Side = Side.SIDE_ATTACKER
					});
				}

				if (_initialState.Defender != null && !squadStats.Any(c => c.OwnerId == _initialState.Defender.Id && c.Side == Side.SIDE_DEFENDER))
				{
					squadStats.Add(new SquadStatsCollection
					{
						OwnerId = _initialState.Defender.Id,
						Side = Side.SIDE_DEFENDER
					});
				}

				return squadStats;
			}

			private IList<ClientBattleStatistic.Types.BattleStatisticSpellUsage> GetSpellUsages()
			{
				// Returns null rather than an empty list when there is no object 0, so attacker
				// entries then carry null spell usages.
				if (!_initialObjectsIndex.ContainsKey(0))
				{
					return null;
				}
				var player = _initialObjectsIndex[0];
				var spellUsages = new List<ClientBattleStatistic.Types.BattleStatisticSpellUsage>();
				foreach (var abilityId in _playerAbilityUsages)
				{
					// Recorded slot ids that are not on object 0 are dropped.
					var ability = player.AbilitiesList.FirstOrDefault(a => a.Id == abilityId);
					if (ability == null)
					{
						continue;
					}
					spellUsages.Add(new ClientBattleStatistic.Types.BattleStatisticSpellUsage(ability.Ability.AbilityId, ability.SourceType));
				}
				return spellUsages;
			}

			/// <summary>
			/// Holds the unit and hero statistics of one owner on one side. Its lists are created
			/// empty and only grow.
			/// </summary>
			private class SquadStatsCollection
			{
				public SquadStatsCollection()
				{
					Units = new List<ClientBattleStatistic.Types.BattleStatisticUnit>();
					Heroes = new List<ClientBattleStatistic.Types.BattleStatisticHero>();
				}

				public Side Side { get; set; }

				public int OwnerId { get; set; }

				public IList<ClientBattleStatistic.Types.BattleStatisticUnit> Units { get; private set; }
				public IList<ClientBattleStatistic.Types.BattleStatisticHero> Heroes { get; private set; }

				public void AddUnit(ClientBattleStatistic.Types.BattleStatisticUnit unitStat)
				{
					Units.Add(unitStat);
				}

				public void AddHero(ClientBattleStatistic.Types.BattleStatisticHero heroStat)
				{
					Heroes.Add(heroStat);
				}
			}

			/// <summary>
			/// Holds the mutable counters for one created object while the turns are replayed.
			/// </summary>
			private class UnitStats
			{
				public readonly Dictionary<DamageType, int> DamageDealt = new Dictionary<DamageType, int>
				{
					{ DamageType.PHYSICAL, 0 },
					{ DamageType.MAGICAL, 0 }
				};
				public readonly Dictionary<DamageType, int> DamageReceived = new Dictionary<DamageType, int>
				{
					{ DamageType.PHYSICAL, 0 },
					{ DamageType.MAGICAL, 0 }
				};
				public int HealthRestored;
				public int DodgeCount;
				public int CriticalCount;
				public int LastHitCount;
				public int ReviveCount;
				public bool IsSummon;
				public Side Side;
				/// <summary>
				/// Id of the object whose last non-absorbed damage hit this unit. It is null before
				/// any such hit and after death is processed.
				/// </summary>
				public int? LastHitSource;
				public int WaveNum;
			}
		}
	}
}
