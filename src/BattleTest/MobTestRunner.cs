/*
 * Runs one custom PVE battle per mob from the battle data provider. Run loads the mob list, seeds
 * the shared Random and starts a coroutine. For each mob, the coroutine aborts the current battle,
 * requests a battle with six copies of that mob on both sides, then waits five seconds before
 * moving on. Each reply goes to StartBattle, which opens the battle scene.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;
using Sh;
using Sh.Utils;
using System;
using static Sh.DataHelper;
using Sh.Settings;
using Sh.Data.Mobs;
using BattleTest;
using Sh.Utils.Log;
using Sh.ServerInteraction;
using Random = System.Random;
using Logger = Sh.Utils.Log.Logger;

namespace BattleTest
{
	class MobTestRunner : MonoBehaviour
	{
		IList<IMobSettings> _mobSettings;
		int _curMobIdx = -1;
		private Random _random;

		public void Run()
		{
			_mobSettings = DataHelper.BattleDataProvider.GetMobSettingsList(true);
			_curMobIdx = -1;

			Logger.Warning("MOB TEST. Mobs count: " + _mobSettings.Count);

			_random = new Random(Environment.TickCount);
			StartCoroutine(RunMobTestCoroutine());
		}

		IEnumerator RunMobTestCoroutine()
		{
			for (int i = 0; i < _mobSettings.Count; ++i)
			{
				Main.Instance.BattleState.AbortCurrentBattle();
				BattleTestHelper.StartBattle(SetMobsForBattle(_mobSettings[i].GetId()), StartBattle);
				// The wait is fixed, so the next mob starts after five seconds whether or not this
				// battle has ended.
				yield return new WaitForSeconds(5);
			}
			yield return null;
		}

		void RunNextMobTest()
		{
			// The index starts at -1, so the pre-increment makes the first call test mob 0.
			if (++_curMobIdx < _mobSettings.Count)
			{
				RunMobTest();
			}
			else
			{
				Logger.Warning("MOB TESTS FINISHED");
				ErrorHandler.Instance.BattleTestSendLogToServer();
			}
		}

		void RunMobTest()
		{
			Logger.Warning("MOB TEST. Mob id: " + _mobSettings[_curMobIdx].GetId());
			BattleTestHelper.StartBattle(SetMobsForBattle(_mobSettings[_curMobIdx].GetId()), StartBattle);
		}

		BattleTestSettings SetMobsForBattle(int mobId)
		{
			var units = new List<StartCustomBattleRequest.Types.CustomBattleUnit>();
			for (int i = 0; i < 6; i++)
			{
				// Random.Next(1, 1) returns 1, so every mob is level 1.
				units.Add(BattleTestHelper.CreateMob(mobId, _random.Next(1, 1)));
			}
			// The same list instance serves as both the attacker units and the defender units.
			return new BattleTestSettings(units, units, BattleType.PVE_BATTLE_TYPE, null);
		}

		void StartBattle(AttackResultResponse attackResultResponse)
		{
			// Unlike the handler in BattleTestHelper, a null reply throws here instead of
			// returning.
			if (attackResultResponse == null)
				throw new Exception("Invalid response");

			Main.Instance.SceneController.GoToBattle(attackResultResponse.Battle.BattleType == BattleType.PVP_BATTLE_TYPE ?
				Sh.Battle.BattleData.CreateWithInitialState(attackResultResponse.Battle) :
				Sh.Battle.BattleData.CreateWithInitialStateOffline(attackResultResponse.Battle), ResourcesCollection.CreateEmpty());
		}
	}
}
