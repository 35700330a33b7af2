/*
 * Builds custom-battle requests for battle tests and sends them to the server. CreateMob,
 * CreateUnit, CreateSpell and CreateDefence each produce a CustomBattleUnit. Lists of these go
 * into a BattleTestSettings, which StartBattle turns into a START_CUSTOM_BATTLE request whose
 * AttackResultResponse reaches the caller's callback. CreateUnit parses compact comma-separated
 * strings of stats, item ids and ability ids into the unit's typed lists.
 */
using System;
using System.Collections.Generic;
using Sh;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.Utils.Log;
using UnityEngine;

namespace BattleTest
{
	public class BattleTestHelper
	{
		public static void StartBattle(BattleTestSettings battleSettings, System.Action<AttackResultResponse> onAttackResult)
		{
			// Only the attacker units, defender units, battle type and modifiers come from the
			// settings; every other request field is passed as null.
			var request = new ExtendedGameRequest<StartCustomBattleRequest>(BaseRequest.Types.Type.START_CUSTOM_BATTLE, StartCustomBattleRequest.Cmd,
				new StartCustomBattleRequest(battleSettings.AttackerUnits, battleSettings.DefenderUnits, null, null, battleSettings.TestBattleType,
					battleSettings.BattleModifiers, null, null, null));
			// A reply with AttackResultResponse.Cmd goes to onAttackResult. The other two
			// delegates both end in OnTravelPointError, the second one turning the response's Type
			// into its name first.
			request.SetCustomCompleteDelegate(AttackResultResponse.Cmd, onAttackResult, OnTravelPointError, response => OnTravelPointError(response.Type.ToString()));
			ServerConnector.Instance.Send(request);
		}

		static void OnTravelPointResponse(AttackResultResponse attackResultResponse)
		{
			if (attackResultResponse == null)
				return;

			// PVP battles get BattleData.CreateWithInitialState and all other types get the
			// offline variant; the scene is entered with an empty resource collection.
			Main.Instance.SceneController.GoToBattle(attackResultResponse.Battle.BattleType == BattleType.PVP_BATTLE_TYPE ?
				Sh.Battle.BattleData.CreateWithInitialState(attackResultResponse.Battle) :
				Sh.Battle.BattleData.CreateWithInitialStateOffline(attackResultResponse.Battle), ResourcesCollection.CreateEmpty());
		}

		static void OnTravelPointError(string error)
		{
		}

		public static StartCustomBattleRequest.Types.CustomBattleUnit CreateMob(int mobId, int mobLevel, int waveNum = 0)
		{
			// Only the mob id, its level and the wave number are set.
			return new StartCustomBattleRequest.Types.CustomBattleUnit(new MobLevel(mobId, mobLevel), null, null, null, null, null, waveNum, null);
		}

		public static StartCustomBattleRequest.Types.CustomBattleUnit CreateUnit(string stats, string itmes, string abilities, int waveNum = 0)
		{
            // Contains is a substring test, so any stat text that already holds SPEED or FIGHTER
            // suppresses the defaults SPEED/3 and FIGHTER/1. Example: "FIGHTER/100" becomes
            // "FIGHTER/100,SPEED/3". An empty string becomes ",SPEED/3,FIGHTER/1", and the loop
            // below skips its leading empty entry.
            if(!stats.Contains("SPEED"))
            {
				stats += ",SPEED/3";
            }

            if (!stats.Contains("FIGHTER"))
            {
                stats += ",FIGHTER/1";
            }
			List<UnitStatValue> unitStatValues = null;
			if (!string.IsNullOrEmpty(stats))
			{
				unitStatValues = new List<UnitStatValue>();
				// Each entry is NAME/value. The name must match a UnitStat member, and the value
				// must be a whole number because int.Parse reads it before it widens to float.
				string[] statsArray = stats.Split(',');
				foreach (string stat in statsArray)
				{
					if (string.IsNullOrEmpty(stat))
						continue;

					string[] statKeyValue = stat.Split('/');
					UnitStat statType = (UnitStat)Enum.Parse(typeof(UnitStat), statKeyValue[0]);
					float statValue = int.Parse(statKeyValue[1]);

					unitStatValues.Add(new UnitStatValue(statType, statValue));
				}
			}

			List<int> itemIds = null;
			if (!string.IsNullOrEmpty(itmes))
			{
				itemIds = new List<int>();
				// Unlike stats, empty entries are not skipped here, so every piece between commas
				// must parse as an integer.
				string[] itemsArray = itmes.Split(',');
				foreach (string item in itemsArray)
				{
					itemIds.Add(int.Parse(item));
				}
			}

			List<AbilityRef> abilityRefs = null;
			if (!string.IsNullOrEmpty(abilities))
			{
				abilityRefs = new List<AbilityRef>();
				string[] abilitiesArray = abilities.Split(',');
				foreach (string ability in abilitiesArray)
				{
					// Entries are either id or id/level: "7770001/2" yields level 2 and a bare id
					// yields level 1. int.Parse accepts the leading space left by ", " separators.
					string[] statKeyValue = ability.Split('/');
					int abilityLevel = 1;
					if (statKeyValue.Length == 2)
						abilityLevel = int.Parse(statKeyValue[1]);

					abilityRefs.Add(new AbilityRef(int.Parse(statKeyValue[0]), abilityLevel));
				}
			}

			// The item and ability lists stay null when their input string was null or empty.
			return new StartCustomBattleRequest.Types.CustomBattleUnit(null, null, null, itemIds, abilityRefs, unitStatValues, waveNum, null);
		}
		
		public static StartCustomBattleRequest.Types.CustomBattleUnit CreateSpell()
		{
			return new StartCustomBattleRequest.Types.CustomBattleUnit(null, null, null, null, null, null, null, null);
		}

		public static StartCustomBattleRequest.Types.CustomBattleUnit CreateDefence()
		{
			return new StartCustomBattleRequest.Types.CustomBattleUnit(null, null, null, null, null, null, null, null);
		}
	}

	public class BattleTestSettings
	{
		public BattleTestSettings(List<StartCustomBattleRequest.Types.CustomBattleUnit> attackerUnits, List<StartCustomBattleRequest.Types.CustomBattleUnit> defenderUnits, BattleType battleType, IList<int> battleModifiers)
		{
			AttackerUnits = attackerUnits;
			DefenderUnits = defenderUnits;
			// UNKNOWN_BATTLE_TYPE is replaced by PVE, so settings never carry it.
			TestBattleType = battleType != BattleType.UNKNOWN_BATTLE_TYPE ? battleType : BattleType.PVE_BATTLE_TYPE;
			BattleModifiers = battleModifiers;
		}

		public List<StartCustomBattleRequest.Types.CustomBattleUnit> AttackerUnits { get; private set; }
		public List<StartCustomBattleRequest.Types.CustomBattleUnit> DefenderUnits { get; private set; }
		public BattleType TestBattleType { get; private set; }
		public IList<int> BattleModifiers { get; private set; }
	}
}
