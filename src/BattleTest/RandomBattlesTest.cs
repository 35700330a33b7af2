/*
 * Builds a battle test with randomly generated units on both sides and logs what it generated.
 * SetBattleUnits loads the ability, mob and equipment lists, seeds the shared Random from the tick
 * count, then fills the attacker side and then the defender side through GenerateUnits. With even
 * odds, each unit is either a FIGHTER/100 unit with five random equipment items and random
 * abilities, or a level-1 mob. The time-out is extended by 160.
 */
using BattleTest;
using Sh.Data.Mobs;
using static Sh.DataHelper;
using Sh.Settings;
using Sh.Utils;
using Sh.Utils.Log;
using System;
using System.Collections.Generic;
using Environment = System.Environment;
using Random = System.Random;

namespace BattleTest
{
	class RandomBattlesTest : BattleTestCase
	{
		IList<Ability> _abilitiesList;
		IList<IMobSettings> _mobsList;
		IList<Equipment> _equipmentsList;
		string _generatedUnits;
		private Random _random;

		protected override void SetTestDescription()
		{
			TestDescription = string.Empty;
		}

		protected override void SetBattleUnits()
		{
			_abilitiesList = AbilityData.GetAbilitiesList();
			_mobsList = BattleDataProvider.GetMobSettingsList(true);
			_equipmentsList = EquipmentData.GetEquipmentsList();

			_random = new Random(Environment.TickCount);

			// _generatedUnits starts null, which string concatenation treats as empty. It is never
			// reset, so repeated calls append to the earlier text.
			_generatedUnits += "New battle. Generated units: \n";
			GenerateUnits(Side.SIDE_ATTACKER);
			GenerateUnits(Side.SIDE_DEFENDER);

			Logger.Warning(_generatedUnits);
		}

		protected override void SetAdditionalData()
		{
			TestTimeOut += 160;
		}

		protected override void ExecuteTest()
		{

		}

		void GenerateUnits(Side side)
		{
			int unitsGroupsOnSide = 1;
			// Next(1, 7) gives 1 to 6 units per group. Only the defender can get more than one
			// group: with even odds it gets 3 or 4, each holding the same count, and the group
			// index becomes the wave number. Example: a count of 2 and 3 groups gives six units
			// with waves 0, 0, 1, 1, 2, 2.
			int unitsOnGroupCount = _random.Next(1, 7);

			if (side == Side.SIDE_DEFENDER && _random.Next() % 2 == 0)
			{
				unitsGroupsOnSide = _random.Next(3, 5);
			}

			for (int i = 0; i < unitsGroupsOnSide; i++)
			{
				for (int j = 0; j < unitsOnGroupCount; j++)
				{
					AddRandomBattleUnit(side, i);
				}
			}
		}

		void AddRandomBattleUnit(Side side, int waveNum)
		{
			if (_random.Next() % 2 == 0)
			{
				string equipments = GenerateEquipments();
				string abilities = GenerateAbilities();

				AddUnit(side: side, 
					stat: "FIGHTER/100", 
					itmes: equipments, 
					abilities: abilities,
					waveNum);

				_generatedUnits += $"Unit added. Side: {side} ; equipments: {equipments} ; abilities {abilities}, waveNum {waveNum} \n";
			}
			else
			{
				int mobId = _mobsList[_random.Next(0, _mobsList.Count)].GetId();
				int mobLevel = 1;
					
				AddMob(side: side, 
					mobId: mobId, 
					mobLevel: mobLevel,
					waveNum);

				_generatedUnits += $"Mob added. Side: {side} ; Id: {mobId} ; level {mobLevel}, waveNum {waveNum} \n";
			}
		}

		string GenerateEquipments()
		{
			string equipments = string.Empty;
			equipments += GenerateEquipment(EquipmentType.ARMOR_EQUIPMENT);
			// The result lists five ids in the order armor, weapon, supply 1, supply 2, supply 3,
			// as in "a,w,s1,s2,s3".
			equipments += ("," + GenerateEquipment(EquipmentType.WEAPON_EQUIPMENT));
			equipments += ("," + GenerateEquipment(EquipmentType.SUPPLY_EQUIPMENT_1));
			equipments += ("," + GenerateEquipment(EquipmentType.SUPPLY_EQUIPMENT_2));
			equipments += ("," + GenerateEquipment(EquipmentType.SUPPLY_EQUIPMENT_3));

			return equipments;
		}

		int GenerateEquipment(EquipmentType type)
		{
			// Draws again, recursively, until the item has the requested type and BattleEquipment
			// is set, so the list must hold at least one such item for each type.
			int equipment = _equipmentsList[_random.Next(0, _equipmentsList.Count)].Id;
			if (EquipmentData.GetEquipment(equipment).Type != type || !EquipmentData.GetEquipment(equipment).BattleEquipment)
			{
				equipment = GenerateEquipment(type);
			}
			return equipment;
		}

