/*
 * Resolves an ability entry into battle data: the constructor looks up the ability and, for
 * SUPPLY_EQUIPMENT_3 source equipment, records its tier icon and rarity; the getters draw random
 * sounds or the land vibration from that ability.
 */
using System;
using Sh.Settings;
using UnityEngine;

namespace Sh.Battle
{
	public class BattleUnitAbility
	{
		public BattleUnitAbility (
			AbilityEntry abilityEntry,
			ServerInteraction.BattleObject.Types.AbilitySourceType sourceType,
			EquipmentEntry sourceEquipment
		)
		{
			AbilityEntry = abilityEntry;
			Ability = DataHelper.AbilityData.GetAbilityByEntry (AbilityEntry);
			SourceType = sourceType;

			// Without a matching equipment, ArtifactIconId stays null and ArtifactRarity keeps its
			// default value.
			if (sourceEquipment != null) {
				Equipment equipment = DataHelper.EquipmentData.GetEquipment (sourceEquipment.EquipmentId);

				if (equipment.Type == EquipmentType.SUPPLY_EQUIPMENT_3) {
					ArtifactIconId = DataHelper.EquipmentData.GetEquipmentTier (sourceEquipment.TierId).Icon;
					ArtifactRarity = equipment.Rarity;
				}
			}
		}

		public Ability Ability { get; private set; }

		public AbilityEntry AbilityEntry { get; private set; }

		public ServerInteraction.BattleObject.Types.AbilitySourceType SourceType { get; private set; }

		public string ArtifactIconId { get; private set; }

		public Rarity ArtifactRarity { get; private set; }

		public string GetRandomStartSound ()
		{
			// Integer Random.Range excludes its upper bound, so a list of 3 yields index 0, 1 or
			// 2; an empty list gives an empty string.
			return Ability.StartSoundsNullOrEmpty == false ? Ability.StartSoundsList [UnityEngine.Random.Range (0, Ability.StartSoundsList.Count)] : string.Empty;
		}

		public string GetRandomResultSound ()
		{
			return Ability.ResultSoundsNullOrEmpty == false ? Ability.ResultSoundsList [UnityEngine.Random.Range (0, Ability.ResultSoundsList.Count)] : string.Empty;
		}

		public string GetRandomLandSound ()
		{
			return Ability.LandSoundsNullOrEmpty == false ? Ability.LandSoundsList [UnityEngine.Random.Range (0, Ability.LandSoundsList.Count)] : string.Empty;
		}

		public VibroPattern? GetVibroPattern ()
		{
			// Null means the ability has no land vibration.
			return Ability.HasLandVibration == true ? Ability.LandVibration : (VibroPattern?)null;
		}
	}
}
