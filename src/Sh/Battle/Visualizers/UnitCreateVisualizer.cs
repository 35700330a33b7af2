/*
 * Places a unit or hero on the battlefield from a server create action, doing all the work
 * synchronously in OnEnter, so IsComplete is always true. The prototype comes from the summons
 * list when the action names a caster that the controller resolves, and otherwise from the battle
 * objects list. Units get their abilities from ObjectAbilityBuilder, plus abilities given out by
 * their wave's hero when they are not summoned. They then get health from the action or from stats
 * and are registered and positioned. CreateUnit and CreateHero build the game objects and give
 * them shadows scaled to renderer height.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BattleEmulation;
using Sh.Battle.View;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.Units.Stats;
using UnityEngine;
using BattleObject = Sh.ServerInteraction.BattleObject;
using Resources = UnityEngine.Resources;

namespace Sh.Battle.Visualizers
{
	internal class UnitCreateVisualizer : IBattleVisualizer
	{
		private BattleController _battleController;
		private readonly IList<BattleObject> _battleObjectsData;
		private readonly IList<BattleInitialState.Types.Summon> _summonsData;
		private readonly UnitCreateAction _action;
		private readonly int _battleId;
		private readonly BattleModifierController _battleModifiers;

		/// <summary>
		/// Exposes a hero's abilities whose usage rule is GIVE_OUT_TO_UNITS for a given weapon
		/// role, returning a new list on each call.
		/// </summary>
		private class BattleObjectGiveoutAbilitiesProvider : IHeroGiveoutAbilitiesProvider
		{
			private readonly BattleObject _battleObject;

			public BattleObjectGiveoutAbilitiesProvider(BattleObject battleObject)
			{
				_battleObject = battleObject;
			}

			public int Id => _battleObject.Id;

			public IList<BattleObject.Types.ObjectAbility> GetGiveoutAbilities(WeaponRole role)
			{
				return _battleObject.AbilitiesList.Where(a => a.HasUsageRule &&
				                                              a.UsageRule.Role == role &&
				                                              a.UsageRule.Type == ObjectAbilityUsageType.GIVE_OUT_TO_UNITS)
					.ToList();
			}
		}

		internal UnitCreateVisualizer(BattleController battleController, IList<BattleObject> battleObjectsData,
			IList<BattleInitialState.Types.Summon> summonsData,
			UnitCreateAction unitCreateAction, int battleId, BattleModifierController battleModifiers)
		{
			_battleModifiers = battleModifiers;
			_battleController = battleController;
			_battleObjectsData = battleObjectsData;
			_summonsData = summonsData;
			_action = unitCreateAction;
			_battleId = battleId;
		}

		public void Update(float dt)
		{
		}

		public bool IsComplete()
		{
			return true;
		}

		public void OnEnter()
		{
			// A caster id that the controller cannot resolve leaves summoner null, so the
			// prototype is then read from the battle objects.
			var summoner = _action.HasCasterId ? _battleController.GetObjectById(_action.CasterId) : null;

			var unitProto = summoner == null
				? GetBattleObject(_action.ProtoId)
				: GetSummonData(_action.ProtoId).Object;

			// Unit is checked first. A prototype with neither Unit nor Hero creates nothing.
			if (unitProto.Unit != null)
			{
				CreateBattleUnit(unitProto, summoner == null);
			}
			else if (unitProto.Hero != null)
			{
				CreateBattleHero(unitProto);
			}
		}

		private void CreateBattleUnit(BattleObject unitProto, bool isInitial)
		{
			var currentWeapon = BattleCalculator.GetCurrentWeapon(unitProto.Unit, DataHelper.AbilityData);
			// With no current weapon the role stays UNKNOWN_ROLE, and that role is also passed to
			// the hero's give-out filter.
			var weaponRole = WeaponRole.UNKNOWN_ROLE;
			if (currentWeapon != null)
			{
				weaponRole = DataHelper.EquipmentData.GetEquipmentTier(currentWeapon.TierId).WeaponRole;
			}

			var unitAbilitiesBuilder = new ObjectAbilityBuilder(_battleId, _action.Side, unitProto.AbilitiesList,
				_battleModifiers, DataHelper.AbilityData);

			if (isInitial)
			{
				// The last hero matching the unit's wave and side supplies the give-out abilities.
				// Summoned units skip this step.
				var hero = _battleObjectsData.LastOrDefault(o =>
					o.HasHero && o.WaveNum == unitProto.WaveNum && o.Side == _action.Side);
				if (hero != null)
				{
					unitAbilitiesBuilder.SetHero(new BattleObjectGiveoutAbilitiesProvider(hero), weaponRole, _summonsData);
				}
			}

			var battleUnit = CreateUnit(_battleId, unitProto.Unit, unitAbilitiesBuilder.Build(), _action.Side, true,
				_action.Side != _battleController.GetFriendlySide(), !isInitial, _action.IsStatic,
				_battleController.BattleUiEffectsPool);

			// Health from the action is used only when both values are present. Otherwise it is
			// derived from stats.
			if (_action.HasMaxHealth && _action.HasHealth)
			{
				battleUnit.InitHealth(_action.Health, _action.MaxHealth);
			}
			else
			{
				var creatingUnitStats = UnitStats.CreateFromBattleUnit(unitProto.Unit, DataHelper.StatData,
					DataHelper.Gemstones);
				var creatingUnitCurrentHealth = creatingUnitStats.GetCurrent(UnitStat.HEALTH).ExactInt();
				var creatingUnitBaseHealth =
					creatingUnitStats.GetBaseWithModifiers(UnitStat.HEALTH).ExactInt();

				var battleModifiers = _battleController.GetData().InitialState.ModifiersList;
				if (battleModifiers != null)
				{
					// Only the last MAX_HEALTH_MULTIPLIER modifier counts, and it replaces the
					// base with current health times its value. Current 100 with value 1.5 gives
					// max 150. Value 0.5 gives max 50, and the clamp below then lowers current to
					// 50.
					var maxHealthMultiplierModifier = battleModifiers.LastOrDefault(m =>
						m.Type == BattleModifier.Types.BattleModifierType.MAX_HEALTH_MULTIPLIER);
					if (maxHealthMultiplierModifier != null)
					{
						creatingUnitBaseHealth =
							MathUtils.RoundToInt(
								creatingUnitCurrentHealth *
								maxHealthMultiplierModifier.GetExtension<MaxHealthMultiplierModifier>(MaxHealthMultiplierModifier
									.Ext)
									.Value);
					}
				}

				if (creatingUnitCurrentHealth > creatingUnitBaseHealth)
				{
					creatingUnitCurrentHealth = creatingUnitBaseHealth;
				}

				battleUnit.InitHealth(creatingUnitCurrentHealth, creatingUnitBaseHealth);
			}

			// Logical coordinates from the action are converted to world space after the unit is
			// registered.
			_battleController.AddUnit(battleUnit);
			battleUnit.transform.position = CoordinatesConverter.LogicToPhysical(_action.XPos, _action.YPos);
		}

		private void CreateBattleHero(BattleObject objectProto)
		{
			var heroAbilitiesBuilder = new ObjectAbilityBuilder(_battleId, _action.Side, objectProto.AbilitiesList,
				_battleModifiers, DataHelper.AbilityData);

			var battleHero = CreateHero(_battleId, objectProto.Hero, heroAbilitiesBuilder.Build(), _action.Side,
				_action.Side != _battleController.GetFriendlySide(), _battleController.BattleUiEffectsPool);
			_battleController.AddHero(battleHero);
			battleHero.transform.position = CoordinatesConverter.LogicToPhysical(_action.XPos, _action.YPos);
		}

		public void OnExit()
		{
			// Drops the controller reference, so OnEnter must not run again after this.
			_battleController = null;
		}

		/// <summary>
		/// Builds a named game object with BattleUnit and TurnUnitToCamera components. Only objects
		/// built with forBattle get a shadow. The shadow is scaled by renderer height divided by
		/// 1.67, or by 1 when the height is zero, so a height of 3.34 gives scale 2.
		/// </summary>
		public static BattleUnit CreateUnit(int id, Sh.ServerInteraction.BattleUnit unit, IList<BattleObject.Types.ObjectAbility> abilities,
			Side side, bool forBattle, bool enemy, bool summon, bool isStatic, BattleUiEffectsPool pool = null)
		{
			var unitObject = new GameObject {name = "Unit_" + side + "_" + id};
			var battleUnit = unitObject.AddComponent<BattleUnit>();
			unitObject.AddComponent<TurnUnitToCamera>();
			battleUnit.Init(id, unit, abilities, side, enemy, summon, isStatic, forBattle, pool);

			if (forBattle)
			{
				var rend = unitObject.GetComponent<Renderer>();

				var yScale = rend.bounds.size.y > 0 ? rend.bounds.size.y / 1.67f : 1f;
				var shadow = CreateShadow(yScale);

				battleUnit.SetShadow(shadow);
			}

			return battleUnit;
		}

		/// <summary>
		/// Same construction as CreateUnit but for a hero, which always gets a shadow.
		/// </summary>
		public static BattleHero CreateHero(int id, Sh.ServerInteraction.BattleHero hero, IList<BattleObject.Types.ObjectAbility> abilities,
			Side side, bool enemy, BattleUiEffectsPool pool)
		{
			var heroObject = new GameObject {name = "Hero_" + side + "_" + id};
			var battleHero = heroObject.AddComponent<BattleHero>();
			heroObject.AddComponent<TurnUnitToCamera>();
			battleHero.Init(id, hero, abilities, side, enemy);

			var rend = heroObject.GetComponent<Renderer>();
			var yScale = rend.bounds.size.y > 0 ? rend.bounds.size.y / 1.67f : 1f;

			var shadow = CreateShadow(yScale);
			battleHero.SetShadow(shadow);

			return battleHero;
		}

		/// <summary>
		/// Instantiates the shadow prefab, scales Y to 0.67 of the modifier, tilts it 52 degrees
		/// about X and resets its local position. With modifier 2 the scale is (2, 1.34, 2).
		/// </summary>
		private static GameObject CreateShadow(float scaleModifier)
		{
			var shadow = UnityEngine.Object.Instantiate(Resources.Load("Prefabs/Effects/Shadow")) as GameObject;
			shadow.transform.localScale = new Vector3(1, 0.67f, 1) * scaleModifier;
			shadow.transform.eulerAngles = new Vector3(52, 0, 0);
			shadow.transform.localPosition = Vector3.zero;
			shadow.name = "Shadow";
			return shadow;
		}

		/// <summary>
		/// Both lookups return the first match by id, or null when nothing matches.
		/// </summary>
		private BattleInitialState.Types.Summon GetSummonData(int id)
		{
			return _summonsData.FirstOrDefault(battleObject => battleObject.Object.Id == id);
		}

		private BattleObject GetBattleObject(int id)
		{
			return _battleObjectsData.FirstOrDefault(battleObject => battleObject.Id == id);
		}
	}
}
