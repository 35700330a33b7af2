/*
 * View for one enemy at a co-op battle point: battle class with boss flag, icon, click handler,
 * health bar and desaturation.
 */
using System;
using JetBrains.Annotations;
using Sh.Settings;

namespace Sh.UnityUI.Dialogs.Coop.BattleMap
{
	public interface ICoopBattlePointEnemyView
	{

		void SetBattleClass(BattleClassType battleClassType, bool boss);
		void SetIcon([NotNull] string icon);
		void SetClickHandler([NotNull] Action clickHandler);

		void SetHealthVisible(bool visible);
		void SetHealth(int current, int max);

		void SetDesaturated(bool desaturated);
	}
}
