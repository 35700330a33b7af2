/*
 * As a loading step, tells the effects factory to unload the battle effects and then reports the
 * step as finished.
 */
using System;
using Sh.Quests;
using Sh.Rooms;
using Sh.UI;
using UnityEngine;
using Object = UnityEngine.Object;
using Sh.Utils.Log;

namespace Sh
{
	public class UnloadBattleEffects : LoadingBaseTask
	{
		protected override void Perform()
		{
			Sh.VisualEffects.Factory.EffectsFactory.Instance.UnloadBattleEffects();
			Finished();
		}
	}
}