		string GenerateAbilities()
		{
			string abilities = string.Empty;

			// The bound is drawn again on each check, so the loop ends the first time a fresh draw
			// from 0 to 4 is not above i. If no ability is added, the result is an empty string.
			for (int i = 0; i < _random.Next(0, 5); ++i)
			{
				int maxGrade;
				Ability ability = GetRandomRootAbility(out maxGrade);

				// The upper bound is exclusive: a maxGrade of 3 gives grade 1 or 2, and a maxGrade
				// of 1 gives 1.
				int grade = _random.Next(1, maxGrade);

				if (string.IsNullOrEmpty(abilities))
				{
					abilities += (ability.Id + "/" + grade);
				}
				else
				{
					abilities += ("," + ability.Id + "/" + grade);
				}
				if (ability.SubAbilitiesList.Count > 0)
				{
					// Each sub-ability is added at the root's grade. Example: root 10 at grade 2
					// with subs 11 and 12 adds "10/2,11/2,12/2".
					foreach (int subAbilityId in ability.SubAbilitiesList)
					{
						abilities += "," + subAbilityId + "/" + grade;
					}
				}
			}

			return abilities;
		}

		Ability GetRandomRootAbility(out int abilityMaxGrade)
		{
			Ability ability = _abilitiesList[_random.Next(0, _abilitiesList.Count)];
			abilityMaxGrade = GetAbilityGrades(ability);
			// Sub-abilities, EMPTY abilities and abilities without grades are redrawn, so the list
			// must hold at least one ability that passes all three checks.
			if (ability.ActivateType == ActivateType.SUB_ABILITY || ability.Type == Ability.Types.Type.EMPTY || abilityMaxGrade < 1)
			{
				ability = GetRandomRootAbility(out abilityMaxGrade);
			}
			return ability;
		}

		int GetAbilityGrades(Ability ability)
		{
			// Returns the count of the first non-empty grade list for the type, checked in the
			// order written. A type whose lists are all empty gives 0, as does any unlisted type
			// other than STOP_EFFECTS, and GetRandomRootAbility rejects a 0.
			switch (ability.Type)
			{
				case Ability.Types.Type.CHANGE_HEALTH:
					var changeHealthAbility = ability.GetExtension<ChangeHealthAbility>(ChangeHealthAbility.Ext);
					if (changeHealthAbility.DamageGradesList.Count > 0)
						return changeHealthAbility.DamageGradesList.Count;
					if (changeHealthAbility.HealGradesList.Count > 0)
						return changeHealthAbility.HealGradesList.Count;
					break;
				case Ability.Types.Type.BUFF:
					var buffAbility = ability.GetExtension<BuffAbility>(BuffAbility.Ext);
					if (buffAbility.ChangeHealthMultiplierGradesList.Count > 0)
						return buffAbility.ChangeHealthMultiplierGradesList.Count;
					if (buffAbility.CooldownMultiplierGradesList.Count > 0)
						return buffAbility.CooldownMultiplierGradesList.Count;
					if (buffAbility.DamageMultiplierGradesList.Count > 0)
						return buffAbility.DamageMultiplierGradesList.Count;
					if (buffAbility.StatsModifierGradesList.Count > 0)
						return buffAbility.StatsModifierGradesList.Count;
					break;
				case Ability.Types.Type.SHIELD:
					var shieldAbility = ability.GetExtension<ShieldAbility>(ShieldAbility.Ext);
					return shieldAbility.AbsorbDamageGradesList.Count;
				case Ability.Types.Type.TELEPORT:
					var teleportAbility = ability.GetExtension<TeleportAbility>(TeleportAbility.Ext);
					return teleportAbility.ReturnDurationGradesList.Count;
				case Ability.Types.Type.REVIVE:
					var reviveAbility = ability.GetExtension<ReviveAbility>(ReviveAbility.Ext);
					return reviveAbility.ReviveHealthGradesList.Count;
				case Ability.Types.Type.DISABLE:
					var disableAbility = ability.GetExtension<DisableAbility>(DisableAbility.Ext);
					return disableAbility.DisableDurationGradesList.Count;
				case Ability.Types.Type.SUMMON:
					var summonAbility = ability.GetExtension<SummonAbility>(SummonAbility.Ext);
					return summonAbility.SummonGradesList.Count;
				case Ability.Types.Type.STOP_EFFECTS:
					return 1;
				default:
					return 0;
			}
			return 0;
		}
	}
}
